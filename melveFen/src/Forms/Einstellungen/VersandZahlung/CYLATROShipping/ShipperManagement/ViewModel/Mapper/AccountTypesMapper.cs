/*
 * Converts one-to-one between the stored AccountType enum and the view-model AccountTypes enum for
 * Create, Return and Tracking. Any other value throws ArgumentOutOfRangeException in both
 * directions.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using static prireTec.classes.solsaTec.cylatroShipperaccountBase;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Mapper;

public static class AccountTypesMapper
{
    public static AccountTypes FromDb(AccountType accountType)
    {
        return accountType switch
        {
            AccountType.Create => AccountTypes.Create,
            AccountType.Return => AccountTypes.Return,
            AccountType.Tracking => AccountTypes.Tracking,
            _ => throw new ArgumentOutOfRangeException(nameof(accountType)),
        };
    }

    public static AccountType ToDb(AccountTypes accountType)
    {
        // Because each direction lists its members explicitly, a new member added to either enum
        // must be added to both switches, or the conversion will throw.
        return accountType switch
        {
            AccountTypes.Create => AccountType.Create,
            AccountTypes.Return => AccountType.Return,
            AccountTypes.Tracking => AccountType.Tracking,
            _ => throw new ArgumentOutOfRangeException(nameof(accountType)),
        };
    }
}
