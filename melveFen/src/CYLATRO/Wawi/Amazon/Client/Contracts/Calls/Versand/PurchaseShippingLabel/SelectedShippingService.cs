namespace CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.PurchaseShippingLabel
{
    /// <summary>
    /// The shipping service a label was bought with, and its rate.
    /// </summary>
    public class SelectedShippingService
    {
        public string ShippingServiceName { get; set; }

        public ShippingRate Rate { get; set; }
    }
}
