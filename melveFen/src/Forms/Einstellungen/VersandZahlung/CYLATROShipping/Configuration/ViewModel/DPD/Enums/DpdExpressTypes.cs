/*
 * Lists the DPD express choices with localized Display labels. None is 0 and is the default, then
 * the time-named members and Saturday take 1 to 5 in declaration order.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum DpdExpressTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DpdExpressTypes_None_Text))]
    None = 0,
    /// <summary>
    /// Member names spell times as words, such as EightThirty and Twelve. Each member keeps an
    /// explicit value, so inserting a new member between them does not shift the existing numbers.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DpdExpressTypes_EightThirty_Text))]
    EightThirty = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DpdExpressTypes_Ten_Text))]
    Ten = 2,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DpdExpressTypes_Twelve_Text))]
    Twelve = 3,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DpdExpressTypes_Eighteen_Text))]
    Eighteen = 4,
    /// <summary>
    /// Saturday = 5 is the highest value. It has no trailing comma, so adding a member means
    /// editing this line too.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DpdExpressTypes_Saturday_Text))]
    Saturday = 5
}
