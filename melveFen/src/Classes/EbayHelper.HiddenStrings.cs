// Stand-in: texts of EbayHelper that the bulk update window (Forms/Ebay/Plattform/MassenAenderung/MassenUpdate) reads and no file holds (the code's own hidden texts); each is a placeholder, never text.
namespace melveFen.Classes
{
    public partial class EbayHelper
    {
        // Stand-in: hidden text.
        public const string cEinstellungenInEbayAngeboten = "#cEinstellungenInEbayAngeboten";
        // Stand-in: hidden text.
        public const string cBereitsEingestellteAngebote = "#cBereitsEingestellteAngebote";
        // Stand-in: hidden text (the templates' filter that MassenUpdate joins as SQL).
        public const string cSqlFilterAngebotsVorlagenStandard = "#cSqlFilterAngebotsVorlagenStandard";
    }
}
