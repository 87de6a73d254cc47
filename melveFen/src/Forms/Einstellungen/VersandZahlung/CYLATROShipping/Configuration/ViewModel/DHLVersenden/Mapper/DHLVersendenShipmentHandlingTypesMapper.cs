/*
 * Maps the shipment handling type between the persisted DHLVersendenShipmentHandlingType and the
 * view-model DHLVersendenShipmentHandlingTypes. The persisted type has the singular name and the
 * view-model type the plural. Both directions cover A through E plus None, one to one by name, so
 * each of these six survives a round trip.
 */
using prireTec.classes.Models.Shipping.Enum.DHLVersenden;
using System;
using Enums = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Mapper;

public static class DHLVersendenShipmentHandlingTypesMapper
{
    /// <summary>
    /// Mapping by name means the numeric values of the two enums need not agree. FromDb(C) returns
    /// the view-model C whatever its underlying number.
    /// </summary>
    public static Enums.DHLVersendenShipmentHandlingTypes FromDb(DHLVersendenShipmentHandlingType dhlVersendenShipmentHandlingType)
    {
        switch (dhlVersendenShipmentHandlingType)
        {
            case DHLVersendenShipmentHandlingType.A:
                return Enums.DHLVersendenShipmentHandlingTypes.A;
            case DHLVersendenShipmentHandlingType.B:
                return Enums.DHLVersendenShipmentHandlingTypes.B;
            case DHLVersendenShipmentHandlingType.C:
                return Enums.DHLVersendenShipmentHandlingTypes.C;
            case DHLVersendenShipmentHandlingType.D:
                return Enums.DHLVersendenShipmentHandlingTypes.D;
            case DHLVersendenShipmentHandlingType.E:
                return Enums.DHLVersendenShipmentHandlingTypes.E;
            case DHLVersendenShipmentHandlingType.None:
                return Enums.DHLVersendenShipmentHandlingTypes.None;

            default:
                // Any value outside A to E and None, such as an undefined integer cast to the
                // enum, throws ArgumentOutOfRangeException.
                throw new ArgumentOutOfRangeException(nameof(dhlVersendenShipmentHandlingType));
        }
    }

    /// <summary>
    /// Inverse of FromDb. A value read with FromDb and passed unchanged to ToDb gives back the
    /// original persisted member.
    /// </summary>
    public static DHLVersendenShipmentHandlingType ToDb(Enums.DHLVersendenShipmentHandlingTypes dhlVersendenShipmentHandlingType)
    {
        switch (dhlVersendenShipmentHandlingType)
        {
            case Enums.DHLVersendenShipmentHandlingTypes.A:
                return DHLVersendenShipmentHandlingType.A;
            case Enums.DHLVersendenShipmentHandlingTypes.B:
                return DHLVersendenShipmentHandlingType.B;
            case Enums.DHLVersendenShipmentHandlingTypes.C:
                return DHLVersendenShipmentHandlingType.C;
            case Enums.DHLVersendenShipmentHandlingTypes.D:
                return DHLVersendenShipmentHandlingType.D;
            case Enums.DHLVersendenShipmentHandlingTypes.E:
                return DHLVersendenShipmentHandlingType.E;
            case Enums.DHLVersendenShipmentHandlingTypes.None:
                return DHLVersendenShipmentHandlingType.None;

            default:
                throw new ArgumentOutOfRangeException(nameof(dhlVersendenShipmentHandlingType));
        }
    }
}
