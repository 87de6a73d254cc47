/*
 * Source of a shipping message, numbered in steps of ten, with display names set through
 * CYLATRODisplayName. Unknown is 0, so a default value of this type reads as Unknown.
 */
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.MVCModels.Versand;

public enum ShippingMessageSource
{
    [CYLATRODisplayName("Unbekannt")]
    Unknown = 00,

    [CYLATRODisplayName("CYLATRO-Wawi")]
    QuadeDor = 10,

    [CYLATRODisplayName("CYLATRO-ShippingLabels 1.0")]
    CYLATROShipping = 20,

    [CYLATRODisplayName("Versanddienstleister")]
    Provider = 30,

    [CYLATRODisplayName("Shipping 2.0")]
    CYLATROShippingCloud = 40,
}
