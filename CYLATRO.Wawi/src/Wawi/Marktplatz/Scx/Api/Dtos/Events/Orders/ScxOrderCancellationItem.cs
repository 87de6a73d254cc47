namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders
{
    /// <summary>A line of a cancellation request and the quantity to cancel.</summary>
    public class ScxOrderCancellationItem
    {
        public string OrderItemId { get; set; }

        public decimal Quantity { get; set; }
    }
}
