/*
 * Lists the minimum-age levels for the DHL GKV API 4 ident check, each captioned through a
 * resource key.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// The numbers are positions, not ages: (int)A18 is 2, not 18. None is 0 and is the default for an
/// unset field.
/// </summary>
public enum IdentCheckMinAge
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_IdentCheckMinAge_None_Text")]
    None = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_IdentCheckMinAge_A16_Text")]
    A16 = 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_IdentCheckMinAge_A18_Text")]
    A18 = 2,
}
