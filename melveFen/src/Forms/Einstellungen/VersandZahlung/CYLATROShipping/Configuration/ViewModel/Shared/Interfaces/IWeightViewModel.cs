/*
 * Weight settings: a weight and a minimum weight as decimals, plus AutoCalcWeight and FixWeight
 * switches, all validatable.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;

#region Using Directives

using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

#endregion

public interface IWeightViewModel : INotifyPropertyChanged, IValidatableViewModel
{
    decimal Weight { get; set; }
    decimal MinWeight { get; set; }

    bool AutoCalcWeight { get; set; }

    bool FixWeight { get; set; }
}
