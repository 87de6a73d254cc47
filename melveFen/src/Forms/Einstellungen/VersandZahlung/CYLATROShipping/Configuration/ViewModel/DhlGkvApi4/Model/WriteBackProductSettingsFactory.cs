/*
 * Picks the write-back strategy for a DHL product type, creating a new strategy instance on every
 * call. ProductViewModel.WriteBackValues uses it to decide which product-specific fields reach the
 * configuration model.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Model
{
    internal static class WriteBackProductSettingsFactory
    {
        internal static WriteBackProductSettingsStrategyBase GetStrategy(Product productType)
        {
            switch (productType)
            {
                case Product.Paket:
                    return new PaketSettingsStrategy();
                case Product.PaketInternational:
                    return new PaketInternationalSettingsStrategy();
                case Product.Europaket:
                    return new EuropaketSettingsStrategy();
                case Product.Kleinpaket:
                    return new KleinpaketSettingsStrategy();
                case Product.WarenpostInternational:
                    return new WarenpostInternationalSettingStrategie();
                default:
                    // A Product value with no strategy here makes the whole write-back throw
                    // instead of silently skipping the product settings.
                    throw new ArgumentOutOfRangeException(nameof(productType));
            }
        }
    }
}
