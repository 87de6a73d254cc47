/*
 * Picks the write-back strategy for a product type. Undefined enum values, such as a cast number,
 * throw ArgumentOutOfRangeException, and every defined value gets a new StandardSettingsStrategy.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Model;

internal static class DPDMetaWriteBackProductSettingsFactory
{
    internal static DpdMetaWriteBackProductSettingsStrategyBase GetStrategy(DpdMetaProduct productType)
    {
        if (!Enum.IsDefined(typeof(DpdMetaProduct), productType))
        {
            throw new ArgumentOutOfRangeException(nameof(productType),
                $"Unknown product type: {productType}");
        }

        return new StandardSettingsStrategy();
    }
}
