/*
 * Change-notifying on/off options for the eco service: best choice and package elimination.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne
{
	public interface IParcelOneEcoViewModel : System.ComponentModel.INotifyPropertyChanged
	{
		bool BestChoice { get; set; }

		bool PackageElimination { get; set; }
	}
}
