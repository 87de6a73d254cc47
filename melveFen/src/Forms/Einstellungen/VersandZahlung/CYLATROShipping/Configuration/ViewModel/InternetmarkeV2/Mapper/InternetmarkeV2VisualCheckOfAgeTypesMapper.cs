/*
 * Converts the visual age-check setting, A16 or A18, between the view-model enum and the persisted
 * enum in either direction, matching members by name.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;
using DbInternetmarkeV2VisualCheckOfAgeTypes = prireTec.classes.Models.Shipping.Enum.InternetmarkeV2.InternetmarkeV2VisualCheckOfAgeTypes;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Mapper;

public static class InternetmarkeV2VisualCheckOfAgeTypesMapper
{
    public static InternetmarkeV2VisualCheckOfAgeTypes FromDb(DbInternetmarkeV2VisualCheckOfAgeTypes InternetmarkeV2VisualCheckOfAgeType)
    {
        // Only A16 and A18 have arms. Any other value throws ArgumentOutOfRangeException naming
        // the parameter, because this mapper has no fallback member.
        return InternetmarkeV2VisualCheckOfAgeType switch
        {
            DbInternetmarkeV2VisualCheckOfAgeTypes.A16 => InternetmarkeV2VisualCheckOfAgeTypes.A16,
            DbInternetmarkeV2VisualCheckOfAgeTypes.A18 => InternetmarkeV2VisualCheckOfAgeTypes.A18,
            _ => throw new ArgumentOutOfRangeException(nameof(InternetmarkeV2VisualCheckOfAgeType))
        };
    }

    public static DbInternetmarkeV2VisualCheckOfAgeTypes ToDb(InternetmarkeV2VisualCheckOfAgeTypes InternetmarkeV2VisualCheckOfAgeType)
    {
        // Follows the same strict rule as FromDb: an unmapped view-model value throws instead of
        // being stored.
        return InternetmarkeV2VisualCheckOfAgeType switch
        {
            InternetmarkeV2VisualCheckOfAgeTypes.A16 => DbInternetmarkeV2VisualCheckOfAgeTypes.A16,
            InternetmarkeV2VisualCheckOfAgeTypes.A18 => DbInternetmarkeV2VisualCheckOfAgeTypes.A18,
            _ => throw new ArgumentOutOfRangeException(nameof(InternetmarkeV2VisualCheckOfAgeType))
        };
    }
}
