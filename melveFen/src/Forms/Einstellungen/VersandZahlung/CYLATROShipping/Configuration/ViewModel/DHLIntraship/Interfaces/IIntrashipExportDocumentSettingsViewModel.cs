using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLIntraship.Interfaces;

/// <summary>
/// Represents the view model for Intraship export document settings.
/// </summary>
public interface IIntrashipExportDocumentSettingsViewModel : IExportDocumentsSettingsViewModel, IValidatableViewModel, INotifyPropertyChanged, IShrinkTaricCode
{
    /// <summary>
    /// Gets or sets the type of export document invoice.
    /// </summary>
    ExportDocumentInvoiceTypes InvoiceType { get; set; }
}
