namespace prireTec.classes.Models.Shipping.Amazon
{
    /// <summary>
    /// Die Versandart, über die Prime durch den Verkäufer versendet wird.
    /// </summary>
    public class SellerFulfilledPrimeConfigurationModel
    {
        public int ShippingMethodId { get; set; }
    }
}
