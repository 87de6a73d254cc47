namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_buyer mit Schlüssel und eBay-Benutzername (die übrigen Spalten in <see cref="cylatroEbay_buyer"/>).
    /// </summary>
    public class cylatroEbay_buyerBase : cylatroObject
    {
        public cylatroEbay_buyerBase()
            : base("ebay_buyer", "kBuyer")
        {
        }

        /// <summary>Lädt den Käufer mit dem Schlüssel.</summary>
        public cylatroEbay_buyerBase(int kBuyer)
            : this()
        {
            fillFromDB(kBuyer);
        }

        public int kBuyer
        {
            get { return getInt("kBuyer"); }
            set { set("kBuyer", value); }
        }

        public string UserID
        {
            get { return get("UserID", true); }
            set { set("UserID", value); }
        }
    }
}
