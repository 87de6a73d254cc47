/*
 * Holds one VorlagenverwaltungVorlageBaustein and a VorlagenverwaltungActionEditElementType; it
 * uses the same edit-type enum as the Vorlage and Binaer variants but has no design-object
 * selection mode.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    internal sealed class VorlagenverwaltungBausteinActionEditElementArgs
    {
        public VorlagenverwaltungBausteinActionEditElementArgs(VorlagenverwaltungVorlageBaustein vorlage, VorlagenverwaltungActionEditElementType element)
        {
            this.Element = element;
            this.Vorlage = vorlage;
        }

        public VorlagenverwaltungVorlageBaustein Vorlage { get; }

        public VorlagenverwaltungActionEditElementType Element { get; }
    }
}
