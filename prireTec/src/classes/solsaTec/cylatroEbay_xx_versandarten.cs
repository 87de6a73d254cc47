namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_xx_versandarten: ein Versandservice von eBay (ShippingService) mit seiner Beschreibung.
    /// </summary>
    public class cylatroEbay_xx_versandarten : cylatroObject
    {
        public cylatroEbay_xx_versandarten()
            : base("ebay_xx_versandarten", "ShippingService")
        {
        }

        public string ShippingService
        {
            get { return get("ShippingService", true); }
            set { set("ShippingService", value); }
        }

        public string cDescription
        {
            get { return get("cDescription", true); }
            set { set("cDescription", value); }
        }
    }
}
