/*
 * Lists the customs terms for DPDMeta international shipments with localized Display labels. None
 * is 0 and is the default value.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum DpdMetaInternationalCustomTerms
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_CustomTerms_None_Text))]
    None = 0,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_CustomTerms_DAPNotCleared_Text))]
    DAPNotCleared = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_CustomTerms_DDPExcTaxes_Text))]
    DDPExcTaxes = 2,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_CustomTerms_DDPIncTaxes_Text))]
    DDPIncTaxes = 3,
    /// <summary>
    /// Values jump from 3 to 5, so no member holds 4. Casting 4 to this type gives an unnamed value
    /// with no Display label, and Enum.IsDefined returns false for it.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_CustomTerms_EXW_Text))]
    EXW = 5,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_CustomTerms_DAP_Text))]
    DAP = 6,
    /// <summary>
    /// DAPDDP = 7 is the highest value. Each member name matches its _Text key one for one under
    /// the DPDMeta_CustomTerms_ prefix.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_CustomTerms_DAPDDP_Text))]
    DAPDDP = 7
}
