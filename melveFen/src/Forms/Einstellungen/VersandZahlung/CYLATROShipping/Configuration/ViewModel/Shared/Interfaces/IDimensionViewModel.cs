/*
 * Holds package dimensions as three decimals (height, length, width). Property validation comes
 * through IValidatableViewModel.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;

#region Using Directives

using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

#endregion

public interface IDimensionViewModel : INotifyPropertyChanged, IValidatableViewModel
{
    decimal Height { get; set; }
    decimal Length { get; set; }
    decimal Width { get; set; }
}
