/*
 * Lists the GLS Saturday delivery time options, each captioned through a resource key.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// None is 0 and is the default for an unset field. BeforeTen is 1 and BeforeTwelve is 2.
/// </summary>
public enum GlsSaturdayDeliveryTime
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GLSSaturdayDeliveryTime_None_Text")]
    None = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GLSSaturdayDeliveryTime_BeforeTen_Text")]
    BeforeTen = 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GLSSaturdayDeliveryTime_BeforeTwelve_Text")]
    BeforeTwelve = 2,
}
