/*
 * Converts courier delivery time frames between two parallel enums. FromDb maps the singular-named
 * type to the plural-named one, and ToDb maps it back. Both switches pair the same three cases, so
 * a listed value passed through one method and then the other comes back unchanged.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums;
using prireTec.classes.Models.Shipping.Enum.DHLVersenden;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Mapper;

public static class DHLVersendenCourierDeliveryTimeFrameTypesMapper
{
    /// <summary>
    /// Maps by explicit case rather than by casting the numeric value, so the pairing holds
    /// whatever numbers the two enums use; for example From1900To2100 becomes Item19002100.
    /// </summary>
    public static DHLVersendenCourierDeliveryTimeFrameTypes FromDb(
        DHLVersendenCourierDeliveryTimeFrameType dhlVersendenCourierDeliveryTimeFrameType
    )
    {
        return dhlVersendenCourierDeliveryTimeFrameType switch
        {
            DHLVersendenCourierDeliveryTimeFrameType.None => DHLVersendenCourierDeliveryTimeFrameTypes.None,
            DHLVersendenCourierDeliveryTimeFrameType.From1800To2000 => DHLVersendenCourierDeliveryTimeFrameTypes
                .Item18002000,
            DHLVersendenCourierDeliveryTimeFrameType.From1900To2100 => DHLVersendenCourierDeliveryTimeFrameTypes
                .Item19002100,
            _ => throw new ArgumentOutOfRangeException(nameof(dhlVersendenCourierDeliveryTimeFrameType)),
        };
    }

    /// <summary>
    /// Any value other than None and the two time frames, such as an integer cast to the enum,
    /// throws ArgumentOutOfRangeException naming the parameter instead of falling back to None.
    /// </summary>
    public static DHLVersendenCourierDeliveryTimeFrameType ToDb(
        DHLVersendenCourierDeliveryTimeFrameTypes dhlVersendenCourierDeliveryTimeFrameType
    )
    {
        return dhlVersendenCourierDeliveryTimeFrameType switch
        {
            DHLVersendenCourierDeliveryTimeFrameTypes.None => DHLVersendenCourierDeliveryTimeFrameType.None,
            DHLVersendenCourierDeliveryTimeFrameTypes.Item18002000 => DHLVersendenCourierDeliveryTimeFrameType
                .From1800To2000,
            DHLVersendenCourierDeliveryTimeFrameTypes.Item19002100 => DHLVersendenCourierDeliveryTimeFrameType
                .From1900To2100,
            _ => throw new ArgumentOutOfRangeException(nameof(dhlVersendenCourierDeliveryTimeFrameType)),
        };
    }
}
