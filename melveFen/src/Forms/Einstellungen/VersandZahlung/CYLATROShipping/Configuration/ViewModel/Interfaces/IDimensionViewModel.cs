/*
 * Validatable, change-notifying view model holding a parcel's height, length and width as
 * decimals.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces
{
	public interface IDimensionViewModel : System.ComponentModel.INotifyPropertyChanged, IValidatableViewModel
	{
		decimal Height { get; set; }
		decimal Length { get; set; }
		decimal Width { get; set; }
	}
}
