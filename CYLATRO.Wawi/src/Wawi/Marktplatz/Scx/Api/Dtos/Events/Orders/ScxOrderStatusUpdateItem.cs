namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders
{
    /// <summary>A line of an order status update (its name chosen: no file names it; its members written from the status update).</summary>
    public class ScxOrderStatusUpdateItem
    {
        /// <summary>The channel's line (SCX.tOrderItem.cOrderItemId).</summary>
        public string OrderItemId { get; set; }

        /// <summary>"SHIPPED", "CANCELED_BY_BUYER", "CANCELED_BY_SELLER", …</summary>
        public string ItemStatus { get; set; }

        /// <summary>"SUCCEEDED" once the channel has the line paid.</summary>
        public string PaymentStatus { get; set; }

        public string ShipFromCountry { get; set; }
    }
}
