/*
 * Lists the PostAt products, each with a localized label from CYLATROShippingResources. Each value
 * is built by OR-ing single-bit shifts, so it equals the sum of those powers of two. All seventeen
 * resulting values are distinct, and none is zero.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Enums;

/// <summary>
/// There is no Flags attribute, and OR-ing two members does not give a meaningful combination. For
/// example, Kleinpaket (12) | PaketOesterreich (10) yields 14, which is the value of Premiumlight.
/// </summary>
public enum PostAtProductTypes
{
    /// <summary>
    /// 16 + 8 + 4 = 28. The next two members are Premiumlight at 8 + 4 + 2 = 14 and PremiumSelect
    /// at 30.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_Retourpaket_Text")]
    Retourpaket = 1 << 4 | 1 << 3 | 1 << 2,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_Premiumlight_Text")]
    Premiumlight = 1 << 3 | 1 << 2 | 1 << 1,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_PremiumSelect_Text")]
    PremiumSelect = 1 << 4 | 1 << 3 | 1 << 2 | 1 << 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_Kleinpaket_Text")]
    Kleinpaket = 1 << 3 | 1 << 2,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_SameDay_Text")]
    SameDay = 1 << 6,

    /// <summary>
    /// 64 + 1 = 65, one more than SameDay (64).
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_NextDay_Text")]
    NextDay = 1 << 6 | 1 << 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_PaketOesterreich_Text")]
    PaketOesterreich = 1 << 3 | 1 << 1,

    /// <summary>
    /// 32 + 8 + 1 = 41. The members after it are PaketPremiumInternational at 45,
    /// CombiFreightOesterreich at 47, CombiFreightInternational at 49 and
    /// PaketPremiumOesterreichB2B at 31.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_PaketInternational_Text")]
    PaketInternational = 1 << 5 | 1 << 3 | 1 << 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_PaketPremiumInternational_Text")]
    PaketPremiumInternational = 1 << 5 | 1 << 3 | 1 << 2 | 1 << 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_CombiFreightOesterreich_Text")]
    CombiFreightOesterreich = 1 << 5 | 1 << 3 | 1 << 2 | 1 << 1 | 1 << 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_CombiFreightInternational_Text")]
    CombiFreightInternational = 1 << 5 | 1 << 4 | 1 << 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_PaketPremiumOesterreichB2B_Text")]
    PaketPremiumOesterreichB2B = 1 << 4 | 1 << 3 | 1 << 2 | 1 << 1 | 1 << 0,

    /// <summary>
    /// This is the smallest value, 1. A new member must not repeat any existing sum; for example, 1
    /// &lt;&lt; 3 | 1 &lt;&lt; 1 is already taken by PaketOesterreich (10).
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_PostExpressOesterreich_Text")]
    PostExpressOesterreich = 1 << 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_PostExpressInternational_Text")]
    PostExpressInternational = 1 << 5 | 1 << 3 | 1 << 2 | 1 << 1,

    /// <summary>
    /// 64 + 8 + 4 + 2 = 78, the largest value here. The last two members are
    /// PaketPlusInternationalOutbound at 70 and PaketLightInternationalNonBoxableOutbound at 69.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_PaeckchenMmitSendungsverfolgung_Text")]
    PaeckchenMmitSendungsverfolgung = 1 << 6 | 1 << 3 | 1 << 2 | 1 << 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_PaketPlusInternationalOutbound_Text")]
    PaketPlusInternationalOutbound = 1 << 6 | 1 << 2 | 1 << 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtProductTypes_PaketLightInternationalNonBoxableOutbound_Text")]
    PaketLightInternationalNonBoxableOutbound = 1 << 6 | 1 << 2 | 1 << 0,
}
