#region Using Directives

using System.Windows;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// Diese Schnittstelle dient zur Kapselung des MessageBox-Dialogs.
/// </summary>
public interface IMessageProvider
{
    /// <summary>
    /// Wrapping the WPF MessageBox lets view models raise dialogs behind an interface that can be
    /// replaced.
    /// </summary>
    void Show(string message,
        string caption,
        MessageBoxButton ok,
        MessageBoxImage error);
}
