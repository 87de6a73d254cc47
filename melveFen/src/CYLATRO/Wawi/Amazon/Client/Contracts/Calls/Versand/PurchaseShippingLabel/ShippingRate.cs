namespace CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.PurchaseShippingLabel
{
    /// <summary>
    /// What a label costs.
    /// </summary>
    public class ShippingRate
    {
        public decimal Amount { get; set; }

        public string CurrencyCode { get; set; }
    }
}
