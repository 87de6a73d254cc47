/*
 * Converts the Warenpost additional-service choice, None, Tracked or Signed, between the
 * view-model enum and the persisted enum, matching members by name in both directions.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;
using DbWarenpostAdditionalServices = prireTec.classes.Models.Shipping.Enum.InternetmarkeV2.WarenpostAdditionalServices;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Mapper;

public static class WarenpostAdditionalServicesMapper
{
    public static WarenpostAdditionalServices FromDb(DbWarenpostAdditionalServices warenpostAdditionalService)
    {
        // None is an ordinary member here with its own arm. Only values outside the three listed
        // throw ArgumentOutOfRangeException, whereas the label type mapper falls back to None.
        return warenpostAdditionalService switch
        {
            DbWarenpostAdditionalServices.None => WarenpostAdditionalServices.None,
            DbWarenpostAdditionalServices.Tracked => WarenpostAdditionalServices.Tracked,
            DbWarenpostAdditionalServices.Signed => WarenpostAdditionalServices.Signed,
            _ => throw new ArgumentOutOfRangeException(nameof(warenpostAdditionalService))
        };
    }

    public static DbWarenpostAdditionalServices ToDb(WarenpostAdditionalServices warenpostAdditionalService)
    {
        // Mirrors FromDb, so each of the three members comes back unchanged after a round trip.
        return warenpostAdditionalService switch
        {
            WarenpostAdditionalServices.None => DbWarenpostAdditionalServices.None,
            WarenpostAdditionalServices.Tracked => DbWarenpostAdditionalServices.Tracked,
            WarenpostAdditionalServices.Signed => DbWarenpostAdditionalServices.Signed,
            _ => throw new ArgumentOutOfRangeException(nameof(warenpostAdditionalService))
        };
    }
}
