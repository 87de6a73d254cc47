namespace prireTec.classes.Models.Shipping.Amazon
{
    /// <summary>
    /// Die Einstellungen des Versands mit Prime durch den Verkäufer einer Versandart: gelesen, geändert, gespeichert
    /// oder entfernt.
    /// </summary>
    public interface ISellerFulfilledPrimeShippingConfigurationService
    {
        SellerFulfilledPrimeShippingConfigurationModel ShippingConfigurationModel { get; }

        void Save();

        void Delete();
    }
}
