namespace prireTec.classes.Models.Shipping.Amazon
{
    /// <summary>
    /// Die Einstellungen des Versands mit Prime durch den Verkäufer.
    /// </summary>
    public class SellerFulfilledPrimeShippingConfigurationModel
    {
        public SellerFulfilledPrimeConfigurationModel SellerFulfilledPrimeConfigurationModel { get; } = new SellerFulfilledPrimeConfigurationModel();
    }
}
