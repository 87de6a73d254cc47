namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus xEbay_InternationalShippingServiceOption: eine internationale Versandoption eines
    /// eBay-Angebots mit den Ländern, in die sie versendet (die Spalten, die die Massenänderung der Versanddaten schreibt).
    /// </summary>
    public partial class cylatroEbay_internationalshippingserviceoption : cylatroObject
    {
        public cylatroEbay_internationalshippingserviceoption()
            : base("xEbay_InternationalShippingServiceOption", "pk")
        {
            // A new option is bound to the dialog's service box and fee boxes before it holds a value, so its columns
            // stand from the start.
            addOrSetMember("ShippingServiceID", 0);
            addOrSetMember("ShippingServiceCost", 0.0);
            addOrSetMember("ShippingServiceAdditionalCost", 0.0);
        }

        public int fkEbayItem
        {
            get { return getInt("fkEbayItem"); }
            set { set("fkEbayItem", value); }
        }

        /// <summary>Das Angebot der Option, wie das Angebotsformular es setzt: die Spalte fkEbayItem.</summary>
        public int kItem
        {
            get { return getInt("fkEbayItem"); }
            set { set("fkEbayItem", value); }
        }

        /// <summary>Der eBay-Name der Versandart (ebay_xx_versandarten.ShippingService), den das Angebotsformular wählt.</summary>
        public string ShippingService
        {
            get { return get("ShippingService", true); }
            set { set("ShippingService", value); }
        }

        public int ShippingServiceID
        {
            get { return getInt("ShippingServiceID"); }
            set { set("ShippingServiceID", value); }
        }

        public double ShippingServiceCost
        {
            get { return getDouble("ShippingServiceCost"); }
            set { set("ShippingServiceCost", value); }
        }

        public double ShippingServiceAdditionalCost
        {
            get { return getDouble("ShippingServiceAdditionalCost"); }
            set { set("ShippingServiceAdditionalCost", value); }
        }

        public int ShippingServicePriority
        {
            get { return getInt("ShippingServicePriority"); }
            set { set("ShippingServicePriority", value); }
        }

        /// <summary>Die Länder, durch Komma getrennt (Spalte ShipToLocations).</summary>
        public string ShipToLocation
        {
            get { return get("ShipToLocations", true); }
            set { set("ShipToLocations", value); }
        }
    }
}
