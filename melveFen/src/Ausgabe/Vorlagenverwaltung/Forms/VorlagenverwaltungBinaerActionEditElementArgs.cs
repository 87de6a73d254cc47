/*
 * Holds one VorlagenverwaltungVorlageBinaer and a VorlagenverwaltungActionEditElementType; like
 * the Baustein variant, it uses the shared edit-type enum and carries no design-object selection
 * mode.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    internal sealed class VorlagenverwaltungBinaerActionEditElementArgs
    {
        public VorlagenverwaltungBinaerActionEditElementArgs(VorlagenverwaltungVorlageBinaer vorlage, VorlagenverwaltungActionEditElementType element)
        {
            this.Element = element;
            this.Vorlage = vorlage;
        }

        public VorlagenverwaltungVorlageBinaer Vorlage { get; }

        public VorlagenverwaltungActionEditElementType Element { get; }
    }
}
