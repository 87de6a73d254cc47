/*
 * Minimum age setting: a switch, the age as an int, and a validation method for the age.
 */
#region Using Directives

using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;

public interface IMinimumAgeShippingConfig : INotifyPropertyChanged
{
    bool UseMinimumAge { get; set; }
    /// <summary>
    /// This interface does not extend IValidatableViewModel, so the age check is exposed through
    /// its own method returning a string.
    /// </summary>
    string ValidateMinimumAge();
    int MinimumAge { get; set; }
}
