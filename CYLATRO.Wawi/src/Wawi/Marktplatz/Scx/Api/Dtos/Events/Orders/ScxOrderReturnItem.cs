namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders
{
    /// <summary>A returned line of an order (the name is chosen): the quantity, the channel's reason and the buyer's note.</summary>
    public class ScxOrderReturnItem
    {
        public string OrderItemId { get; set; }

        public decimal Quantity { get; set; }

        /// <summary>The channel's reason, matched against the Wawi's return reasons.</summary>
        public string ReturnReason { get; set; }

        public string Note { get; set; }
    }
}
