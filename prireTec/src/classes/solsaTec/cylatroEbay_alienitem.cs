/*
 * Maps one ebay_alienitem row, a listing not created by this program, onto typed properties: the
 * eBay account key, the eBay item and seller ids, the title, currency, site and start price. Each
 * property reads and writes the column of the same name through the base's get, getInt, getDouble
 * and set, and fillByItemID loads a row by its eBay item number.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_alienitem.
    /// </summary>
    public partial class cylatroEbay_alienitem : cylatroObject
    {
        /// <summary>
        /// Binds the record to table ebay_alienitem with key column kAlienItem.
        /// </summary>
        public cylatroEbay_alienitem()
            : base("ebay_alienitem", "kAlienItem")
        {
        }

        public int kEbayuser
        {
            get { return getInt("kEbayuser"); }
            set { set("kEbayuser", value); }
        }

        public int kAlienItem
        {
            get { return getInt("kAlienItem"); }
            set { set("kAlienItem", value); }
        }

        public string UserID
        {
            get { return get("UserID", true); }
            set { set("UserID", value); }
        }

        public string ItemID
        {
            get { return get("ItemID", true); }
            set { set("ItemID", value); }
        }

        public string Title
        {
            get { return get("Title", true); }
            set { set("Title", value); }
        }

        public string CurrencyID
        {
            get { return get("CurrencyID", true); }
            set { set("CurrencyID", value); }
        }

        public int SiteID
        {
            get { return getInt("SiteID"); }
            set { set("SiteID", value); }
        }

        public double StartPrice
        {
            get { return getDouble("StartPrice"); }
            set { set("StartPrice", value); }
        }

        /// <summary>Lädt das fremde Angebot mit der eBay-Angebotsnummer.</summary>
        public bool fillByItemID(string cItemID)
        {
            // The item number is passed as a parameter and matched exactly. The result is
            // fillFromDB's own success flag, so callers must check it before reading the
            // properties.
            return fillFromDB("SELECT * FROM dbo.ebay_alienitem WHERE ebay_alienitem.ItemID = @ItemID", new pelriTix("@ItemID", cItemID));
        }
    }
}
