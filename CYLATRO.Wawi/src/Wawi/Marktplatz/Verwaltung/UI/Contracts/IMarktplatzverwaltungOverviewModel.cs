using System.Threading.Tasks;

namespace CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts
{
    /// <summary>
    /// A list of the marketplace window that is shown as a WPF view: the window's list control shows its
    /// <see cref="ViewModel"/>, and the window reloads it when the list's node is chosen.
    /// </summary>
    public interface IMarktplatzverwaltungOverviewModel
    {
        /// <summary>The view model the list control shows.</summary>
        object ViewModel { get; }

        /// <summary>Loads the list again.</summary>
        Task RefreshListViewAsync();
    }
}
