namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_de_versandlaender: ein Land oder Gebiet, in das ein eBay-Angebot versendet werden kann.
    /// </summary>
    public partial class cylatroEbay_de_versandlaender : cylatroObject
    {
        public cylatroEbay_de_versandlaender()
            : base("ebay_de_versandlaender", "kEbay_de_versandlaender")
        {
        }

        /// <summary>Der Code, den eBay für das Land erwartet (ShipToLocations).</summary>
        public string ShippingLocation
        {
            get { return get("ShippingLocation", true); }
            set { set("ShippingLocation", value); }
        }

        public string Description
        {
            get { return get("Description", true); }
            set { set("Description", value); }
        }
    }
}
