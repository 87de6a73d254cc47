using System.Threading.Tasks;

namespace prireTec.classes.Models.Shipping.Configuration
{
    /// <summary>
    /// Die Versandmethode der Versand-Cloud, über die eine Versandart versendet wird; gespeichert bei der Versandart in
    /// tVersandschnittstellenkonfiguration (Schlüssel "ShippingCloud.Method").
    /// </summary>
    public class ShippingCloudMethodsService
    {
        private readonly Repository _repository = new Repository();

        public Task SaveSelectedShippingMethodAsync(string cMethode, int kVersandArt)
        {
            var oModel = new CylatroShippingConfigurationModel(kVersandArt);
            oModel.Werte["Method"] = cMethode;
            _repository.Save(oModel);
            return Task.CompletedTask;
        }

        /// <summary>Die gespeicherte Methode der Versandart; null, wenn keine gewählt ist.</summary>
        public string LoadSelectedShippingMethod(int kVersandArt)
        {
            CylatroShippingConfigurationModel oModel = _repository.Load(kVersandArt);
            return oModel != null && oModel.Werte.TryGetValue("Method", out string cMethode) ? cMethode : null;
        }

        private sealed class Repository : ShippingConfigurationModelRepository
        {
            public Repository()
                : base("ShippingCloud.")
            {
            }
        }
    }
}
