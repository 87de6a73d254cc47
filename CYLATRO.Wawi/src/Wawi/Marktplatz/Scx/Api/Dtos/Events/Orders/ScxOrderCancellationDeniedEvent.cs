namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders
{
    /// <summary>The channel's answer that it denied a cancellation the seller asked for, and why.</summary>
    public class ScxOrderCancellationDeniedEvent
    {
        public string EventId { get; set; }

        public string SellerId { get; set; }

        public string OrderCancellationRequestId { get; set; }

        public string Reason { get; set; }
    }
}
