/*
 * Lists the payment terms for DHL Express GWS that a settings screen can offer. Each member has a
 * Display attribute whose Name is a key into CYLATROShippingResources, not caption text, so
 * DisplayAttribute.GetName() reads the localized caption from that resource class at run time.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// No member has an explicit value, so each one is numbered by its position from 0: CFR is 0, DDP
/// is 5, DAP is 7 and FOB is 13. Inserting, removing or reordering a member shifts every later
/// number and changes what any stored number means.
/// </summary>
public enum DhlExpressGwsPaymentInfo
{
    /// <summary>
    /// Renaming this key without also renaming the resource entry leaves GetName() with no matching
    /// resource property.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_CFR_Text")]
    CFR,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_CIF_Text")]
    CIF,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_CIP_Text")]
    CIP,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_CPT_Text")]
    CPT,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_DAF_Text")]
    DAF,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_DDP_Text")]
    DDP,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_DDU_Text")]
    DDU,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_DAP_Text")]
    DAP,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_DEQ_Text")]
    DEQ,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_DES_Text")]
    DES,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_EXW_Text")]
    EXW,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_FAS_Text")]
    FAS,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_FCA_Text")]
    FCA,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsPaymentInfo_FOB_Text")]
    FOB,
}
