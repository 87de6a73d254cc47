/*
 * Maps one row of ebay_data_store, keyed by kStore, to typed properties; kEbayUser links the shop
 * to its eBay account, and each property passes its column name straight to the base class's get,
 * getInt or set.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_data_store: der eBay-Shop eines eBay-Kontos.
    /// </summary>
    public class cylatroEbay_data_store : cylatroObject
    {
        /// <summary>
        /// kStore, not kEbayUser, is the key column handed to the base class.
        /// </summary>
        public cylatroEbay_data_store()
            : base("ebay_data_store", "kStore")
        {
        }

        public int kStore
        {
            get { return getInt("kStore"); }
            set { set("kStore", value); }
        }

        public int kEbayUser
        {
            get { return getInt("kEbayUser"); }
            set { set("kEbayUser", value); }
        }

        public string Name
        {
            get { return get("Name", true); }
            set { set("Name", value); }
        }

        public string SubscriptionLevel
        {
            get { return get("SubscriptionLevel", true); }
            set { set("SubscriptionLevel", value); }
        }

        public string URL
        {
            get { return get("URL", true); }
            set { set("URL", value); }
        }
    }
}
