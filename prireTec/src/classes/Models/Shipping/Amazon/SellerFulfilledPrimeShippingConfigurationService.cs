using prireTec.classes.Models.Shipping.Configuration;

namespace prireTec.classes.Models.Shipping.Amazon
{
    /// <summary>
    /// Hält die Einstellungen des Versands mit Prime durch den Verkäufer bei der Versandart in
    /// tVersandschnittstellenkonfiguration, unter Schlüsseln mit dem Präfix "SellerFulfilledPrime.".
    /// </summary>
    public class SellerFulfilledPrimeShippingConfigurationService : ISellerFulfilledPrimeShippingConfigurationService
    {
        private readonly Repository _repository = new Repository();

        public SellerFulfilledPrimeShippingConfigurationService(int kVersandArt)
        {
            ShippingConfigurationModel.SellerFulfilledPrimeConfigurationModel.ShippingMethodId = kVersandArt;
        }

        public SellerFulfilledPrimeShippingConfigurationModel ShippingConfigurationModel { get; } = new SellerFulfilledPrimeShippingConfigurationModel();

        public void Save()
        {
            _repository.Save(Model());
        }

        public void Delete()
        {
            _repository.Delete(Model());
        }

        private CylatroShippingConfigurationModel Model()
        {
            int kVersandArt = ShippingConfigurationModel.SellerFulfilledPrimeConfigurationModel.ShippingMethodId;
            var oModel = new CylatroShippingConfigurationModel(kVersandArt);
            oModel.Werte[nameof(SellerFulfilledPrimeConfigurationModel.ShippingMethodId)] = kVersandArt.ToString();
            return oModel;
        }

        private sealed class Repository : ShippingConfigurationModelRepository
        {
            public Repository()
                : base("SellerFulfilledPrime.")
            {
            }
        }
    }
}
