/*
 * Change-notifying on/off options for the eco letter: hub confirmation, country confirmation and
 * package elimination.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne
{
	public interface IParcelOneEcoLetterViewModel : System.ComponentModel.INotifyPropertyChanged
	{
		bool HubConfirmation { get; set; }

		bool CountryConfirmation { get; set; }

		bool PackageElimination { get; set; }
	}
}
