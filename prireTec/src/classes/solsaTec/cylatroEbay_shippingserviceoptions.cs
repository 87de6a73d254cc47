namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus xEbay_ShippingServiceOptions: eine Inlands-Versandoption eines eBay-Angebots (die Spalten,
    /// die die Massenänderung der Versanddaten schreibt).
    /// </summary>
    public partial class cylatroEbay_shippingserviceoptions : cylatroObject
    {
        public cylatroEbay_shippingserviceoptions()
            : base("xEbay_ShippingServiceOptions", "pk")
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
    }
}
