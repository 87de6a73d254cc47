/*
 * Shared export document settings: export type and its description, terms of trade, electronic
 * export notification, and default export language. It also covers shortening article
 * descriptions, grouped position text, and whether to create export documents at all.
 */
#region Using Directives

using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;

/// <summary>
/// The interface also takes IShrinkTaricCode from the prireTec models. TermsOfTrade uses the
/// ExportDocumentTermsOfTrade enum from the DHLShared namespace, so it is shared with that
/// configuration.
/// </summary>
public interface IExportDocumentsSettingsViewModel : IValidatableViewModel, INotifyPropertyChanged, IShrinkTaricCode
{
    ExportDocumentExportTypes ExportType { get; set; }
    string ExportTypeDescription { get; set; }
    ExportDocumentTermsOfTrade TermsOfTrade { get; set; }
    bool WithElectronicExportNotification { get; set; }
    bool UseDefaultExportLanguage { get; set; }
    bool ShrinkArticleDescription { get; set; }
    string GroupedPositionText { get; set; }
    bool CreateExportDocuments { get; set; }
}
