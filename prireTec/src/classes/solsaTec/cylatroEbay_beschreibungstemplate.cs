namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_beschreibungstemplate: die Beschreibungsangaben eines eBay-Angebots (eine Zeile je kItem),
    /// hier der Zahlungshinweis, den das Angebotsformular bearbeitet.
    /// </summary>
    public class cylatroEbay_beschreibungstemplate : cylatroObject
    {
        public cylatroEbay_beschreibungstemplate()
            : base("ebay_beschreibungstemplate", "kEbayBeschreibungsTemplate")
        {
        }

        public int kEbayBeschreibungsTemplate
        {
            get { return getInt("kEbayBeschreibungsTemplate"); }
            set { set("kEbayBeschreibungsTemplate", value); }
        }

        public int kItem
        {
            get { return getInt("kItem"); }
            set { set("kItem", value); }
        }

        public string PaymentInstructions
        {
            get { return get("PaymentInstructions", true); }
            set { set("PaymentInstructions", value); }
        }
    
        /// <summary>Das eBay-Konto der Vorlage.</summary>
        public int kEbayuser
        {
            get { return GetInt32OrDefault("kEbayuser"); }
            set { set("kEbayuser", value); }
        }
}
}
