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
using melveFen.ControllerClasses;
using melveFen.ControllerClasses.DbObjectController;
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
    /// <see cref="AuslieferungAuftragAusliefernForm" /> shows the orders and the own warehouse; on OK the deliverable orders go
    /// through the first commit's delivery process (<see cref="cylatroDeliveryProcess" />): each order reserves its stock
    /// (<c>spDeliveryProcess_BestellungReservieren</c>, from the chosen warehouse or all), and its delivery note
    /// (<see cref="LieferscheinCtrl" />) is numbered, saved and delivered with its positions, which book the reserved stock out
    /// and close their pick positions. An order that does not exist, is cancelled or held back, or has nothing left to deliver
    /// gets no note; these are named together in one message. No pick list is made; no
    /// dialog settings are stored under the serialization context (no file says where).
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

            var fehler = lVorgaenge.Where(vorgang => vorgang.Fehler != null).Select(vorgang => $"{vorgang.Nummer}: {vorgang.Fehler.Message}").ToList();
            var lBestellungen = new cylatroBestellungList();
            foreach (Vorgang vorgang in lVorgaenge.Where(vorgang => vorgang.Fehler == null))
            {
                lBestellungen.Add(new cylatroBestellung(vorgang.Auftrag.kAuftrag));
            }

            if (lBestellungen.Any())
            {
                // The first commit's delivery process: one delivery note per order, reserved and delivered by its controllers. With
                // a warehouse chosen, each order reserves from it (the order's warehouse); else from all, as addOrderRange does.
                try
                {
                    var prozess = new cylatroDeliveryProcess();
                    if (kWarenlager > 0)
                    {
                        foreach (cylatroBestellung bestellung in lBestellungen)
                        {
                            prozess.addDeliveryOrder(new LieferscheinCtrl(bestellung, LieferscheinCtrl.DeliveryPrioType.Standard,
                                LieferscheinCtrl.DeliveryWarehouseType.Auftrag, kWarenlager));
                        }
                    }
                    else
                    {
                        prozess.addOrderRange(lBestellungen);
                    }

                    prozess.deliver(cylatroDeliveryProcess.DeliveryType.Deliver);
                }
                catch (Exception ex)
                {
                    fehler.Add(ex.Message);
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
