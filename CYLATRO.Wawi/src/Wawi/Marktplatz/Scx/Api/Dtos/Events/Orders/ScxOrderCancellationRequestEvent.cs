using System.Collections.Generic;

namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders
{
    /// <summary>
    /// A request to cancel lines of an order of a seller's channel (in no file, written from the cancellation services that
    /// take it). <see cref="Reason"/> carries the Wawi's answer where the request is denied.
    /// </summary>
    public class ScxOrderCancellationRequestEvent
    {
        public string EventId { get; set; }

        public string SellerId { get; set; }

        public string Channel { get; set; }

        public string OrderId { get; set; }

        public string OrderCancellationRequestId { get; set; }

        /// <summary>The channel's reason, matched against the Wawi's cancellation reasons.</summary>
        public string CancelReason { get; set; }

        public string Reason { get; set; }

        public List<ScxOrderCancellationItem> OrderItems { get; set; } = new List<ScxOrderCancellationItem>();
    }
}
