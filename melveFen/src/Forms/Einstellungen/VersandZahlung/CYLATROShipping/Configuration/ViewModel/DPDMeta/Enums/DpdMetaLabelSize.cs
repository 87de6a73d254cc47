/*
 * Lists the DPDMeta label sizes with localized Display labels, from A4 at 0, which is the default,
 * to A7 at 3.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

/// <summary>
/// DpdLabelSizes has only A4 and A6 and no Display attributes. This type also holds A5 and A7, and
/// A6 is 2 here but 1 there.
/// </summary>
public enum DpdMetaLabelSize
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelSize_A4_Text))]
    A4 = 0,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelSize_A5_Text))]
    A5 = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelSize_A6_Text))]
    A6 = 2,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_LabelSize_A7_Text))]
    A7 = 3,
}
