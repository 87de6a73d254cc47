/*
 * Change-notifying shipping setting that switches e-mail notification on or off and holds its
 * text.
 */
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces
{
	public interface IEMailNotificationShippingConfig : INotifyPropertyChanged
	{
		bool UseEMailNotification { get; set; }

		string EMailNotificationText { get; set; }
	}
}
