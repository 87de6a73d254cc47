using System.Collections.Generic;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ShippingLabels;
using prireTec.classes.Models.Shipping.Configuration.Amazon;

namespace prireTec.classes.Models.Shipping.Amazon
{
    /// <summary>
    /// Die Einstellungen des Versands mit Prime durch den Verkäufer.
    /// </summary>
    public class SellerFulfilledPrimeShippingConfigurationModel
    {
        public SellerFulfilledPrimeConfigurationModel SellerFulfilledPrimeConfigurationModel { get; } = new SellerFulfilledPrimeConfigurationModel();

        /// <summary>Die Amazon-Einstellungen der Versandart.</summary>
        public AmazonShippingConfigurationModel AmazonShippingConfigurationModel { get; set; }

        /// <summary>
        /// Die Versanddienstleister von Amazon, deren Etiketten die Versandart kaufen darf; keine Datei nennt, wo sie
        /// gespeichert werden: sie gelten, solange die Einstellungen offen sind.
        /// </summary>
        public IList<ShippingProviderVersandartMappingEntity> ShippingProviderList { get; } = new List<ShippingProviderVersandartMappingEntity>();
    }
}
