namespace CYLATRO.Wawi.FulfillmentNetworkModule.Constants
{
    /// <summary>
    /// Constants for Batch.CollectionName to know which download is associated. 
    /// Not using at the moment. But preferable for strings for Download 
    /// only associated with CYLATRODemo
    /// </summary>
    public static class CollectionName
    {
        /// <summary>
        /// Each value is a download collection key; two downloads with the same key would be taken
        /// for the same collection, so keep the values distinct.
        /// </summary>
        public const string DEMO_Orders = "jtldemo-orders";
        public const string DEMO_Orders_ConfirmStep = "jtldemo-orders-confirm";
        public const string DEMO_Orders_UpdateStep = "jtldemo-orders-update";
        public const string DEMO_Orders_RefundStep = "jtldemo-orders-refund";

        /// <summary>
        /// Only this provider has a products collection; the demo keys cover orders and their steps
        /// alone.
        /// </summary>
        public const string Dallalia_Products = "vwlt-products";
        public const string Dallalia_Orders = "vwlt-orders";
        public const string Dallalia_Orders_ConfirmStep = "vwlt-orders-confirm";
        public const string Dallalia_Orders_UpdateStep = "vwlt-orders-update";
        public const string Dallalia_Orders_RefundStep = "vwlt-orders-refund";

    }
}
