namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Orders
{
    /// <summary>A position's price with its currency and sales tax.</summary>
    public class OrderPriceModel
    {
        public decimal Price { get; set; }

        public string CurrencyCode { get; set; } = string.Empty;

        public decimal SalesTax { get; set; }
    }
}
