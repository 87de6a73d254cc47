/*
 * Converts the Warenpost pickup type between the settings view-model enum and the stored
 * Internetmarke enum in both directions, matching CustomerDropOff and RegularPickup by name. There
 * is no None member, so any value outside these two throws ArgumentOutOfRangeException in either
 * direction.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;
using DbInternetmarkeModels = prireTec.classes.Models.Shipping.Enum.Internetmarke;


namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Mapper
{
    public static class WarenpostPickupTypesMapper
    {
        public static WarenpostPickupTypes FromDb(DbInternetmarkeModels.WarenpostPickupTypes warenpostPickupType)
        {
            switch (warenpostPickupType)
            {
                case DbInternetmarkeModels.WarenpostPickupTypes.CustomerDropOff:
                    return WarenpostPickupTypes.CustomerDropOff;

                case DbInternetmarkeModels.WarenpostPickupTypes.RegularPickup:
                    return WarenpostPickupTypes.RegularPickup;

                // A new stored pickup type needs a case here and in ToDb; otherwise reading it
                // throws instead of falling back to a default.
                default:
                    throw new ArgumentOutOfRangeException(nameof(warenpostPickupType));
            }
        }

        public static DbInternetmarkeModels.WarenpostPickupTypes ToDb(WarenpostPickupTypes warenpostPickupType)
        {
            switch (warenpostPickupType)
            {
                case WarenpostPickupTypes.CustomerDropOff:
                    return DbInternetmarkeModels.WarenpostPickupTypes.CustomerDropOff;

                case WarenpostPickupTypes.RegularPickup:
                    return DbInternetmarkeModels.WarenpostPickupTypes.RegularPickup;

                default:
                    throw new ArgumentOutOfRangeException(nameof(warenpostPickupType));
            }
        }
    }
}
