/*
 * Pairs a VorlagenverwaltungVorlagenBausteineList with an array of
 * VorlagenverwaltungVorlageBaustein elements; both are kept by reference, so the array is shared
 * with the caller rather than copied.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    internal sealed class VorlagenverwaltungBausteinActionArgs
    {
        public VorlagenverwaltungBausteinActionArgs(VorlagenverwaltungVorlagenBausteineList vorlagen, VorlagenverwaltungVorlageBaustein[] elemente)
        {
            this.Vorlagen = vorlagen;
            this.Elemente = elemente;
        }

        public VorlagenverwaltungVorlagenBausteineList Vorlagen { get; }
        public VorlagenverwaltungVorlageBaustein[] Elemente { get; }
    }
}
