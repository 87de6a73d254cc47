namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// The listing not made by the Wawi as the order creation reads it.
    /// </summary>
    public partial class cylatroEbay_alienitem
    {
        public string SKU
        {
            get { return get("SKU", true); }
            set { set("SKU", value); }
        }

        /// <summary>Loads the foreign listing of the checkout's first position; false when there is none.</summary>
        public bool fillWithFirstByEbayCheckout(int kEbayCheckout)
        {
            return fillFromDB("SELECT TOP 1 ebay_alienitem.* FROM dbo.ebay_checkoutpos JOIN dbo.ebay_alienitem ON ebay_alienitem.ItemID = ebay_checkoutpos.ItemID"
                + " WHERE ebay_checkoutpos.kEbayCheckout = @kEbayCheckout", new pelriTix("@kEbayCheckout", kEbayCheckout));
        }
    }
}
