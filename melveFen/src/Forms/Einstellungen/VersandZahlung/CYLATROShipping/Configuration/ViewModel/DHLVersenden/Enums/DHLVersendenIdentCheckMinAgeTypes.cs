/*
 * Lists the minimum-age choices for an identity check, each with a localized Display label from
 * CYLATROShippingResources.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum DHLVersendenIdentCheckMinAgeTypes
{
    /// <summary>
    /// A16 holds 0, so default(DHLVersendenIdentCheckMinAgeTypes) is A16 and not None. None comes
    /// last at 2, unlike the other enums here that put None at 0.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenIdentCheckMinAgeTypes_A16_Text))]
    A16 = 0,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenIdentCheckMinAgeTypes_A18_Text))]
    A18 = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenIdentCheckMinAgeTypes_None_Text))]
    None = 2
}
