using System.Collections.Generic;

namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders
{
    /// <summary>
    /// SCX's event that an order of a seller's channel changed its status (in no file, written from the order status update
    /// that takes it): the order's status and the status, payment status and ship-from country of its lines.
    /// </summary>
    public class ScxOrderStatusUpdateEvent
    {
        public string EventId { get; set; }

        public string SellerId { get; set; }

        public string Channel { get; set; }

        /// <summary>The channel's order number (Verkauf.tAuftrag.cExterneAuftragsnummer).</summary>
        public string OrderId { get; set; }

        /// <summary>"ACCEPTED", "SHIPPED", …</summary>
        public string OrderStatus { get; set; }

        public List<ScxOrderStatusUpdateItem> OrderItems { get; set; } = new List<ScxOrderStatusUpdateItem>();
    }
}
