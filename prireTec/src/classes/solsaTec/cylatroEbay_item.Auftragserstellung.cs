namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// The listing as the order creation reads it.
    /// </summary>
    public partial class cylatroEbay_item
    {
        /// <summary>The pieces sold as one lot (LotSize; 0 or 1 for single pieces).</summary>
        public int LotSize
        {
            get { return getInt("LotSize"); }
            set { set("LotSize", value); }
        }

        /// <summary>Loads the listing of the checkout's first position; false when the checkout sold none of the Wawi's listings.</summary>
        public bool fillWithFirstByEbayCheckout(int kEbayCheckout)
        {
            return fillFromDB("SELECT TOP 1 ebay_item.* FROM dbo.ebay_checkoutpos JOIN dbo.ebay_item ON ebay_item.ItemID = ebay_checkoutpos.ItemID"
                + " WHERE ebay_checkoutpos.kEbayCheckout = @kEbayCheckout", new pelriTix("@kEbayCheckout", kEbayCheckout));
        }

        /// <summary>The unit of measure of the listing's positions on the marketplace.</summary>
        public static string GetMasseinheit(int kItem, int nSiteId)
        {
            // Stand-in: no file says where a listing keeps its unit of measure; the order position gets none.
            return string.Empty;
        }
    }
}
