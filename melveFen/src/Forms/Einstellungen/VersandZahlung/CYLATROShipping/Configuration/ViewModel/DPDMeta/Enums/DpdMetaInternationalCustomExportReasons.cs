/*
 * Lists the customs export reasons for DPDMeta international shipments, each with a localized
 * Display label. Sale is 0 and is the default value.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum DpdMetaInternationalCustomExportReasons
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_CustomExportReason_Sale_Text))]
    Sale = 0,
    /// <summary>
    /// Keys follow ShippingConfiguration_DPDMeta_CustomExportReason_&lt;member&gt;_Text, where
    /// Reason is singular though the type name is plural.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_CustomExportReason_Replace_Text))]
    Replace = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_CustomExportReason_Gift_Text))]
    Gift = 2
}
