/*
 * Lists the GLS label sizes, each captioned through a resource key.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// A4 is 0, so an unset field of this type reads as A4. A5 is 1 and A6 is 2.
/// </summary>
public enum GlsLabelSizes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GlsLabelSizes_A4_Text")]
    A4 = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GlsLabelSizes_A5_Text")]
    A5 = 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GlsLabelSizes_A6_Text")]
    A6 = 2,
}
