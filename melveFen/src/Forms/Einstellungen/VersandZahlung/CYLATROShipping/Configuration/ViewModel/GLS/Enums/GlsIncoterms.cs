/*
 * Lists the GLS incoterm choices, each with a Display attribute whose resource key supplies its
 * caption.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// The values step by 10 from DDP to DDP_LOW_VALUE, but the last member is 18. Enum.GetValues sorts
/// by numeric value, so it returns DDP_VAT_Registration_Scheme between DDP (10) and DAP (20), not
/// at the end.
/// </summary>
public enum GlsIncoterms
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GlsIncoterms_None_Text")]
    None = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GlsIncoterms_DDP_Text")]
    DDP = 10,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GlsIncoterms_DAP_Text")]
    DAP = 20,

    /// <summary>
    /// The member name and the resource key differ here (DDP_VAT_UNPAID and DDU_VAT_UNPAID); the
    /// key alone selects the caption.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GlsIncoterms_DDU_VAT_UNPAID_Text")]
    DDP_VAT_UNPAID = 30,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GlsIncoterms_DAP_CLEARED_Text")]
    DAP_CLEARED = 40,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GlsIncoterms_DDP_LOW_VALUE_Text")]
    DDP_LOW_VALUE = 50,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_GlsIncoterms_DDP_VAT_Registration_Scheme_Text")]
    DDP_VAT_Registration_Scheme = 18,
}
