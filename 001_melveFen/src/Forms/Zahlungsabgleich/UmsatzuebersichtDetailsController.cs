using System;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.UniqueSessionManager;
using melveFen.Forms.Zahlungsabgleich.Umsatzdetails;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.DbaLayer.Zahlungsabgleich.Repository;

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
        private readonly bool _bearbeitbar;

        private UmsatzuebersichtDetailsController(Umsatz umsatz, bool bearbeitbar)
        {
            _umsatz = umsatz;
            _bearbeitbar = bearbeitbar;
        }

        /// <summary>
        /// Der Dialog zum Bearbeiten des Umsatzes. <paramref name="zahlungFactory"/> legt die Zahlungen einer Zuweisung an,
        /// die "Zuweisen…" sucht; den Dialog dieser Suche hält keine Datei, so führt die Schaltfläche nichts aus.
        /// </summary>
        public static UmsatzuebersichtDetailsController CreateReadWrite(Umsatz umsatz, IZahlungFactory zahlungFactory)
        {
            return new UmsatzuebersichtDetailsController(umsatz, bearbeitbar: true);
        }

        /// <summary>Der Dialog, der den Umsatz nur zeigt.</summary>
        public static UmsatzuebersichtDetailsController CreateReadOnly(Umsatz umsatz, IZahlungFactory zahlungFactory)
        {
            return new UmsatzuebersichtDetailsController(umsatz, bearbeitbar: false);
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

                form.DeleteAction.Run += (sender, e) =>
                {
                    foreach (var item in e.Element.ToList())
                    {
                        dataSource.Zuordnungen.Remove(item);
                    }
                };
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
