/*
 * Maps one ebay_checkoutpos row, which links a checkout (kEbayCheckout) to one sale identified by
 * ItemID plus TransactionID and to the article kArtikel. The properties read and write the
 * same-named columns.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_checkoutpos: ein Verkauf (ItemID, TransactionID) einer Kaufabwicklung.
    /// </summary>
    public class cylatroEbay_checkoutpos : cylatroObject
    {
        /// <summary>
        /// Binds the record to table ebay_checkoutpos with key column kEbayCheckoutPos.
        /// </summary>
        public cylatroEbay_checkoutpos()
            : base("ebay_checkoutpos", "kEbayCheckoutPos")
        {
        }

        public int kEbayCheckout
        {
            get { return getInt("kEbayCheckout"); }
            set { set("kEbayCheckout", value); }
        }

        public string ItemID
        {
            get { return get("ItemID", true); }
            set { set("ItemID", value); }
        }

        public string TransactionID
        {
            get { return get("TransactionID", true); }
            set { set("TransactionID", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }
    }
}
