/*
 * Converts the ident check minimum age between two enums with identically named members None, A16
 * and A18, with FromDb for one direction and ToDb for the other.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums;
using prireTec.classes.Models.Shipping.Enum.DHLVersenden;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Mapper;

public static class DHLVersendenIdentCheckMinAgeTypesMapper
{
    /// <summary>
    /// Although the member names match, each case is spelled out, so a value missing from the
    /// switch, such as one cast from an unlisted number, throws ArgumentOutOfRangeException instead
    /// of passing through.
    /// </summary>
    public static DHLVersendenIdentCheckMinAgeTypes FromDb(DHLVersendenIdentCheckMinAgeType minAgeType)
    {
        return minAgeType switch
        {
            DHLVersendenIdentCheckMinAgeType.None => DHLVersendenIdentCheckMinAgeTypes.None,
            DHLVersendenIdentCheckMinAgeType.A16 => DHLVersendenIdentCheckMinAgeTypes.A16,
            DHLVersendenIdentCheckMinAgeType.A18 => DHLVersendenIdentCheckMinAgeTypes.A18,
            _ => throw new ArgumentOutOfRangeException(nameof(minAgeType)),
        };
    }

    /// <summary>
    /// Mirrors FromDb, so A18 maps back to A18 and None to None.
    /// </summary>
    public static DHLVersendenIdentCheckMinAgeType ToDb(DHLVersendenIdentCheckMinAgeTypes minAgeType)
    {
        return minAgeType switch
        {
            DHLVersendenIdentCheckMinAgeTypes.None => DHLVersendenIdentCheckMinAgeType.None,
            DHLVersendenIdentCheckMinAgeTypes.A16 => DHLVersendenIdentCheckMinAgeType.A16,
            DHLVersendenIdentCheckMinAgeTypes.A18 => DHLVersendenIdentCheckMinAgeType.A18,
            _ => throw new ArgumentOutOfRangeException(nameof(minAgeType)),
        };
    }
}
