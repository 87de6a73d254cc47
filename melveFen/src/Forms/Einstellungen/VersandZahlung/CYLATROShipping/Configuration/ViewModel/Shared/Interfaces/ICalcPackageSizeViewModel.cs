/*
 * Holds the calculated package size as a decimal, with change notification and property validation
 * through IValidatableViewModel.
 */
#region Using Directives

using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;

public interface ICalcPackageSizeViewModel: INotifyPropertyChanged, IValidatableViewModel
{
    decimal CalcPackageSize { get; set; }
}
