namespace CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Ebay.ApplicationServices
{
    /// <summary>
    /// Creates the models of the marketplace window's eBay lists that are shown as WPF views.
    /// </summary>
    public interface IMarktplatzverwaltungEbayOverviewService
    {
        /// <summary>The deleted eBay orders.</summary>
        IMarktplatzverwaltungOverviewModel CreateGeloeschteBestellungenOverviewModel();
    }
}
