/*
 * Gives the fixed quantity for view type 3 and tells whether its minimum and maximum must be
 * corrected to that quantity.
 */
namespace melveFen.Forms.KonfigurationsGruppen.Services;

internal static class KonfigitemQuantityRules
{
    public static bool IsFixedQuantityViewType(int nViewType)
    {
        return nViewType == 3;
    }

    public static decimal GetFixedQuantity(decimal fInitial)
    {
        // Zero or negative falls back to 1, e.g. 0 gives 1 and 2.5 stays 2.5.
        return fInitial > 0m ? fInitial : 1m;
    }

    public static double GetFixedQuantity(double fInitial)
    {
        return fInitial > 0 ? fInitial : 1;
    }

    public static bool TryGetQuantityCorrection(int nViewType, double fMin, double fMax, double fInitial, out double fFixedQuantity)
    {
        // The out value is set before the type check, so it holds the fixed quantity even when
        // false is returned.
        fFixedQuantity = GetFixedQuantity(fInitial);
        if (!IsFixedQuantityViewType(nViewType))
        {
            return false;
        }

        // For example, initial 0, min 1, max 5 gives fixed 1 and true, because max differs.
        return fMin != fFixedQuantity || fMax != fFixedQuantity;
    }
}
