/*
 * Validatable view model for shipment weight: the weight itself, a minimum weight, and flags for
 * automatic calculation and a fixed weight.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces
{
	public interface IWeightViewModel : System.ComponentModel.INotifyPropertyChanged, IValidatableViewModel
	{
		decimal Weight { get; set; }
		decimal MinWeight { get; set; }
		bool AutoCalcWeight { get; set; }
		bool FixWeight { get; set; }
	}
}
