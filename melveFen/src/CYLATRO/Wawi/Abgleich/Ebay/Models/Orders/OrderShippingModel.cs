namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Orders
{
    /// <summary>The shipping of an eBay order: its service and what it and its insurance cost.</summary>
    public class OrderShippingModel
    {
        public string ServiceName { get; set; } = string.Empty;

        public decimal ShippingCost { get; set; }

        public decimal InsuranceCost { get; set; }
    }
}
