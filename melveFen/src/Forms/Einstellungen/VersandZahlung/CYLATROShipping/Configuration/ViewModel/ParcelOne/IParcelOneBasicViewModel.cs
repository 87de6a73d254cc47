/*
 * Change-notifying on/off options for a basic parcel: best choice, transport insurance and package
 * elimination.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne
{
	public interface IParcelOneBasicViewModel : System.ComponentModel.INotifyPropertyChanged
	{
		bool BestChoice { get; set; }

		bool TransportInsurance { get; set; }

		bool PackageElimination { get; set; }
	}
}
