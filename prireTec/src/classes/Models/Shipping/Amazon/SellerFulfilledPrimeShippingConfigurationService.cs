/*
 * Builds the seller-fulfilled Prime settings of one shipping method from entries stored under the
 * "SellerFulfilledPrime." prefix, and writes them back the same way. The constructor reads the
 * stored entries into the typed SellerFulfilledPrimeConfigurationModel. Save and Delete both
 * rebuild a flat key/value model from that typed object through Model() before handing it to the
 * private repository.
 */
using System.Globalization;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Amazon;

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
            // ShippingConfigurationModel is already set here, because property initializers run
            // before the constructor body.
            var oEinstellungen = ShippingConfigurationModel.SellerFulfilledPrimeConfigurationModel;
            oEinstellungen.ShippingMethodId = kVersandArt;
            // Always a new, empty Amazon model for the method; it is not loaded from the store
            // here.
            ShippingConfigurationModel.AmazonShippingConfigurationModel = new AmazonShippingConfigurationModel(kVersandArt);
            // Die gespeicherten Einstellungen der Versandart, wo es sie gibt.
            var oGespeichert = _repository.Load(kVersandArt);
            if (oGespeichert != null)
            {
                oEinstellungen.PickUpPreference = Wert(oGespeichert, nameof(SellerFulfilledPrimeConfigurationModel.PickUpPreference));
                // A missing or unreadable amount leaves fBetrag at 0, because TryParse sets its
                // out value to 0 on failure; "12.5" reads as 12.5 in any culture.
                decimal.TryParse(Wert(oGespeichert, nameof(SellerFulfilledPrimeConfigurationModel.WarnIfLabelCostExceeds)), NumberStyles.Number,
                    CultureInfo.InvariantCulture, out decimal fBetrag);
                oEinstellungen.WarnIfLabelCostExceeds = fBetrag;
                // Only a stored "True" in any letter case gives true; a missing or other value
                // gives false.
                oEinstellungen.PrintErrorLabels = bool.TryParse(Wert(oGespeichert, nameof(SellerFulfilledPrimeConfigurationModel.PrintErrorLabels)), out bool bDrucken) && bDrucken;
            }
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

        /// <summary>
        /// Puts only these four keys into a fresh model, so the Amazon model and
        /// ShippingProviderList are not written by Save.
        /// </summary>
        private CylatroShippingConfigurationModel Model()
        {
            int kVersandArt = ShippingConfigurationModel.SellerFulfilledPrimeConfigurationModel.ShippingMethodId;
            var oModel = new CylatroShippingConfigurationModel(kVersandArt);
            oModel.Werte[nameof(SellerFulfilledPrimeConfigurationModel.ShippingMethodId)] = kVersandArt.ToString();
            var oEinstellungen = ShippingConfigurationModel.SellerFulfilledPrimeConfigurationModel;
            oModel.Werte[nameof(SellerFulfilledPrimeConfigurationModel.PickUpPreference)] = oEinstellungen.PickUpPreference;
            // Invariant culture matches the constructor's parse, so 12.5 round-trips as "12.5".
            oModel.Werte[nameof(SellerFulfilledPrimeConfigurationModel.WarnIfLabelCostExceeds)] = oEinstellungen.WarnIfLabelCostExceeds.ToString(CultureInfo.InvariantCulture);
            // bool.ToString writes "True" or "False", which the constructor's bool.TryParse reads
            // back.
            oModel.Werte[nameof(SellerFulfilledPrimeConfigurationModel.PrintErrorLabels)] = oEinstellungen.PrintErrorLabels.ToString();
            return oModel;
        }

        private static string Wert(CylatroShippingConfigurationModel oModel, string cSchluessel)
        {
            // Yields null for a missing key; both parsers in the constructor then fail and fall
            // back to 0 or false.
            return oModel.Werte.TryGetValue(cSchluessel, out string cWert) ? cWert : null;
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
