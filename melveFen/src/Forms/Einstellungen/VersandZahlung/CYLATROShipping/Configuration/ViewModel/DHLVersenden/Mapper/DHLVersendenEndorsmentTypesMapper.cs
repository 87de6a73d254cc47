/*
 * Translates endorsement settings between two enums whose members differ only in letter case:
 * None, Sozu/SOZU and Zwzu/ZWZU. FromDb and ToDb are mirror-image switches.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums;
using prireTec.classes.Models.Shipping.Enum.DHLVersenden;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Mapper;

public static class DHLVersendenEndorsmentTypesMapper
{
    /// <summary>
    /// Matches by member pair, not by numeric value, so Sozu yields SOZU; an unlisted value throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static DHLVersendenEndorsmentTypes FromDb(DHLVersendenEndorsmentType dhlVersendenEndorsmentType)
    {
        return dhlVersendenEndorsmentType switch
        {
            DHLVersendenEndorsmentType.None => DHLVersendenEndorsmentTypes.None,
            DHLVersendenEndorsmentType.Sozu => DHLVersendenEndorsmentTypes.SOZU,
            DHLVersendenEndorsmentType.Zwzu => DHLVersendenEndorsmentTypes.ZWZU,
            _ => throw new ArgumentOutOfRangeException(nameof(dhlVersendenEndorsmentType)),
        };
    }

    /// <summary>
    /// Reverses FromDb case for case, so ToDb(FromDb(x)) returns x for each of the three listed
    /// values.
    /// </summary>
    public static DHLVersendenEndorsmentType ToDb(DHLVersendenEndorsmentTypes dhlVersendenEndorsmentType)
    {
        return dhlVersendenEndorsmentType switch
        {
            DHLVersendenEndorsmentTypes.None => DHLVersendenEndorsmentType.None,
            DHLVersendenEndorsmentTypes.SOZU => DHLVersendenEndorsmentType.Sozu,
            DHLVersendenEndorsmentTypes.ZWZU => DHLVersendenEndorsmentType.Zwzu,
            _ => throw new ArgumentOutOfRangeException(nameof(dhlVersendenEndorsmentType)),
        };
    }
}
