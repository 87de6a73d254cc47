namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Orders
{
    /// <summary>
    /// An eBay order's state: the order's ("Active", "Completed", "Cancelled", …), its checkout's and its payment's
    /// ("NoPaymentFailure" when paid without failure).
    /// </summary>
    public class OrderStatusModel
    {
        public string OrderStatus { get; set; } = string.Empty;

        public string CheckoutStatus { get; set; } = string.Empty;

        public string PaymentStatus { get; set; } = string.Empty;
    }
}
