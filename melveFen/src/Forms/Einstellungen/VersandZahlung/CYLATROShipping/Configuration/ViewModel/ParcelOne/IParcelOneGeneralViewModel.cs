/*
 * Change-notifying general setting that holds a single string, Reference2.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne
{
	public interface IParcelOneGeneralViewModel : System.ComponentModel.INotifyPropertyChanged
	{
		string Reference2 { get; set; }
	}
}
