/*
 * Email notification setting: a switch to use it and the notification text, both bindable through
 * change notification.
 */
#region Using Directives

using System.ComponentModel;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;

public interface IEMailNotificationShippingConfig : INotifyPropertyChanged
{
    bool UseEMailNotification { get; set; }

    string EMailNotificationText { get; set; }
}
