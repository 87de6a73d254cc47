/*
 * Settings for printing export document positions combined. It has a switch, the combined text,
 * and position and origin-country strings. It also holds a TARIC code, and each property can be
 * validated.
 */
#region Using Directives

using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;

public interface IExportDocumentsPositionCombinedViewModel : INotifyPropertyChanged, IValidatableViewModel
{
    bool UseExportDocumentsPositionCombinedControl { get; set; }
    string ExportDocumentPositionCombinedText { get; set; }
    string ExportDocumentPositionAt { get; set; }
    string ExportDocumentOrigionCountry { get; set; }

    string ExportDoumentCombinedPositionTaricCode { get; set; }
}
