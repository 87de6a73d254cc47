/*
 * Holds a ParcelOne setting that no single product owns: a second reference string, with change
 * notification.
 */
#region Using Directives

using System.ComponentModel;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOneGeneralViewModel : INotifyPropertyChanged
{
    string Reference2 { get; set; }
}
