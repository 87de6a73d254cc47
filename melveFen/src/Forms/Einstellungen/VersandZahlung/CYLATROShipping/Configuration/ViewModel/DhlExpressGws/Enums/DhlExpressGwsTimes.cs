/*
 * Lists the delivery time options for DHL Express GWS, each captioned through a resource key.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

public enum DhlExpressGwsTimes
{
    /// <summary>
    /// None is 0, which is the default of any unset field of this type, so such a field reads as
    /// None. The other members are numbered 1 to 4 in the order of the times in their names.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsTimes_None_Text")]
    None = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsTimes_Nine_Text")]
    Nine = 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsTimes_Ten_Text")]
    Ten = 2,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsTimes_TenThirty_Text")]
    TenThirty = 3,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsTimes_Twelve_Text")]
    Twelve = 4,
}
