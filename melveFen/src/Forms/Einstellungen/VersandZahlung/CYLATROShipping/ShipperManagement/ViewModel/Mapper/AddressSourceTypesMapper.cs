/*
 * Converts one-to-one between the stored AddressSourceType enum and the view-model
 * AddressSourceTypes enum, which share a short name through the alias above, for Company,
 * Warehouse and Custom. Any value outside these three, including an undefined cast integer, throws
 * ArgumentOutOfRangeException.
 */
using System;
using prireTec.classes.Models.Shipping.Enum.Shared;
using AddressSourceTypes = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums.AddressSourceTypes;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Mapper;

public static class AddressSourceTypesMapper
{
    public static AddressSourceTypes FromDb(AddressSourceType addressSourceType)
    {
        return addressSourceType switch
        {
            AddressSourceType.Company => AddressSourceTypes.Company,
            AddressSourceType.Warehouse => AddressSourceTypes.Warehouse,
            AddressSourceType.Custom => AddressSourceTypes.Custom,
            _ => throw new ArgumentOutOfRangeException(nameof(addressSourceType))
        };
    }

    public static AddressSourceType ToDb(AddressSourceTypes addressSourceType)
    {
        // This switch mirrors FromDb, so converting a value there and back returns the same member
        // for each of the three handled cases.
        return addressSourceType switch
        {
            AddressSourceTypes.Company => AddressSourceType.Company,
            AddressSourceTypes.Warehouse => AddressSourceType.Warehouse,
            AddressSourceTypes.Custom => AddressSourceType.Custom,
            _ => throw new ArgumentOutOfRangeException(nameof(addressSourceType))
        };
    }
}
