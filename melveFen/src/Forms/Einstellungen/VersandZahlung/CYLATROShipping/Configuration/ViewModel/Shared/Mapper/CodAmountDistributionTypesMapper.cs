/*
 * Translates the cash-on-delivery distribution choice in both directions between the view model
 * enum and the stored enum, which share member names.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using DbCodAmountDistributionType = prireTec.classes.Models.Shipping.Enum.Shared.CodAmountDistributionType;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;

public static class CodAmountDistributionTypesMapper
{
    /// <summary>
    /// Maps by member name, not by numeric value. Any other value, such as an integer cast to the
    /// enum, throws ArgumentOutOfRangeException, so a member added to either enum needs an arm
    /// here.
    /// </summary>
    public static DbCodAmountDistributionType ToDb(CodAmountDistributionTypes distrType)
    {
        return distrType switch
        {
            CodAmountDistributionTypes.WholeAmountAtFirstPackage => DbCodAmountDistributionType.WholeAmountAtFirstPackage,
            CodAmountDistributionTypes.EqualDistributed => DbCodAmountDistributionType.EqualDistributed,
            _ => throw new ArgumentOutOfRangeException(nameof(distrType))
        };
    }

    /// <summary>
    /// Inverse of ToDb, so FromDb(ToDb(x)) returns x for both members.
    /// </summary>
    public static CodAmountDistributionTypes FromDb(DbCodAmountDistributionType distrType)
    {
        return distrType switch
        {
            DbCodAmountDistributionType.WholeAmountAtFirstPackage => CodAmountDistributionTypes.WholeAmountAtFirstPackage,
            DbCodAmountDistributionType.EqualDistributed => CodAmountDistributionTypes.EqualDistributed,
            _ => throw new ArgumentOutOfRangeException(nameof(distrType))
        };
    }
}
