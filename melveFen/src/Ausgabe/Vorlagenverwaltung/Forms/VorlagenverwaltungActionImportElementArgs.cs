/*
 * Wraps a single VorlagenverwaltungVorlagenList for an import action; the reference is stored as
 * given in a get-only property.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    internal sealed class VorlagenverwaltungActionImportElementArgs
    {
        public VorlagenverwaltungActionImportElementArgs(VorlagenverwaltungVorlagenList vorlagen)
        {
            this.Vorlagen = vorlagen;
        }

        public VorlagenverwaltungVorlagenList Vorlagen { get; }
    }
}
