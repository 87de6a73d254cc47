/*
 * Hands out the models for the marketplace window's lists of further sales channels. Each method
 * builds a new MarktplatzverwaltungOverviewModel from a fixed caption, and nothing is cached, so
 * two calls give two separate models.
 */
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Scx.ApplicationServices;

namespace melveFen.Classes.Marktplatzverwaltung.Overview
{
    /// <summary>
    /// The models of the marketplace window's lists of the further sales channels shown as WPF views.
    /// </summary>
    public class MarktplatzverwaltungScxOverviewService : IMarktplatzverwaltungScxOverviewService
    {
        /// <summary>
        /// The caption becomes the model's ViewModel, so changing a string here changes that value
        /// and not the kind of model returned.
        /// </summary>
        public IMarktplatzverwaltungScxOverviewModel CreateExternalDocumentOverviewModel() => new MarktplatzverwaltungOverviewModel("Externe Belege");

        public IMarktplatzverwaltungScxOverviewModel CreateBestellungenOverviewModel() => new MarktplatzverwaltungOverviewModel("Bestellungen");

        /// <summary>
        /// The five "Zu aktualisierende" lists, for payments, returns, shipping data, cancellations
        /// and cancellation requests, differ only by caption.
        /// </summary>
        public IMarktplatzverwaltungScxOverviewModel CreateZuAktualisierendeZahlungenOverviewModel() => new MarktplatzverwaltungOverviewModel("Zu aktualisierende Zahlungen");

        public IMarktplatzverwaltungScxOverviewModel CreateZuAktualisierendeRetourenOverviewModel() => new MarktplatzverwaltungOverviewModel("Zu aktualisierende Retouren");

        public IMarktplatzverwaltungScxOverviewModel CreateZuAktualisierendeVersanddatenOverviewModel() => new MarktplatzverwaltungOverviewModel("Zu aktualisierende Versanddaten");

        public IMarktplatzverwaltungScxOverviewModel CreateZuAktualisierendeStornosOverviewModel() => new MarktplatzverwaltungOverviewModel("Zu aktualisierende Stornos");

        public IMarktplatzverwaltungScxOverviewModel CreateZuAktualisierendeStornoanfragenOverviewModel() => new MarktplatzverwaltungOverviewModel("Zu aktualisierende Stornoanfragen");

        /// <summary>
        /// The three document upload lists, for the invoice correction, the invoice PDF and the
        /// correction PDF, likewise share the model class and differ only by caption.
        /// </summary>
        public IMarktplatzverwaltungScxOverviewModel CreateBeleguploadRechnungskorrekturOverviewModel() => new MarktplatzverwaltungOverviewModel("Rechnungskorrektur");

        public IMarktplatzverwaltungScxOverviewModel CreateBeleguploadRechnungPdfOverviewModel() => new MarktplatzverwaltungOverviewModel("Rechnung (PDF)");

        public IMarktplatzverwaltungScxOverviewModel CreateBeleguploadRechnungskorrekturPdfOverviewModel() => new MarktplatzverwaltungOverviewModel("Rechnungskorrektur (PDF)");
    }
}
