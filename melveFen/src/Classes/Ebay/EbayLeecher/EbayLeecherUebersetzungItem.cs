/*
 * Plain data holder with four settable string properties, Wert1, Wert2, Sprache1 and Sprache2, and
 * no logic.
 */
namespace melveFen.Classes.Ebay.EbayLeecher
{
    public class EbayLeecherUebersetzungItem
    {
        public string Wert1 { get; set; }

        public string Wert2 { get; set; }

        public string Sprache1 { get; set; }

        public string Sprache2 { get; set; }
    }
}
