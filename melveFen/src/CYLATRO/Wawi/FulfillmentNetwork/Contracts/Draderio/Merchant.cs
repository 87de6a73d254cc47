using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Merchant.Inbound;

namespace CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio
{
    /// <summary>The merchant's side of the fulfillment network.</summary>
    public static class Merchant
    {
        /// <summary>The checks of the merchant's supplier orders that have an inbound in the network.</summary>
        public static IDraderioMerchantInboundService InboundService { get; } = new DraderioMerchantInboundService();
    }
}
