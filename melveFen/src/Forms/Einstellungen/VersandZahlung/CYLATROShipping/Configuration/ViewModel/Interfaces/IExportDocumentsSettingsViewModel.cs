/*
 * Validatable, change-notifying view model for export document settings. It covers export and
 * invoice type, a free export type description, terms of trade and electronic export notification.
 * It also holds language and description-shortening options, whether to create the documents at
 * all, and grouping of positions under a shared text.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

using prireTec.classes.Models.Shipping.Enum.ExportDocuments;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces
{
	public interface IExportDocumentsSettingsViewModel : IValidatableViewModel, System.ComponentModel.INotifyPropertyChanged
	{
		ExportDocumentExportTypes ExportType { get; set; }
		prireTec.classes.Models.Shipping.Enum.ExportDocumentInvoiceTypes InvoiceType { get; set; }

		string ExportTypeDescription { get; set; }
		ExportDocumentTermsOfTrade TermsOfTrade { get; set; }
		bool WithElectronicExportNotification { get; set; }

		bool UseDefaultExportLanguage { get; set; }
		bool ShrinkArticleDescription { get; set; }

		bool GroupExportPositions { get; set; }
		string GroupedPositionText { get; set; }

		bool CreateExportDocuments { get; set; }
	}
}
