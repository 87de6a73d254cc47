using CYLATRO.Database;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ShippingLabels;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.ShippingLabels
{
    /// <summary>
    /// The seller-fulfilled Prime settings of a shipping method.
    /// </summary>
    public interface ISellerFulfilledPrimeShippingConfigurationRepository
    {
        /// <summary>The settings of the shipping method; null where it has none.</summary>
        SellerFulfilledPrimeShippingConfiguration LoadShippingConfiguration(IDatabaseConnection connection, int kVersandArt);
    }
}
