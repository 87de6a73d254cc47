/*
 * Extends the export document settings with free-text fields for custom reference, comments,
 * certificate, licence and invoice numbers. The other two base interfaces already come through
 * IExportDocumentsSettingsViewModel.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces
{
	public interface IParcelOneExportDocumentsSettingsViewModel : IExportDocumentsSettingsViewModel, IValidatableViewModel, System.ComponentModel.INotifyPropertyChanged
	{
		string CustomReference { get; set; }
		string Comments { get; set; }
		string CertificateNumber { get; set; }
		string LicenceNumber { get; set; }
		string InvoiceNumber { get; set; }
	}
}
