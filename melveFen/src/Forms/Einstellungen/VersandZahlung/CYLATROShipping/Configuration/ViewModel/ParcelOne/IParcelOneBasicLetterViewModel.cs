/*
 * Change-notifying on/off options for a basic letter: hub confirmation, certified, best choice,
 * country confirmation and package elimination.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne
{
	public interface IParcelOneBasicLetterViewModel : System.ComponentModel.INotifyPropertyChanged
	{
		bool HubConfirmation { get; set; }

		bool Certified { get; set; }

		bool BestChoice { get; set; }

		bool CountryConfirmation { get; set; }

		bool PackageElimination { get; set; }
	}
}
