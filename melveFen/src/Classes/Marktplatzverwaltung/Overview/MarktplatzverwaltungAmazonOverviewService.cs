/*
 * Hands out the models for the marketplace window's Amazon lists. Each call creates a fresh
 * MarktplatzverwaltungOverviewModel whose ViewModel is the list's caption, so no state is shared
 * between calls.
 */
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.ApplicationServices;

namespace melveFen.Classes.Marktplatzverwaltung.Overview
{
    /// <summary>
    /// The models of the marketplace window's Amazon lists shown as WPF views.
    /// </summary>
    public class MarktplatzverwaltungAmazonOverviewService : IMarktplatzverwaltungAmazonOverviewService
    {
        public IMarktplatzverwaltungAmazonListerOverviewModel CreateListerOverviewModel() => new MarktplatzverwaltungOverviewModel("Lister");

        public IMarktplatzverwaltungAmazonReturnOverviewModel CreateReturnOverviewModel() => new MarktplatzverwaltungOverviewModel("Retouren");

        /// <summary>
        /// Typed as the general overview model, which the same class also satisfies.
        /// </summary>
        public IMarktplatzverwaltungOverviewModel CreateStornoAnfrageOverviewModel() => new MarktplatzverwaltungOverviewModel("Stornoanfragen");
    }
}
