namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Outbound
{
    /// <summary>The outcome of cancelling a fulfilment order's outbound in the fulfillment network.</summary>
    public class CancelOutboundResult
    {
        public bool HasError { get; set; }

        public string Message { get; set; }
    }
}
