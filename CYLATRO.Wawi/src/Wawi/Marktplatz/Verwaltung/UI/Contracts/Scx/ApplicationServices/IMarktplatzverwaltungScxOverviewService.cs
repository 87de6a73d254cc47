/*
 * Each method returns one list of the further sales channels typed as
 * IMarktplatzverwaltungScxOverviewModel, so a caller can show its ViewModel and reload it with
 * RefreshListViewAsync without knowing which list it has.
 */
namespace CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Scx.ApplicationServices
{
    /// <summary>
    /// Creates the models of the marketplace window's lists of the further sales channels that are shown as WPF views.
    /// </summary>
    public interface IMarktplatzverwaltungScxOverviewService
    {
        IMarktplatzverwaltungScxOverviewModel CreateExternalDocumentOverviewModel();

        IMarktplatzverwaltungScxOverviewModel CreateBestellungenOverviewModel();

        /// <summary>
        /// This and the four following methods return the lists of updates still to send: payments,
        /// returns, shipping data, cancellations and cancellation requests.
        /// </summary>
        IMarktplatzverwaltungScxOverviewModel CreateZuAktualisierendeZahlungenOverviewModel();

        IMarktplatzverwaltungScxOverviewModel CreateZuAktualisierendeRetourenOverviewModel();

        IMarktplatzverwaltungScxOverviewModel CreateZuAktualisierendeVersanddatenOverviewModel();

        IMarktplatzverwaltungScxOverviewModel CreateZuAktualisierendeStornosOverviewModel();

        IMarktplatzverwaltungScxOverviewModel CreateZuAktualisierendeStornoanfragenOverviewModel();

        /// <summary>
        /// This and the last two methods return the document upload lists.
        /// </summary>
        IMarktplatzverwaltungScxOverviewModel CreateBeleguploadRechnungskorrekturOverviewModel();

        IMarktplatzverwaltungScxOverviewModel CreateBeleguploadRechnungPdfOverviewModel();

        IMarktplatzverwaltungScxOverviewModel CreateBeleguploadRechnungskorrekturPdfOverviewModel();
    }
}
