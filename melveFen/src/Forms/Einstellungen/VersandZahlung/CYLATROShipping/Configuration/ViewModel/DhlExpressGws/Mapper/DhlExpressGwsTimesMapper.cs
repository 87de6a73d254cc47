/*
 * Converts time values by name in both directions between the stored enum and the view-model enum.
 * Five members are covered: None, Nine, Ten, TenThirty and Twelve. Any other value throws
 * ArgumentOutOfRangeException rather than falling back to a default.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Mapper;

public static class DhlExpressGwsTimesMapper
{
    /// <summary>
    /// Each case returns the view-model member with the same name, so a stored TenThirty becomes
    /// the view-model TenThirty regardless of underlying numbers.
    /// </summary>
    public static DhlExpressGwsTimes FromDb(prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes time)
    {
        switch (time)
        {
            // None is a regular member with its own case, so it maps through like the others
            // rather than being treated as missing input.
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes.None:
                return DhlExpressGwsTimes.None;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes.Nine:
                return DhlExpressGwsTimes.Nine;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes.Ten:
                return DhlExpressGwsTimes.Ten;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes.TenThirty:
                return DhlExpressGwsTimes.TenThirty;
            case prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes.Twelve:
                return DhlExpressGwsTimes.Twelve;
            // An unlisted value is rejected here instead of being quietly turned into None.
            default:
                throw new ArgumentOutOfRangeException(nameof(time));
        }
    }
    
    /// <summary>
    /// This mirrors FromDb case by case, so ToDb(FromDb(x)) gives back x for each of the five
    /// listed values.
    /// </summary>
    public static prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes ToDb(DhlExpressGwsTimes time)
    {
        switch (time)
        {
            case DhlExpressGwsTimes.None:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes.None;
            case DhlExpressGwsTimes.Nine:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes.Nine;
            case DhlExpressGwsTimes.Ten:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes.Ten;
            case DhlExpressGwsTimes.TenThirty:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes.TenThirty;
            case DhlExpressGwsTimes.Twelve:
                return prireTec.classes.Models.Shipping.Enum.DhlExpressGws.DhlExpressGwsTimes.Twelve;
            default:
                throw new ArgumentOutOfRangeException(nameof(time));
        }
    }
}
