using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Ebay.ApplicationServices;

namespace melveFen.Classes.Marktplatzverwaltung.Overview
{
    /// <summary>
    /// The models of the marketplace window's eBay lists shown as WPF views.
    /// </summary>
    public class MarktplatzverwaltungEbayOverviewService : IMarktplatzverwaltungEbayOverviewService
    {
        public IMarktplatzverwaltungOverviewModel CreateGeloeschteBestellungenOverviewModel() => new MarktplatzverwaltungOverviewModel("Gelöscht");
    }
}
