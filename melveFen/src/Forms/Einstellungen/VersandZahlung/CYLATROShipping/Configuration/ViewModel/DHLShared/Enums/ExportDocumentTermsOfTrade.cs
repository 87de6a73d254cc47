namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

/// <summary>
/// Each member's localized label comes from CYLATROShippingResources through nameof, so renaming a
/// resource key fails the build instead of showing a blank label. None is 0, which makes it the
/// value of default(ExportDocumentTermsOfTrade).
/// </summary>
public enum ExportDocumentTermsOfTrade
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_ExportDocumentTermsOfTrade_None_Text))]
    None = 0,
    /// <summary>
    /// The numbers are explicit, so reordering members does not change any member's integer value.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_ExportDocumentTermsOfTrade_DDP_Text))]
    DDP = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_ExportDocumentTermsOfTrade_DXV_Text))]
    DXV = 2,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_ExportDocumentTermsOfTrade_DDU_Text))]
    DDU = 3,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_ExportDocumentTermsOfTrade_DDX_Text))]
    DDX = 4,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_ExportDocumentTermsOfTrade_DAP_Text))]
    DAP = 5
}
