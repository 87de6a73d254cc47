/*
 * Change-notifying on/off options for the plus service: best choice, package elimination,
 * transport insurance and bulky goods.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne
{
	public interface IParcelOnePlusViewModel : System.ComponentModel.INotifyPropertyChanged
	{
		bool BestChoice { get; set; }

		bool PackageElimination { get; set; }

		bool TransportInsurance { get; set; }

		bool BulkyGoods { get; set; }
	}
}
