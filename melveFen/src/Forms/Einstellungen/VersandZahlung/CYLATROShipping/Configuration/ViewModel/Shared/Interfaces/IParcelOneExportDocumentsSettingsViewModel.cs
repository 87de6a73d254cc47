/*
 * ParcelOne export documents. They combine the shared export settings and the combined-position
 * settings, then add custom reference, comments, and certificate, licence and invoice number
 * strings.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;

public interface IParcelOneExportDocumentsSettingsViewModel : IExportDocumentsSettingsViewModel, IExportDocumentsPositionCombinedViewModel
{
    string CustomReference { get; set; }

    string Comments { get; set; }

    string CertificateNumber { get; set; }

    string LicenceNumber { get; set; }

    string InvoiceNumber { get; set; }
}
