using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;

/// <summary>
/// Represents the types of invoices for export documents in the DHL shipping configuration.
/// </summary>
public enum ExportDocumentInvoiceTypes
{
    /// <summary>
    /// Represents a pro forma invoice.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ExportDocumentInvoiceTypes_Proforma_Text")]
    Proforma = 0,

    /// <summary>
    /// Represents a commercial invoice.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ExportDocumentInvoiceTypes_Commercial_Text")]
    Commercial = 1,
}
