/*
 * Change-notifying minimum-age shipping setting with an on switch, an integer age and a validator
 * that returns a string.
 */
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces
{
	public interface IMinimumAgeShippingConfig : INotifyPropertyChanged
	{
		bool UseMinimumAge { get; set; }

		int MinimumAge { get; set; }

		string ValidateMinimumAge();
	}
}
