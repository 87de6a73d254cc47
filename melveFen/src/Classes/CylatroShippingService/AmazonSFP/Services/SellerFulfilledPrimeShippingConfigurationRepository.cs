/*
 * Builds a shipping method's seller-fulfilled Prime settings from key-value rows: it first checks
 * that any prefixed row exists, then reads only the error-label flag.
 */
using CYLATRO.Database;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ShippingLabels;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.ShippingLabels;

namespace melveFen.Classes.CylatroShippingService.AmazonSFP.Services
{
    /// <summary>
    /// Reads a shipping method's seller-fulfilled Prime settings from tVersandschnittstellenkonfiguration (keys
    /// "SellerFulfilledPrime.…", as the shipping method editor's SellerFulfilledPrimeShippingConfigurationService stores them).
    /// </summary>
    public class SellerFulfilledPrimeShippingConfigurationRepository : ISellerFulfilledPrimeShippingConfigurationRepository
    {
        private const string Praefix = "SellerFulfilledPrime.";

        public SellerFulfilledPrimeShippingConfiguration LoadShippingConfiguration(IDatabaseConnection connection, int kVersandArt)
        {
            // The trailing % makes LIKE match every key starting with the prefix; the dot matches
            // literally.
            int anzahl = connection.ExecuteScalar<int>(
                "SELECT COUNT(*) FROM tVersandschnittstellenkonfiguration WHERE kVersandArt = @kVersandArt AND cKey LIKE @cPraefix",
                new { kVersandArt, cPraefix = Praefix + "%" });
            if (anzahl == 0)
            {
                // Null, not a default object, means the method has no seller-fulfilled Prime
                // settings.
                return null;
            }

            string printErrorLabel = connection.ExecuteScalar<string>(
                "SELECT cValue FROM tVersandschnittstellenkonfiguration WHERE kVersandArt = @kVersandArt AND cKey = @cKey",
                new { kVersandArt, cKey = Praefix + "PrintErrorLabels" });
            // Only text that bool.TryParse reads as true, such as "True" or "true", sets the flag;
            // "1", "yes" or no value leave it false.
            return new SellerFulfilledPrimeShippingConfiguration
            {
                kVersandArt = kVersandArt,
                PrintErrorLabels = bool.TryParse(printErrorLabel, out var print) && print
            };
        }
    }
}
