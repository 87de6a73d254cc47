/*
 * Carries a VorlagenverwaltungVorlagenList and an array of VorlagenverwaltungVorlage elements; the
 * array reference is kept rather than copied, so later changes by the caller show through
 * Elemente.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    internal sealed class VorlagenverwaltungActionArgs
    {
        public VorlagenverwaltungActionArgs(VorlagenverwaltungVorlagenList vorlagen, VorlagenverwaltungVorlage[] elemente)
        {
            this.Vorlagen = vorlagen;
            this.Elemente = elemente;
        }

        public VorlagenverwaltungVorlagenList Vorlagen { get; }
        public VorlagenverwaltungVorlage[] Elemente { get; }
    }
}
