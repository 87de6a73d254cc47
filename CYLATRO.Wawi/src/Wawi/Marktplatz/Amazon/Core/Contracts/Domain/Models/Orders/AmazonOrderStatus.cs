namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Orders
{
    /// <summary>
    /// The states that Amazon gives an order (pf_amazon_bestellung.cOrderStatus: Pending, Unshipped, PartiallyShipped, Shipped,
    /// Canceled, …; the take-over compares "Pending" and "Canceled" itself).
    /// </summary>
    public static class AmazonOrderStatus
    {
        public const string Shipped = "Shipped";

        /// <summary>Whether Amazon reports the order as shipped as a whole.</summary>
        public static bool IsShipped(string orderStatus)
        {
            return string.Equals(orderStatus, Shipped, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
