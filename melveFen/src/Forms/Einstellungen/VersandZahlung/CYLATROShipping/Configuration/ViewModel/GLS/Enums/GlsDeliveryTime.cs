/*
 * Lists the GLS delivery time options, each captioned through a resource key.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// None is 0 and is the default for an unset field. The other members are numbered 1 to 4 in the
/// order of the hours in their names, from BeforeEight to BeforeTwelve.
/// </summary>
public enum GlsDeliveryTime
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GLSDeliveryTime_None_Text")]
    None = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GLSDeliveryTime_BeforeEight_Text")]
    BeforeEight = 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GLSDeliveryTime_BeforeNine_Text")]
    BeforeNine = 2,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GLSDeliveryTime_BeforeTen_Text")]
    BeforeTen = 3,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GLSDeliveryTime_BeforeTwelve_Text")]
    BeforeTwelve = 4,
}
