namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_alienitem.
    /// </summary>
    public partial class cylatroEbay_alienitem : cylatroObject
    {
        public cylatroEbay_alienitem()
            : base("ebay_alienitem", "kAlienItem")
        {
        }

        public int kEbayuser
        {
            get { return getInt("kEbayuser"); }
            set { set("kEbayuser", value); }
        }

        /// <summary>Lädt das fremde Angebot mit der eBay-Angebotsnummer.</summary>
        public bool fillByItemID(string cItemID)
        {
            return fillFromDB("SELECT * FROM dbo.ebay_alienitem WHERE ebay_alienitem.ItemID = @ItemID", new pelriTix("@ItemID", cItemID));
        }
    }
}
