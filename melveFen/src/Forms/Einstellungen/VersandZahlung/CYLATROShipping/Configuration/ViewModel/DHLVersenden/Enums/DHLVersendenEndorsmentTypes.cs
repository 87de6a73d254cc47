/*
 * Lists the DHLVersenden endorsement choices, each with a localized Display label. None is 0 and
 * is the type's default value.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum DHLVersendenEndorsmentTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenEndorsmentTypes_None_Text))]
    None = 0,
    /// <summary>
    /// SOZU and ZWZU take 1 and 2. Any other nonzero integer cast to this type gives an unnamed
    /// value with no Display label.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenEndorsmentTypes_SOZU_Text))]
    SOZU = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenEndorsmentTypes_ZWZU_Text))]
    ZWZU = 2
}
