/*
 * PostAt export document settings. They extend the shared export settings with a
 * PostAtCustomsOptions choice and four document counts (invoices, certificates of origin, export
 * licences, waybills). They also add free-text delivery instructions.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Interfaces;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;

public interface IPostAtExportDocumentSettingsViewModel : IExportDocumentsSettingsViewModel
{
    PostAtCustomsOptions CustomsOptions { get; set; }
    
    int AmountOfInvoices { get; set; }

    int AmountOfCertificatesOfOrigin { get; set; }

    int AmountOfExportLicenses { get; set; }

    int AmountOfWaybills { get; set; }

    string DeliveryInstructions { get; set; }
}
