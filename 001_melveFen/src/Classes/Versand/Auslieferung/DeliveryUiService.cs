using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Delivery.Contracts.ApplicationServices;
using CYLATRO.Wawi.Delivery.Contracts.Domain;
using CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrder;
using cyteVo;
using melveFen.Forms.Versand.Auslieferung.Auftrag.Ausliefern;
using melveFen.Forms.Versand.Auslieferung.Auftrag.Ausliefern.Resources;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Delivers orders from the desktop client (the sales and shipping windows, the transfers): the dialog
    /// <see cref="AuslieferungAuftragAusliefernForm" /> shows the orders and the own warehouse; on OK each deliverable order
    /// gets one delivery note with its open quantities, as the WMS's shipping (<c>Versand_Controller.erstelleLieferschein</c>)
    /// and the Amazon order import write it: <c>spLieferscheinErstellen</c> with the next number of the order, the note's
    /// creation event, then <c>spLieferscheinPosErstellen</c> for each position not yet delivered, with its open quantity.
    /// With a warehouse chosen, each position's article leaves that warehouse's stock for the note position, the oldest
    /// entries first, as the WMS's shipping books the picked stock (<c>Versand_Controller.bucheBestaende</c>: sale, with the
    /// note position). An order that does not exist, is cancelled or held back, or has nothing left to deliver gets no note; these are
    /// named together in one message. No pick list is made (the picking contexts are in no file); no dialog settings are
    /// stored under the serialization context (no file says where).
    /// </summary>
    public class DeliveryUiService : IDeliveryUiService
    {
        public Task ShowAuftragAuslieferDialogAsync(
            IReadOnlyCollection<int> auftragIds,
            int warenlagerId,
            AuslieferungContextSerializationContext serializationContext,
            bool picklisteProAuftrag = false)
        {
            var lAuftraege = cylatroAuftragList.FindByBestellung(auftragIds).ToList();
            var lVorgaenge = auftragIds.Distinct().Select(kAuftrag => new Vorgang(kAuftrag, lAuftraege.FirstOrDefault(auftrag => auftrag.kAuftrag == kAuftrag))).ToList();
            if (!lVorgaenge.Any())
            {
                return Task.CompletedTask;
            }

            var lager = new cylatroWarenlagerList();
            lager.FillWithUmlagerungsLager();
            int kWarenlager;
            using (var dialog = new AuslieferungAuftragAusliefernForm(lVorgaenge.Select(vorgang => new KeyValuePair<string, string>(vorgang.Nummer, vorgang.Status)), lager, warenlagerId))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return Task.CompletedTask;
                }

                kWarenlager = dialog.WarenlagerId;
            }

            var fehler = new List<string>();
            foreach (Vorgang vorgang in lVorgaenge)
            {
                try
                {
                    if (vorgang.Fehler != null)
                    {
                        throw vorgang.Fehler;
                    }

                    ErstelleLieferschein(vorgang.Auftrag.kAuftrag, vorgang.Positionen, kWarenlager);
                }
                catch (Exception ex)
                {
                    fehler.Add($"{vorgang.Nummer}: {ex.Message}");
                }
            }

            if (fehler.Any())
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>()
                    .ShowMessage("Folgende Aufträge wurden nicht ausgeliefert:" + Environment.NewLine + string.Join(Environment.NewLine, fehler));
            }

            return Task.CompletedTask;
        }

        public Task AusliefernWithDialogAsync(IList<prireTec.BusinessLayer.Versandverwaltung.Auftragsliste.Auftrag> auftraege, int warenlagerId, bool picklisteProAuftrag)
        {
            return ShowAuftragAuslieferDialogAsync(auftraege.Select(auftrag => auftrag.Id).ToList(), warenlagerId,
                AuslieferungContextSerializationContext.AuftragAllgemein, picklisteProAuftrag);
        }

        /// <summary>
        /// One delivery note of the order with the positions' open quantities; with a warehouse, their articles leave its stock.
        /// </summary>
        private static void ErstelleLieferschein(int kAuftrag, IEnumerable<cylatroBestellpos> positionen, int kWarenlager)
        {
            StoredProcedures.Versand_spLieferscheinErstellen(null, kAuftrag, DB.kAngemeldeterBenutzer, cylatroLieferschein.getLieferscheinNummer(kAuftrag, false), "",
                DateTime.MinValue, DateTime.MinValue, 0, 0, 0, out int kLieferschein);
            if (kLieferschein < 1)
            {
                throw new Exception("Unerwartetes Ergebnis der SP spLieferscheinErstellen");
            }

            cyteVo.cyteVo.NotifyReceiver(new cylatroLieferschein(kLieferschein), 1, NotifyArguments.aktionErstellen);
            foreach (cylatroBestellpos position in positionen)
            {
                decimal fOffen = Convert.ToDecimal(position.nAnzahl - position.GetDoubleOrDefault("fAnzahlGeliefert"));
                StoredProcedures.Versand_spLieferscheinPosErstellen(null, kLieferschein, position.kBestellPos, fOffen, "", 0, out int kLieferscheinPos);
                int kArtikel = position.GetInt32OrDefault("tArtikel_kArtikel");
                if (kWarenlager > 0 && kArtikel > 0)
                {
                    BucheAus(kArtikel, kWarenlager, (double)fOffen, kLieferscheinPos);
                }
            }
        }

        /// <summary>
        /// Books the quantity of the article out of the warehouse for the note position: place by place, the place with the
        /// oldest stock first, each from its oldest entries; more than the warehouse holds is not booked.
        /// </summary>
        private static void BucheAus(int kArtikel, int kWarenlager, double fAnzahl, int kLieferscheinPos)
        {
            DataTable plaetze = DB.getDataRows("SELECT tWarenLagerEingang.kWarenLagerPlatz FROM tWarenLagerEingang "
                + "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz "
                + "WHERE tWarenLagerEingang.kArtikel = @kArtikel AND tWarenLagerPlatz.kWarenLager = @kWarenLager AND tWarenLagerEingang.fAnzahlAktuell > 0 "
                + "GROUP BY tWarenLagerEingang.kWarenLagerPlatz ORDER BY MIN(tWarenLagerEingang.dErstellt)",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLager", kWarenlager));
            foreach (DataRow platz in plaetze.Rows)
            {
                if (fAnzahl <= 0)
                {
                    break;
                }

                fAnzahl -= WarenLagerBestandsBuchung.ausbuchenFiFo(kArtikel, Convert.ToInt32(platz["kWarenLagerPlatz"]), "", fAnzahl,
                        WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.FiFo, "", cylatroBuchungsartBase.Buchungsart.VK, "", 0, kLieferscheinPos)
                    .Sum(ausgang => ausgang.fAnzahl);
            }
        }

        /// <summary>An order of the dialog: its record, its positions not yet delivered, and why it is not delivered.</summary>
        private sealed class Vorgang
        {
            public readonly cylatroAuftrag Auftrag;
            public readonly string Nummer;
            public readonly List<cylatroBestellpos> Positionen = new List<cylatroBestellpos>();
            public readonly Exception Fehler;

            public Vorgang(int kAuftrag, cylatroAuftrag auftrag)
            {
                Auftrag = auftrag;
                Nummer = auftrag?.cAuftragsNr ?? kAuftrag.ToString();
                if (auftrag == null)
                {
                    Fehler = new DeliverySalesOrdersDoNotExistException();
                    return;
                }

                // Cancelled as the old shipping order list reads it (kStorno or nStorno); held back (a hold reason) as 007's
                // cancelled error names it.
                if (auftrag.getInt("kStorno") > 0 || auftrag.getInt("nStorno") > 0 || auftrag.getInt("kRueckhalteGrund") > 0)
                {
                    Fehler = new DeliverySalesOrdersCanceledException();
                    return;
                }

                var lPositionen = new cylatroBestellposList();
                lPositionen.fillNichtGeliefertePositionenByAuftrag(kAuftrag, true);
                Positionen.AddRange(lPositionen);
                if (!Positionen.Any())
                {
                    Fehler = new DeliverySalesOrdersSentException();
                }
            }

            /// <summary>Whether the order is delivered, as the dialog names it.</summary>
            public string Status => Fehler == null ? AusliefernResources.AusliefernStatus_Auftrag_Wird_Ausgeliefert
                : Fehler is DeliverySalesOrdersSentException ? AusliefernResources.AusliefernStatus_Bereits_Ausgeliefert
                : AusliefernResources.AusliefernStatus_Wird_Nicht_Ausgeliefert;
        }
    }
}
