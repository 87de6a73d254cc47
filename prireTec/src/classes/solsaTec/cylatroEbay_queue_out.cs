/*
 * Maps one row of ebay_queue_out to typed properties. Each getter and setter goes through the base
 * class's get, getInt or set, using the column of the same name, so a new column needs only a
 * property shaped like these.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_queue_out: eine Meldung an eBay (versandt, bezahlt), die CallEbayCompleteSale je eBay-Konto sendet.
    /// </summary>
    public class cylatroEbay_queue_out : cylatroObject
    {
        /// <summary>
        /// Binds the record to the table ebay_queue_out with kEbayQueueOut as its only key column;
        /// no property here exposes that key.
        /// </summary>
        public cylatroEbay_queue_out()
            : base("ebay_queue_out", "kEbayQueueOut")
        {
        }

        public string cCarrierCode
        {
            get { return get("cCarrierCode", true); }
            set { set("cCarrierCode", value); }
        }

        public string cIdentcode
        {
            get { return get("cIdentcode", true); }
            set { set("cIdentcode", value); }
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

        /// <summary>
        /// The eBay account whose send run picks up this message.
        /// </summary>
        public int kEbayUser
        {
            get { return getInt("kEbayUser"); }
            set { set("kEbayUser", value); }
        }

        /// <summary>
        /// The column is read through getInt and then cast down to short, so the getter returns the
        /// stored number as a short.
        /// </summary>
        public short nType
        {
            get { return (short)getInt("nType"); }
            set { set("nType", value); }
        }
    }
}
