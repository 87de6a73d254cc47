/*
 * Maps one ebay_bestoffer row onto typed properties: a buyer's price proposal on an eBay listing,
 * the seller's counter-offer, the proposing user and the offer's expiry. Every property reads and
 * writes the column of the same name through the base's get, getInt, getDouble, getDate and set.
 * The class has no query of its own, so loading and saving go through cylatroObject.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_bestoffer.
    /// </summary>
    public partial class cylatroEbay_bestoffer : cylatroObject
    {
        /// <summary>
        /// Binds the record to table ebay_bestoffer with key column kBestOffer.
        /// </summary>
        public cylatroEbay_bestoffer()
            : base("ebay_bestoffer", "kBestOffer")
        {
        }

        /// <summary>
        /// BestOfferID is a text column, separate from the numeric key kBestOffer.
        /// </summary>
        public string BestOfferID
        {
            get { return get("BestOfferID", true); }
            set { set("BestOfferID", value); }
        }

        public string ItemID
        {
            get { return get("ItemID", true); }
            set { set("ItemID", value); }
        }

        /// <summary>
        /// Price is a plain double with no currency of its own; read it together with Currency.
        /// </summary>
        public double Price
        {
            get { return getDouble("Price"); }
            set { set("Price", value); }
        }

        public string Currency
        {
            get { return get("Currency", true); }
            set { set("Currency", value); }
        }

        public int Quantity
        {
            get { return getInt("Quantity"); }
            set { set("Quantity", value); }
        }

        /// <summary>The seller's counter-offer (the price proposals list's columns ebay_bestoffer.CounterPrice/CounterQuantity).</summary>
        public double CounterPrice
        {
            get { return getDouble("CounterPrice"); }
            set { set("CounterPrice", value); }
        }

        /// <summary>
        /// CounterQuantity is the quantity half of the counter-offer whose price is CounterPrice;
        /// both are independent columns, and setting one leaves the other unchanged.
        /// </summary>
        public int CounterQuantity
        {
            get { return getInt("CounterQuantity"); }
            set { set("CounterQuantity", value); }
        }

        public string UserID
        {
            get { return get("UserID", true); }
            set { set("UserID", value); }
        }

        public string Email
        {
            get { return get("Email", true); }
            set { set("Email", value); }
        }

        public int FeedbackScore
        {
            get { return getInt("FeedbackScore"); }
            set { set("FeedbackScore", value); }
        }

        public string Message
        {
            get { return get("Message", true); }
            set { set("Message", value); }
        }

        public System.DateTime ExpirationTime
        {
            get { return getDate("ExpirationTime"); }
            set { set("ExpirationTime", value); }
        }
    }
}
