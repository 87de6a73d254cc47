namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Inbound
{
    /// <summary>The outcome of sending a changed inbound to the fulfillment network.</summary>
    public class UpdateInboundResult
    {
        public bool HasError { get; set; }

        public string Message { get; set; }
    }
}
