using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.UniqueSessionManager;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Umsatzdetails;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.DbaLayer.Zahlungsabgleich.Repository;
using prireTec.classes.solsaTec.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich
{
    /// <summary>
    /// Der Dialog zu einem Umsatz (<see cref="UmsatzdetailsForm"/>): der Umsatz, die Rechnungen und Aufträge, denen er
    /// zugewiesen ist, das Löschen dieser Zuweisungen und die Rückbuchungen. Schreibgeschützt, wenn ein anderer Benutzer
    /// den Umsatz bearbeitet.
    /// </summary>
    internal sealed class UmsatzuebersichtDetailsController
    {
        private readonly Umsatz _umsatz;
        private readonly IZahlungFactory _zahlungFactory;
        private readonly bool _bearbeitbar;

        private UmsatzuebersichtDetailsController(Umsatz umsatz, IZahlungFactory zahlungFactory, bool bearbeitbar)
        {
            _umsatz = umsatz;
            _zahlungFactory = zahlungFactory;
            _bearbeitbar = bearbeitbar;
        }

        /// <summary>
        /// Der Dialog zum Bearbeiten des Umsatzes; <paramref name="zahlungFactory"/> legt die Zahlungen an, die "Zuweisen…"
        /// einer gesuchten Rechnung oder einem gesuchten Auftrag zuweist.
        /// </summary>
        public static UmsatzuebersichtDetailsController CreateReadWrite(Umsatz umsatz, IZahlungFactory zahlungFactory)
        {
            return new UmsatzuebersichtDetailsController(umsatz, zahlungFactory, bearbeitbar: true);
        }

        /// <summary>Der Dialog, der den Umsatz nur zeigt.</summary>
        public static UmsatzuebersichtDetailsController CreateReadOnly(Umsatz umsatz, IZahlungFactory zahlungFactory)
        {
            return new UmsatzuebersichtDetailsController(umsatz, zahlungFactory, bearbeitbar: false);
        }

        /// <summary>Öffnet den Umsatz mit dem Schlüssel, schreibgeschützt, wenn ein anderer Benutzer ihn bearbeitet.</summary>
        public static void Run(int kZahlungsabgleichUmsatz)
        {
            var umsatz = new UmsatzRepository().FindById(kZahlungsabgleichUmsatz);
            if (umsatz is null)
                return;

            using (var manager = new UniqueUmsatzuebersichtDetailsSessionManager(kZahlungsabgleichUmsatz))
            {
                var zahlungFactory = new ZahlungFactory(new KontoRepository());
                var controller = manager.StartSession()
                    ? CreateReadWrite(umsatz, zahlungFactory)
                    : CreateReadOnly(umsatz, zahlungFactory);
                controller.Execute(false);
            }
        }

        /// <summary>
        /// Zeigt den Dialog; mit <paramref name="multi"/> als einen von mehreren Umsätzen ("Speichern und weiter",
        /// "Weiter"). Speichern (OK) schreibt die Zuweisungen, wenn der Umsatz bearbeitbar ist.
        /// </summary>
        public System.Windows.Forms.DialogResult Execute(bool multi)
        {
            var dataSource = new UmsatzdetailsDataSource(_umsatz);
            using (var form = new UmsatzdetailsForm(multi))
            {
                form.DataSource = dataSource;
                form.Title = _umsatz.ZahlungsabgleichKontoName;
                form.IsEditable = _bearbeitbar;

                form.AssignAction.Run += (sender, e) => Zuweisen(dataSource, form);
                form.DeleteAction.Run += (sender, e) =>
                {
                    foreach (var item in e.Element.ToList())
                    {
                        dataSource.Zuordnungen.Remove(item);
                    }
                };
                form.RechnungBearbeitenAction.Run += (sender, e) => RechnungActionService.GetDefaultInstance().Oeffnen(e.Element.RechnungId);
                form.AuftragBearbeitenAction.Run += (sender, e) => AuftragActionService.GetDefaultInstance().Bearbeiten(new VerkaufAuftragKey(e.Element.BestellungId));
                form.RueckbuchungUmsatzAction.Run += (sender, e) =>
                    Rueckbuchen(service => service.RefundOverpayment(new ZahlungsabgleichUmsatzKey(_umsatz.Id), form));
                form.RueckbuchungBestellungAction.Run += (sender, e) =>
                {
                    foreach (int bestellungId in e.Element.Select(item => item.BestellungId).Distinct())
                    {
                        Rueckbuchen(service => service.Cancel(new VerkaufAuftragKey(bestellungId), form));
                    }
                };

                var result = form.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK && _bearbeitbar)
                {
                    dataSource.SyncToDatabase();
                }

                return result;
            }
        }

        /// <summary>
        /// Schlägt offene Rechnungen und Aufträge vor oder sucht sie und weist dem gewählten den Betrag zu, der vom Umsatz
        /// noch nicht zugewiesen ist, höchstens seinen offenen Wert; geschrieben wird die Zahlung mit "Speichern".
        /// </summary>
        private void Zuweisen(UmsatzdetailsDataSource dataSource, UmsatzdetailsForm form)
        {
            using (var suche = new UmsatzzuordnungForm(Vorschlaege(dataSource.NichtZugewiesen)))
            {
                if (suche.ShowDialog(form) != System.Windows.Forms.DialogResult.OK || suche.Auswahl is null)
                    return;

                decimal betrag = Math.Min(dataSource.NichtZugewiesen, suche.Auswahl.OffenerWert);
                if (betrag <= 0m)
                    return;

                foreach (var zahlung in _zahlungFactory.CreateZahlungenManuell(suche.Auswahl, _umsatz, betrag))
                {
                    dataSource.Zuordnen(zahlung);
                }
            }
        }

        /// <summary>
        /// Die offenen Rechnungen und Aufträge (auch stornierte), die die Regeln der Vorschläge für den noch nicht
        /// zugewiesenen Betrag des Umsatzes relevant werten, die besten zuerst; keine, wenn nichts offen ist.
        /// </summary>
        private IList<UmsatzzuordnungVorschlagItem> Vorschlaege(decimal nichtZugewiesen)
        {
            var postenScoringService = new PostenScoringServiceVorschlag();
            var offenerUmsatz = new cylatroVoffenerumsatz
            {
                kZahlungsabgleichUmsatz = _umsatz.Id,
                kZahlungsabgleichKonto = _umsatz.ZahlungsabgleichKontoId,
                dBuchungsdatum = _umsatz.Buchungsdatum,
                cName = _umsatz.Name,
                fBetrag = _umsatz.Betrag,
                fBetragOffen = nichtZugewiesen,
                cWaehrungISO = _umsatz.Waehrung,
                cTransaktionID = _umsatz.TransaktionId,
                cVerwendungszweck = _umsatz.Verwendungszweck,
                nBuchungstyp = (int)_umsatz.Buchungstyp,
            };
            var umsaetze = new List<IOffenerUmsatz> { new OffenerUmsatz(offenerUmsatz, postenScoringService, null) };
            using (var logger = LoggerFactory.CreateZahlungZuweisenManuell())
            {
                return new RechnungUmsatzzuordnungServiceVorschlag(logger, _zahlungFactory, postenScoringService).GetScorings(umsaetze)
                    .Concat(new OrdersUmsatzzuordnungServiceVorschlag(logger, _zahlungFactory, postenScoringService).GetScoringsIncludeStorno(umsaetze))
                    .OrderByDescending(scoring => scoring.PostenScoring.Quality)
                    .Select(scoring => new UmsatzzuordnungVorschlagItem(scoring.PostenScoring))
                    .ToList();
            }
        }

        private static void Rueckbuchen(Func<RefundInteractiveService, bool> rueckbuchung)
        {
            var messages = DiContainer.Instance.GetInstance<IMessageWindowService>();
            try
            {
                rueckbuchung(new RefundInteractiveService(DbConnectionManager.Current.GetDatabaseConnection(), new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer)));
            }
            catch (NoRefundsPossibleException)
            {
                messages.ShowMessage("Der Betrag wurde bereits vollständig zurückgebucht", "Keine Rückbuchung möglich", MessageBoxButton.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                messages.ShowError(exception);
            }
        }
    }
}
