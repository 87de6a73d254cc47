// Stand-in: the model of a marketplace window's list shown as a WPF view; the WPF views and the view models they show are in no file.
using System.Threading.Tasks;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.ApplicationServices;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.Enums;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Scx.ApplicationServices;

namespace melveFen.Classes.Marktplatzverwaltung.Overview
{
    /// <summary>
    /// A list of the marketplace window whose WPF view is in no file: its list control shows the list's name.
    /// </summary>
    internal sealed class MarktplatzverwaltungOverviewModel : IMarktplatzverwaltungAmazonListerOverviewModel, IMarktplatzverwaltungAmazonReturnOverviewModel, IMarktplatzverwaltungScxOverviewModel
    {
        public MarktplatzverwaltungOverviewModel(string name)
        {
            // Stand-in: the list's view model is in no file; its name stands in its place.
            ViewModel = name;
        }

        public object ViewModel { get; }

        // Stand-in: no view model to reload.
        public Task RefreshListViewAsync() => Task.CompletedTask;

        // Stand-in: no listings view whose rows the mode would choose.
        public void SetFilterMode(AmazonListerOverviewFilterMode filterMode)
        {
        }
    }
}
