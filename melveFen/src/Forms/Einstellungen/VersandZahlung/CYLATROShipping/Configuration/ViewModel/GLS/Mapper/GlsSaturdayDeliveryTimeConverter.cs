/*
 * Converts GLS Saturday delivery times between the persisted enum and the view model enum. Unlike
 * the static mappers, it is an internal instance class and its methods are named Convert and
 * ConvertBack. None, BeforeTen and BeforeTwelve each map to the member of the same name.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Mapper;

internal class GlsSaturdayDeliveryTimeConverter
{
    internal GlsSaturdayDeliveryTime Convert(prireTec.classes.Models.Shipping.Enum.GLS.GlsSaturdayDeliveryTime deliveryTime)
    {
        switch (deliveryTime)
        {
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsSaturdayDeliveryTime.None:
                return GlsSaturdayDeliveryTime.None;
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsSaturdayDeliveryTime.BeforeTen:
                return GlsSaturdayDeliveryTime.BeforeTen;
            case prireTec.classes.Models.Shipping.Enum.GLS.GlsSaturdayDeliveryTime.BeforeTwelve:
                return GlsSaturdayDeliveryTime.BeforeTwelve;
            default:
                // This overload of ArgumentOutOfRangeException also carries the offending value in
                // its ActualValue property, and passing null for the message leaves the default
                // message in place.
                throw new ArgumentOutOfRangeException(nameof(deliveryTime), deliveryTime, null);
        }
    }

    /// <summary>
    /// ConvertBack is the exact inverse of Convert, so a listed value comes back unchanged after a
    /// round trip.
    /// </summary>
    internal prireTec.classes.Models.Shipping.Enum.GLS.GlsSaturdayDeliveryTime ConvertBack(GlsSaturdayDeliveryTime deliveryTime)
    {
        switch (deliveryTime)
        {
            case GlsSaturdayDeliveryTime.None:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsSaturdayDeliveryTime.None;
            case GlsSaturdayDeliveryTime.BeforeTen:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsSaturdayDeliveryTime.BeforeTen;
            case GlsSaturdayDeliveryTime.BeforeTwelve:
                return prireTec.classes.Models.Shipping.Enum.GLS.GlsSaturdayDeliveryTime.BeforeTwelve;
            default:
                throw new ArgumentOutOfRangeException(nameof(deliveryTime), deliveryTime, null);
        }
    }
}
