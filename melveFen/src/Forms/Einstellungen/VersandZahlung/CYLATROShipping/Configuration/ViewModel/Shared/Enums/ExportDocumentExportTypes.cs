/*
 * Lists the export types an export document can declare. Each member shows a localized label
 * looked up by key in CYLATROShippingResources.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;

/// <summary>
/// Values are explicit from 0 to 5, so Other (0) is both the first member and the default value of
/// an unset field. Reordering the source leaves the numbers unchanged.
/// </summary>
public enum ExportDocumentExportTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ExportDocumentExportTypes_Other_Text")]
    Other = 0,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ExportDocumentExportTypes_Gift_Text")]
    Gift = 1,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ExportDocumentExportTypes_Sample_Text")]
    Sample = 2,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ExportDocumentExportTypes_Documents_Text")]
    Documents = 3,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ExportDocumentExportTypes_GoodsReturn_Text")]
    GoodsReturn = 4,
    
    /// <summary>
    /// The resource key spells this SalesGoods while the member is SaleGoods, so searching the
    /// resources by the member name will not find its label.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ExportDocumentExportTypes_SalesGoods_Text")]
    SaleGoods = 5,
}
