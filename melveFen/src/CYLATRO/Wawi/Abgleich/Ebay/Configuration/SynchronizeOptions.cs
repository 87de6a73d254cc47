namespace CYLATRO.Wawi.Abgleich.Ebay.Configuration
{
    /// <summary>What the sync asks the eBay service to prepare: the eBay shop's categories, the orders changed since a time.</summary>
    public class SynchronizeOptions
    {
        public SynchronizeOptions(bool loadStoreCategories, bool requestOrders)
        {
            LoadStoreCategories = loadStoreCategories;
            RequestOrders = requestOrders;
        }

        public bool LoadStoreCategories { get; }

        public bool RequestOrders { get; }
    }
}
