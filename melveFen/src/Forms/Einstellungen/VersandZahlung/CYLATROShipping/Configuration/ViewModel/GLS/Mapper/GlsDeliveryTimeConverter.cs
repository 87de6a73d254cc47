/*
 * Maps the GLS delivery time between the stored enum and the same-named view-model enum, each
 * member to its namesake in both directions. Only None and the four "before" times are mapped; any
 * other value throws ArgumentOutOfRangeException.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Mapper;

/// <summary>
///     Konvertiert die GLS Lieferzeiten vom Backend zum Frontend
/// </summary>
/// <remarks>
///     Im Backend werden die GLS Lieferzeiten als EnumInt gespeichert, im Frontend als Enum.
///     Diese Klasse dient als Converter.
/// </remarks>
internal class GlsDeliveryTimeConverter
{
    /// <summary>
    /// Called by the GLS view model's constructor, so an unmapped stored value stops the view model
    /// from being built.
    /// </summary>
    internal GlsDeliveryTime Convert(prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime deliveryTime)
    {
        // Matches by member name rather than casting, so the two enums need not share numeric
        // values.
        return deliveryTime switch
        {
            prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime.None => GlsDeliveryTime.None,
            prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime.BeforeEight => GlsDeliveryTime.BeforeEight,
            prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime.BeforeNine => GlsDeliveryTime.BeforeNine,
            prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime.BeforeTen => GlsDeliveryTime.BeforeTen,
            prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime.BeforeTwelve => GlsDeliveryTime.BeforeTwelve,
            _ => throw new ArgumentOutOfRangeException(nameof(deliveryTime), deliveryTime, null)
        };
    }

    /// <summary>
    /// Reverses Convert member for member, so a round trip returns the original value.
    /// </summary>
    internal prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime ConvertBack(GlsDeliveryTime deliveryTime)
    {
        // An unmapped value, e.g. (GlsDeliveryTime)99, throws mid write-back, after earlier model
        // fields were already set.
        return deliveryTime switch
        {
            GlsDeliveryTime.None => prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime.None,
            GlsDeliveryTime.BeforeEight => prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime.BeforeEight,
            GlsDeliveryTime.BeforeNine => prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime.BeforeNine,
            GlsDeliveryTime.BeforeTen => prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime.BeforeTen,
            GlsDeliveryTime.BeforeTwelve => prireTec.classes.Models.Shipping.Enum.GLS.GlsDeliveryTime.BeforeTwelve,
            _ => throw new ArgumentOutOfRangeException(nameof(deliveryTime), deliveryTime, null)
        };
    }
}
