/*
 * Connects the supplier-order list screen's actions to handlers. Each handler reloads the selected
 * orders or positions by key, changes them through entity objects and stored-procedure wrappers,
 * and then reloads the order list, in many cases the position list too. All handlers share the two
 * list data sources, a custom-workflow service for supplier orders and a logger, and many check
 * the selection count first and show a resource message instead of acting. Deleting and closing
 * orders first deal with a fulfillment inbound, if the order has one. Closing, setting in
 * progress, goods receipt and incoming invoices end in a shared dropshipping delivery-note prompt,
 * which only acts while the list filter is in the partially delivered mode. Backlog reminders are
 * printed, and the reminder is rolled back when output fails.
 */
#region Imports

using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.DMS.Core.Contracts.DMS;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.Lieferavis.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;
using talteNor.Actions;
using prireTec;
using prireTec.Attributes;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Beschaffungsverwaltung.Entity;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Versand.VersanddatenImport.Handler;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.Beschaffung.Eingangsrechnung;
using melveFen.Forms.Beschaffung.Lagerauswahl;
using melveFen.Forms.Beschaffung.Resources;
using melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Forms;
using melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Models;
using melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Resources;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
using melveFen.Workflows;
using melveFen.Workflows.Services;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste
{
    /// <summary>
    /// Keeps no selection state of its own: handlers take the selected orders or positions from the
    /// action's event arguments. The backlog reminder also reads the position list's selected
    /// items.
    /// </summary>
    public class BestellungslisteController
    {
        #region Fields

        /// <summary>
        /// Receives a Debug entry naming the handler at the start of most action handlers.
        /// </summary>
        private readonly ILog _logger;
        /// <summary>
        /// Order list source. Many handlers reload it after a change, and its Filter.Modus decides
        /// whether the dropshipping delivery-note prompt runs and which orders it offers.
        /// </summary>
        private readonly BestellungslisteDataSource _bestellungslisteDataSource;
        /// <summary>
        /// Position list source. Its change event writes confirmed values back to the database, and
        /// its SelectedItems choose which positions a backlog reminder covers.
        /// </summary>
        private readonly PositionslisteDataSource _positionslisteDataSource;
        /// <summary>
        /// Bound to the supplier-order workflow object id, so custom workflows started from the
        /// list run on supplier orders.
        /// </summary>
        private readonly CustomWorkflowService _bestellungWorkflowService;

        #endregion

        #region Constructors

        /// <summary>
        /// The control is used only to subscribe the handlers and is not kept, so every handler
        /// runs on the selection the control passes with its action event.
        /// </summary>
        public BestellungslisteController(BestellungslisteControl control, ILog logger,
            BestellungslisteDataSource bestellungslisteDataSource, PositionslisteDataSource positionslisteDataSource)
        {
            _logger = logger;
            _bestellungslisteDataSource = bestellungslisteDataSource;
            _positionslisteDataSource = positionslisteDataSource;
            // Built here from a fixed workflow object id rather than passed in, so every
            // controller instance gets its own service for supplier orders.
            _bestellungWorkflowService = new CustomWorkflowService(WorkflowObjectId.Lieferantenbestellung);


            control.ActionBestellungAnlegen.Run += ActionBestellungAnlegenOnRun;
            control.ActionBestellungBearbeiten.Run += ActionBestellungBearbeitenOnRun;
            control.ActionBestellungLieferavis.Run += ActionBestellungLieferavisOnRun;
            control.ActionBestellungLoeschen.Run += ActionBestellungLoeschenOnRun;
            control.ActionBestellungDuplizieren.Run += ActionBestellungDuplizierenOnRun;
            control.ActionBestellungWareneingang.Run += ActionBestellungWareneingangOnRun;
            control.ActionBestellungLagerAendern.Run += ActionBestellungLagerAendernOnRun;
            control.ActionBestellungKundenAuftragOeffnen.Run += ActionBestellungKundenAuftragOeffnenOnRun;
            control.ActionBestellungRueckstandserinnerung.Run += ActionBestellungRueckstandserinnerungOnRun;
            control.ActionBestellungBestaetigtSetzten.Run += ActionBestellungBestaetigtSetztenOnRun;
            control.ActionBestellungUnbestaetigtSetzten.Run += ActionBestellungUnbestaetigtSetztenOnRun;
            control.ActionBestellungAbschliessen.Run += ActionBestellungAbschliessenOnRun;
            control.ActionBestellungFreigeben.Run += ActionBestellungFreigebenOnRun;
            control.ActionBestellungInBearbeitungSetzen.Run += ActionBestellungInBearbeitungSetzenOnRun;
            control.ActionCreateEingangsrechnung.Run += ActionCreateEingangsrechnungOnRun;
            control.ActionCreateEingangsrechnungNurGeliefert.Run += ActionCreateEingangsrechnungNurGeliefertOnRun;
            control.ActionNichtGelieferteAufEinkaufsliste.Run += ActionNichtGelieferteAufEinkaufslisteOnRun;

            control.ActionArtikelOeffnen.Run += ActionArtikelOeffnenOnRun;
            control.ActionBestellmengeReduzieren.Run += ActionBestellmengeReduzierenOnRun;
            control.ActionBestellungWorkflowAusfuehren.Run += ActionBestellungWorkflowAusfuehrenOnRun;
            control.ActionDraderioDetaillierteInformationOeffnen.Run += ActionDraderioDetaillierteInformationenOeffnenOnRun;

            // Subscribed on the parameter, which is the same instance stored in the field, so the
            // writes-back and the list refreshes use one source.
            positionslisteDataSource.BestellungPositionChanged += PositionslisteDataSource_BestellungPositionChanged;
        }

        /// <summary>
        /// The sender must be the changed BestellungPositionViewModel, because the cast throws
        /// InvalidCastException for any other sender. Its confirmed quantity, date, price and flag
        /// are saved for its position id, and then both lists reload so order-level values show the
        /// change.
        /// </summary>
        private void PositionslisteDataSource_BestellungPositionChanged(object sender, EventArgs e)
        {
            var datenquelle = (BestellungPositionViewModel)sender;
            StoredProceduresWrapper.SpLieferantenBestellungPosBearbeitenMitBestaetigung(
                new cylatroLieferantenbestellungpos(datenquelle.BestellungPosId), datenquelle.BestaetigteMenge,
                datenquelle.BestaetigtesLieferdatum, datenquelle.BestaetigterPreis, datenquelle.PositionBestaetigt);

            Refresh();
        }

        /// <summary>
        /// Single() throws InvalidOperationException unless exactly one order is selected. The
        /// delivery note found for that dropshipping order leads to the sales order through
        /// kBestellung, and only a positive id opens the sales order dialog.
        /// </summary>
        private void ActionBestellungKundenAuftragOeffnenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> args)
        {
            var oLieferschein = new cylatroLieferschein();
            oLieferschein.fillByDropShippingBestellung(args.Element.Single().BestellungKey);
            var auftragId = oLieferschein.Auftrag.kBestellung;
            if (auftragId > 0)
            {
                this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>()
                    .EditModel(new VerkaufAuftragKey(auftragId));
            }
            else
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_KeinenAuftragZumOeffnenGefunden, false);
            }
        }

        /// <summary>
        /// Runs the workflow chosen by its dispatcher event info id on the given object keys, then
        /// reloads only the order list.
        /// </summary>
        private void ActionBestellungWorkflowAusfuehrenOnRun(object sender,
            ActionRunEventArgs<WorkflowItems> args)
        {
            _logger.Debug("ActionBestellungWorkflowAusfuehrenOnRun");

            _bestellungWorkflowService.ExecuteCustomWorkflow(args.Element.DispatcherEventInfoId,
                args.Element.ObjektPks);

            _bestellungslisteDataSource.Refresh();
        }

        /// <summary>
        /// A new order needs at least one active supplier. Without one, the dialog is never opened
        /// and a message is shown instead.
        /// </summary>
        public void ActionBestellungAnlegenOnRun(object sender, EventArgs eventArgs)
        {
            _logger.Debug("ActionBestellungAnlegenOnRun");

            var suppliers = new cylatroLieferantList();
            // TOP 1 is enough because only the existence of an active supplier (cAktiv = 'Y')
            // matters, not which one.
            suppliers.fillListFromDB(
                "SELECT TOP 1 * FROM [dbo].[tlieferant] WHERE cAktiv = 'Y'");

            if (suppliers.Any())
            {
                // The dialog starts with an empty supplier object, and the lists reload only when
                // the dialog returns OK.
                using (var frm = LieferantenBestellungManuellEx.CreateOrderInstance(new cylatroLieferant()))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        _bestellungslisteDataSource.Refresh();
                        _positionslisteDataSource.Refresh();
                    }
                }
            }
            else
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_KeineAktivenLieferantenGepflegt, false);
            }
        }

        /// <summary>
        /// Editing needs exactly one selected order, and the lists reload only when the edit dialog
        /// returns OK.
        /// </summary>
        public void ActionBestellungBearbeitenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungBearbeitenOnRun");

            if (actionRunEventArgs.Element.Count != 1)
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_GenauEineBestellungMussMarkiertSein, false);
                return;
            }

            using (var frm = LieferantenBestellungManuellEx.CreateEditInstance(
                cylatroLieferantenbestellungList.FindByLieferantenBestellung(actionRunEventArgs.Element.First()
                    .BestellungKey).FirstOrEmpty(), false))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Shows the delivery-advice overview as a modal window for the single selected order,
        /// through a new ServicePool for each call. Nothing is refreshed afterwards.
        /// </summary>
        public void ActionBestellungLieferavisOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungLieferavisOnRun");

            if (actionRunEventArgs.Element.Count != 1)
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_GenauEineBestellungMussMarkiertSein, false);
                return;
            }

            var servicePool = new ServicePool();
            servicePool.GetInstance<IWindowService>()
                .Builder<IAvisOverviewViewModel>(null)
                .InitFunc(x => x.Init(actionRunEventArgs.Element.Single().BestellungKey, 0))
                .ShowModal();
        }

        /// <summary>
        /// An empty selection only shows a message. Otherwise DeleteOrders asks for confirmation
        /// and decides which orders may be deleted.
        /// </summary>
        public void ActionBestellungLoeschenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungLoeschenOnRun");

            if (actionRunEventArgs.Element.Any())
            {
                DeleteOrders(actionRunEventArgs.Element);
            }
            else
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MindestensEineBestellungMussMarkiertSein, false);
            }
        }

        /// <summary>
        /// Duplicates with the defaults of Duplizieren: no conversion of price requests and no
        /// deletion of the source orders.
        /// </summary>
        public void ActionBestellungDuplizierenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungDuplizierenOnRun");

            if (!actionRunEventArgs.Element.Any())
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MindestensEineBestellungMussMarkiertSein, false);
                return;
            }

            Duplizieren(actionRunEventArgs.Element);
        }

        /// <summary>
        /// Goods receipt needs exactly one order. An order with an empty own order number does
        /// nothing: no message, no prompt and no refresh.
        /// </summary>
        public void ActionBestellungWareneingangOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungWareneingangOnRun");

            var lBestellung = actionRunEventArgs.Element;

            if (lBestellung.Count == 1)
            {
                var oBestellung =
                    new cylatroLieferantenbestellung(lBestellung.First().BestellungKey);

                if (!string.IsNullOrEmpty(oBestellung.cEigeneBestellnummer))
                {
                    using (var frmWareneingang = new Wareneingang())
                    {
                        // The permission check runs after the form is created. Without the right,
                        // no dialog opens, but the dropshipping prompt and the refresh below still
                        // run.
                        if (Wareneingang.HatBenutzerRecht())
                        {
                            frmWareneingang.Bestellnummer = oBestellung.cEigeneBestellnummer;
                            // The order is marked confirmed only after the dialog returns OK, and
                            // only if it was not confirmed when loaded.
                            if (frmWareneingang.ShowDialog() == DialogResult.OK &&
                                oBestellung.nBestaetigt != 1)
                            {
                                //Bestellung als Bestätigt markieren
                                var oBestellungNeu =
                                    new cylatroLieferantenbestellung(oBestellung
                                        .kLieferantenBestellung);

                                oBestellungNeu.nBestaetigt = 1;
                                oBestellungNeu.Save();
                            }
                        }
                    }

                    // Passes the order loaded before the dialog. IstDropshippingLieferscheinOffen
                    // reloads the status by key, so a status changed by the goods receipt is still
                    // seen.
                    AbfrageDropshippingLieferschein(new List<cylatroLieferantenbestellung>
                    {
                        oBestellung
                    });

                    Refresh();
                }
            }
            else
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_GenauEineBestellungMussMarkiertSein, false);
            }
        }

        /// <summary>
        /// Changing the warehouse is allowed only for orders whose status is below InBearbeitung,
        /// which relies on the order of the status enum.
        /// </summary>
        public void ActionBestellungLagerAendernOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungLagerAendernOnRun");

            var bestellungViewModels = actionRunEventArgs.Element;

            if (!bestellungViewModels.Any())
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MindestensEineBestellungMussMarkiertSein, false);
                return;
            }

            // Example: three orders are selected and one is InBearbeitung. The array keeps two,
            // the warning below is shown, and then only those two get the new warehouse.
            BestellungViewModel[] statusAngepassteTransientList = bestellungViewModels
                .Where(lb => lb.Business.Status < galviVia.Status.InBearbeitung)
                .ToArray();

            // When no selected order qualifies, the warning is shown and nothing changes.
            if (!statusAngepassteTransientList.Any())
            {
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(
                        EinkaufResources.Beschaffungsverwaltung_BestellungenListe_LageraenderungNichtBeiBestellungenInBearbeitungOderAbgeschlossen,
                        null,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning, false);
                return;
            }

            // The array holds the same instances taken from the selection, so Except leaves
            // exactly the excluded orders. The warning is only informational, and the handler goes
            // on with the qualifying orders.
            if (bestellungViewModels.Except(statusAngepassteTransientList).Any())
            {
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(
                        EinkaufResources.Beschaffungsverwaltung_BestellungenListe_LageraenderungNichtBeiBestellungenInBearbeitungOderAbgeschlossen,
                        null,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning, false);
            }

            // A warehouse key of zero or less skips both the update and the refresh.
            int kLager = LagerauswahlController.ShowAndSelectLager();
            if (kLager > 0)
            {
                foreach (var bestellung in statusAngepassteTransientList)
                {
                    var lieferantenbestellung = new cylatroLieferantenbestellung(bestellung.BestellungKey);
                    lieferantenbestellung.kLager = kLager;
                    lieferantenbestellung.Save();
                }

                Refresh();
            }
        }

        /// <summary>
        /// An empty selection returns without a message. Only the first selected order gets a
        /// reminder, and the positions come from the position list's selection rather than from the
        /// event arguments.
        /// </summary>
        public void ActionBestellungRueckstandserinnerungOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungRueckstandserinnerungOnRun");

            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }

            var dataGridSingleModels = actionRunEventArgs.Element;
            var oBestellung =
                new cylatroLieferantenbestellung(dataGridSingleModels.FirstOrDefault().BestellungKey);

            var list = _positionslisteDataSource.SelectedItems;

            var lOffenePositionen = new cylatroLieferantenbestellungposList();

            foreach (var position in list)
            {
                var oPosition = new cylatroLieferantenbestellungpos(position.BestellungPosId);
                oPosition.kLieferantenBestellung = oBestellung.kLieferantenBestellung;
                // Keeps positions whose type is below Kommentar in the enum order and that are not
                // fully delivered. Example: fMenge 10 and Geliefert 4 is kept; Geliefert 10 is
                // skipped.
                if (oPosition.nPosTyp < LieferantenbestellungPosTyp.Kommentar &&
                    !(oPosition.Geliefert >= oPosition.fMenge))
                {
                    lOffenePositionen.Add(oPosition);
                }
            }

            // When no open position is selected, the user is asked whether to remind all open
            // positions of the order. The overload taking an order loads those positions itself.
            if (lOffenePositionen.Count == 0)
            {
                if (this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                        EinkaufResources.Beschaffungsverwaltung_BestellungenListe_KeineEinzelnePositionZurErinnerungGewaehltAlleOffenenPositionenErinnernFrage,
                        null,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                {
                    return;
                }

                SendeRueckstandsErinnerung(oBestellung);
            }
            else
            {
                SendeRueckstandsErinnerung(oBestellung, lOffenePositionen);
            }
        }

        /// <summary>
        /// Sets the confirmed flag on every selected order that is not yet confirmed.
        /// </summary>
        public void ActionBestellungBestaetigtSetztenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungBestaetigtSetztenOnRun");
            BestaetigtSetzen(actionRunEventArgs.Element, true);
        }

        /// <summary>
        /// Clears the confirmed flag on every selected order that is confirmed.
        /// </summary>
        public void ActionBestellungUnbestaetigtSetztenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungUnbestaetigtSetztenOnRun");
            BestaetigtSetzen(actionRunEventArgs.Element, false);
        }

        /// <summary>
        /// Closes each selected order after one Yes/No confirmation for the whole selection.
        /// </summary>
        public void ActionBestellungAbschliessenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungAbschliessenOnRun");
            var lLieferantenbestellungen = new List<cylatroLieferantenbestellung>();

            var lNodes = actionRunEventArgs.Element;

            if (!lNodes.Any())
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MindestensEineBestellungMussMarkiertSein, false);
                return;
            }

            if (this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(
                        EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenAbschliessenFrage,
                        null,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
            {
                foreach (var dataGridSingleModel in lNodes)
                {
                    var lieferantenbestellung =
                        new cylatroLieferantenbestellung(dataGridSingleModel.BestellungKey);

                    // An order whose fulfillment inbound cannot be closed is skipped with no
                    // message, and it is left out of the dropshipping prompt.
                    if (CloseDraderioInbound(lieferantenbestellung))
                    {
                        lieferantenbestellung.dLieferdatum = DateTime.Now;
                        // A partly delivered order becomes Geliefert, any other becomes
                        // Abgeschlossen. The delivery date is set to now, and the order is flagged
                        // as closed by hand.
                        lieferantenbestellung.SetStatus(
                            lieferantenbestellung.nStatus == galviVia.Status.Teilgeliefert
                                ? galviVia.Status.Geliefert
                                : galviVia.Status.Abgeschlossen);
                        lieferantenbestellung.nManuellAbgeschlossen = 1;

                        StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(lieferantenbestellung);

                        // Dispatched after the stored procedure has saved the new status.
                        lieferantenbestellung.DispatchStatusChange();

                        lLieferantenbestellungen.Add(lieferantenbestellung);
                    }
                }

                AbfrageDropshippingLieferschein(lLieferantenbestellungen);

                Refresh();
            }
        }

        /// <summary>
        /// Only orders whose list row shows NichtFreigegeben are released. The others are skipped
        /// with no message, and the lists reload either way.
        /// </summary>
        public void ActionBestellungFreigebenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungFreigebenOnRun");

            var lLieferantenbestellungen = actionRunEventArgs.Element;

            if (!lLieferantenbestellungen.Any())
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MindestensEineBestellungMussMarkiertSein, false);
                return;
            }

            var messagingController = DiContainer.Instance.GetInstance<IDMSEventPublisher>();

            foreach (var bestellungViewModel in lLieferantenbestellungen
                         .Where(item =>
                             item.Business.Status ==
                             galviVia.Status.NichtFreigegeben))
            {
                var lieferantenbestellung =
                    new cylatroLieferantenbestellung(bestellungViewModel.BestellungKey)
                        { FilledFromDB = true };

                lieferantenbestellung.SetStatus(galviVia.Status.Freigegeben);

                StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(lieferantenbestellung);

                lieferantenbestellung.DispatchStatusChange();

                var key = new LieferantenBestellungKey(lieferantenbestellung.kLieferantenBestellung);
                // Publishes a MODIFICATION event for each released order, without waiting for it
                // to be delivered.
                messagingController.PublishSupplierOrderFireAndForget(key, "MODIFICATION", DateTime.Now);
            }

            Refresh();
        }

        /// <summary>
        /// Declared async void, so everything after the await runs when the validation completes,
        /// and the action's caller does not wait for it.
        /// </summary>
        public async void ActionBestellungInBearbeitungSetzenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungInBearbeitungSetzenOnRun");

            var lieferantenbestellungen = actionRunEventArgs.Element;

            var lLieferantenbestellungen = new List<cylatroLieferantenbestellung>();

            if (!lieferantenbestellungen.Any())
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MindestensEineBestellungMussMarkiertSein, false);
                return;
            }

            // All selected orders are validated together. Any error blocks every order, shows the
            // combined error text, and leaves all orders unchanged.
            var draderioResult = await CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant.InboundService
                .ValidateLieferantenbestellungInBearbeitungSetzen(lieferantenbestellungen
                    .Select(x => new LieferantenBestellungKey(x.BestellungKey)).ToList());

            if (draderioResult.HasErrors)
            {
                DiContainer.Instance.GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(draderioResult.GetErrorMessage(),
                        Properties.Resources.BestellungslisteController_BestellungInBearbeitungSetzen_Fehler_bei_DRADERIO_Lieferantenbestellungen_Caption,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error, false);
                return;
            }

            var messagingController = DiContainer.Instance.GetInstance<IDMSEventPublisher>();

            foreach (var bestellungViewModel in lieferantenbestellungen)
            {
                var lieferantenbestellung =
                    new cylatroLieferantenbestellung(bestellungViewModel.BestellungKey)
                        { FilledFromDB = true };

                // Each order is loaded by key, set in progress, collected for the dropshipping
                // prompt, and announced with a MODIFICATION event.
                lieferantenbestellung.setzeStatusInBearbeitung();

                lLieferantenbestellungen.Add(lieferantenbestellung);
                var key = new LieferantenBestellungKey(lieferantenbestellung.kLieferantenBestellung);
                messagingController.PublishSupplierOrderFireAndForget(key, "MODIFICATION", DateTime.Now);
            }

            AbfrageDropshippingLieferschein(lLieferantenbestellungen);

            Refresh();
        }

        /// <summary>
        /// Creates an incoming invoice over all positions of the selected orders.
        /// </summary>
        public void ActionCreateEingangsrechnungOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionCreateEingangsrechnungOnRun");
            CreateEingangsrechnungen(actionRunEventArgs.Element);
        }

        /// <summary>
        /// Creates an incoming invoice with nurGelieferteMenge set, which the Eingangsrechnung form
        /// receives.
        /// </summary>
        public void ActionCreateEingangsrechnungNurGeliefertOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionCreateEingangsrechnungNurGeliefertOnRun");
            CreateEingangsrechnungen(actionRunEventArgs.Element, true);
        }

        /// <summary>
        /// Puts the undelivered rest of the selected orders on the purchase list and can cancel
        /// that rest. With an empty selection, the singular question is still asked, and then the
        /// "no article" message follows.
        /// </summary>
        public void ActionNichtGelieferteAufEinkaufslisteOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionNichtGelieferteAufEinkaufslisteOnRun");
            var bestellungen = actionRunEventArgs.Element;
            // The question text is plural for more than one order and singular for one or none.
            string frage = bestellungen.Count > 1
                ? EinkaufResources.Beschaffungsverwaltung_BestellungenListe_RestlicheMengeStornierenFrage_Mehrzahl
                : EinkaufResources.Beschaffungsverwaltung_BestellungenListe_RestlicheMengeStornierenFrage_Einzahl;

            // The answer only decides whether the remaining quantity is cancelled. The purchase
            // list dialog is offered either way.
            var storno = this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                .ShowMessage(frage, null,
                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false) ==
                         CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes;

            var articleAmounts = new Dictionary<int, double>();

            foreach (var bestellung in bestellungen)
            {
                var orderObject = new cylatroLieferantenbestellung(bestellung.BestellungKey);
                // The position entities, keyed by position id, supply the confirmation values that
                // must be kept when a cancelled position is saved.
                var positionMap = new BestellPositionRepository()
                    .FindAllByBestellung(orderObject.kLieferantenBestellung)
                    .ToDictionary(position => position.kBestellungPos);

                foreach (var orderPosition in orderObject.PositionenAlt)
                {
                    if (orderPosition.Geliefert < orderPosition.fMenge)
                    {
                        if (orderPosition.kArtikel > 0)
                        {
                            // Sums the open quantity per article across all selected orders.
                            // Example: article 7 ordered 10 with 4 delivered in one order, and 5
                            // with none delivered in another, gives 6 + 5 = 11.
                            articleAmounts[orderPosition.kArtikel] = (articleAmounts.TryGetValue(orderPosition.kArtikel, out var amount) ? amount : 0) + (orderPosition.fMenge - orderPosition.Geliefert);
                        }

                        if (storno)
                        {
                            // Lowering fMenge to the delivered amount cancels the rest. A missing
                            // entity passes nulls for the confirmation values.
                            orderPosition.fMenge = orderPosition.Geliefert;
                            positionMap.TryGetValue(orderPosition.kLieferantenBestellungPos,
                                out BestellPositionenEntity position);
                            StoredProceduresWrapper.SpLieferantenBestellungPosBearbeitenMitBestaetigung(
                                orderPosition, position?.fBestaetigteMenge, position?.dBestaetigtesLieferdatum,
                                position?.fBestaetigterPreis, position?.nPositionBestaetigt);
                        }
                    }
                }

                // The status update runs for every selected order, whether or not anything was
                // cancelled.
                CYLATRO.Entities.StoredProcedures.Lieferantenbestellung_spLieferantenBestellungStatusUpdate(orderObject.kLieferantenBestellung,
                    0, 0);
            }

            if (articleAmounts.Count > 0)
            {
                using (var multiArtikel = new ArtikelEinkaufslisteAddMultiArtikel())
                {
                    multiArtikel.PushLieferantenBestellungen(articleAmounts);
                    multiArtikel.ShowDialog();
                }
            }
            else
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_KeinerDerArtikelKannAufDieEinkaufslisteGesetztWerden, false);
            }

            // The lists reload only when quantities were cancelled.
            if (storno)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Passes each collected order, repeats included, to cyteVo.NotifyReceiver with the fixed
        /// code 6.
        /// </summary>
        private static void ExecuteWorkflow(IEnumerable<cylatroLieferantenbestellung> lieferantenbestellungen)
        {
            foreach (var lieferantenbestellung in lieferantenbestellungen)
            {
                cyteVo.cyteVo.NotifyReceiver(lieferantenbestellung, 6);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens the article of exactly one selected position. Any other count returns with no
        /// message.
        /// </summary>
        public void ActionArtikelOeffnenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungPositionViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionArtikelOeffnenOnRun");

            var lBestellung = actionRunEventArgs.Element;

            if (lBestellung.Count != 1) return;

            var oArtikel = new jallaZa(lBestellung.First().ArtikelId);

            // A kArtikel of zero or less means no article was loaded for the id, so a message is
            // shown instead.
            if (oArtikel.kArtikel > 0)
            {
                ArtikelDetailsController.Edit(oArtikel, ArtikeldetailsTabPage.Stamm, false, true);
                Refresh();
            }
            else
            {
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MarkierterArtikelKannNichtGeoeffnetWerden, false);
            }
        }

        /// <summary>
        /// Lowers each selected position's ordered quantity to the delivered amount. The question
        /// about also marking the articles as not orderable comes first, even when nothing is
        /// selected.
        /// </summary>
        public void ActionBestellmengeReduzierenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungPositionViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellmengeReduzierenOnRun");

            var lBestellpositionen = actionRunEventArgs.Element;

            var lLieferantenbestellungAnzupassen = new List<cylatroLieferantenbestellung>();

            var bremsergeben = this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                        EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MarkierteArtikelAuchFuerBestellvorschlaegeDeaktivierenFrage, null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false) ==
                    CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes;

            // Lazily projected and enumerated once by the loop below. Each object is then loaded a
            // second time by its own key, and only positions found in the database (FilledFromDB)
            // are processed.
            var lLieferantenbestellpositionen =
                lBestellpositionen.Select(pos => new cylatroLieferantenbestellungpos(pos.BestellungPosId));

            var positionMap =
                new Dictionary<int, Dictionary<int, BestellPositionenEntity>>();

            foreach (
                var bestellPos in
                lLieferantenbestellpositionen.Select(oObject =>
                        new cylatroLieferantenbestellungpos(oObject.GetInt32OrDefault("kLieferantenBestellungPos")))
                    .Where(oBestellPos => oBestellPos.FilledFromDB))
            {
                var originalAmount = bestellPos.fMenge;
                bestellPos.fMenge =
                    bestellPos.Geliefert;

                // The position entities are cached per order, so two selected positions of the
                // same order cost one repository query.
                if (!positionMap.TryGetValue(
                        bestellPos.kLieferantenBestellung, out var map))
                {
                    map = new BestellPositionRepository()
                        .FindAllByBestellung(bestellPos
                            .kLieferantenBestellung)
                        .ToDictionary(position => position.kBestellungPos);
                    positionMap[
                        bestellPos.kLieferantenBestellung] = map;
                }

                map.TryGetValue(bestellPos.kLieferantenBestellungPos,
                    out BestellPositionenEntity position);
                // Saves the lowered quantity while keeping the confirmation values read from the
                // entity. They are nulls when no entity matches.
                StoredProceduresWrapper.SpLieferantenBestellungPosBearbeitenMitBestaetigung(
                    bestellPos, position?.fBestaetigteMenge,
                    position?.dBestaetigtesLieferdatum, position?.fBestaetigterPreis, position?.nPositionBestaetigt);

                // Only with a Yes answer and a real article is the article saved as not orderable.
                if (bremsergeben && bestellPos.kArtikel > 0)
                {
                    var oArtikel =
                        new jallaZa(
                            bestellPos
                                .kArtikel) { IstBestellbar = false };
                    oArtikel.Save();
                }

                // Only orders whose quantity really dropped reach ExecuteWorkflow. Example: fMenge
                // 10 and Geliefert 10 leaves the amount unchanged, so the order is not added.
                if (bestellPos.fMenge < originalAmount)
                {
                    lLieferantenbestellungAnzupassen.Add(bestellPos
                        .Lieferantenbestellung);
                }
            }

            // Each order of the selected positions gets its status update.
            foreach (var bestellungId in lBestellpositionen.Select(pos => pos.BestellungId).Distinct())
            {
                CYLATRO.Entities.StoredProcedures.Lieferantenbestellung_spLieferantenBestellungStatusUpdate(
                    bestellungId, 0, 0);
            }

            ExecuteWorkflow(lLieferantenbestellungAnzupassen);

            Refresh();
        }

        /// <summary>
        /// Reloads both lists, the order list first.
        /// </summary>
        private void Refresh()
        {
            _bestellungslisteDataSource.Refresh();
            _positionslisteDataSource.Refresh();
        }

        /// <summary>
        /// Copies each selected order, with its address parts, supplier part and positions, into a
        /// new order. If deleteAfter is set, it also deletes the source.
        /// </summary>
        private void Duplizieren(IEnumerable<BestellungViewModel> bestellungen, bool convert = false,
            bool deleteAfter = false)
        {
            // The new object and the source object are created once and refilled for every
            // selected order. After the loop they hold the last order's values, which choose the
            // closing message.
            var oLieferantenbestellungNew = new cylatroLieferantenbestellung();
            cylatroLieferantenbestellungla oLieferantenbestellungLANew;
            cylatroLieferantenbestellunglieferant oLieferantenbestellungLieferantNew;
            cylatroLieferantenbestellungra oLieferantenbestellungRANew;
            cylatroLieferantenbestellungposList lLieferantenbestellungposNewList;
            cylatroLieferantenbestellungpos oLieferantenbestellungposNew;

            var oLieferantenbestellung = new cylatroLieferantenbestellung();
            cylatroLieferantenbestellungla oLieferantenbestellungLA;
            cylatroLieferantenbestellunglieferant oLieferantenbestellungLieferant;
            cylatroLieferantenbestellungra oLieferantenbestellungRA;
            cylatroLieferantenbestellungposList lLieferantenbestellungposList;

            var lLieferantenbestellung = new List<cylatroLieferantenbestellung>();

            foreach (BestellungViewModel dataGridSingleModel in bestellungen)
            {
                int iBestellID = dataGridSingleModel.BestellungKey;
                oLieferantenbestellung.fillFromDB(iBestellID);
                // CopyWithoutKeys keeps the source's keys off the copy, so the copy can be stored
                // as a new order.
                oLieferantenbestellungNew.fillFromCylatroObject(oLieferantenbestellung,
                    cylatroObject.CopyOptions.CopyWithoutKeys);

                oLieferantenbestellungNew.ResetStatus();
                // A price request copied without conversion gets a price request number; every other
                // copy gets a new supplier order number.
                oLieferantenbestellungNew.cEigeneBestellnummer = (oLieferantenbestellung.nStatus == galviVia.Status.Preisanfrage && !convert)
                    ? cylatroLieferantenbestellung.GetPreisanfragenummer(oLieferantenbestellungNew.kFirma)
                    : cylatroLieferantenbestellung.GetLieferantenBestellnummer(oLieferantenbestellungNew.kFirma);

                // The delivery date is today plus the supplier's delivery days, or plus 14 when
                // those days are not positive. Example: 5 days gives now + 5, and 0 gives now +
                // 14.
                oLieferantenbestellungNew.dLieferdatum =
                    DateTime.Now.AddDays((oLieferantenbestellung.Lieferant.nLieferzeit > 0)
                        ? oLieferantenbestellung.Lieferant.nLieferzeit
                        : 14);

                // The delivery and billing address parts are copied without keys, while the
                // supplier part is copied with keys. Each is inserted as a new row before the
                // order is saved, so the order can point to them.
                oLieferantenbestellungLA = new cylatroLieferantenbestellungla();
                oLieferantenbestellungLA.fillFromDB(oLieferantenbestellung.kLieferantenBestellungLA);
                oLieferantenbestellungLANew = new cylatroLieferantenbestellungla();
                oLieferantenbestellungLANew.fillFromCylatroObject(oLieferantenbestellungLA,
                    cylatroObject.CopyOptions.CopyWithoutKeys);

                oLieferantenbestellungRA = new cylatroLieferantenbestellungra();
                oLieferantenbestellungRA.fillFromDB(oLieferantenbestellung.kLieferantenBestellungRA);
                oLieferantenbestellungRANew = new cylatroLieferantenbestellungra();
                oLieferantenbestellungRANew.fillFromCylatroObject(oLieferantenbestellungRA,
                    cylatroObject.CopyOptions.CopyWithoutKeys);

                oLieferantenbestellungLieferant = new cylatroLieferantenbestellunglieferant();
                oLieferantenbestellungLieferant.fillFromDB(
                    oLieferantenbestellung.kLieferantenBestellungLieferant);
                oLieferantenbestellungLieferantNew = new cylatroLieferantenbestellunglieferant();
                oLieferantenbestellungLieferantNew.fillFromCylatroObject(
                    oLieferantenbestellungLieferant,
                    cylatroObject.CopyOptions.CopyWithKeys);

                lLieferantenbestellungposList = new cylatroLieferantenbestellungposList();
                // Skips text, property and free-gift positions. Positions with a NULL type are
                // kept by the explicit IS NULL, because a comparison with NULL in SQL is never
                // true.
                lLieferantenbestellungposList.fillListFromDB(
                    $"SELECT * FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = {iBestellID} \r\n                                                                    AND (tLieferantenBestellungPos.nPosTyp <> {(int)LieferantenbestellungPosTyp.Textposition} AND tLieferantenBestellungPos.nPosTyp <> {(int)LieferantenbestellungPosTyp.Eigenschaft} \r\n                                                                    AND tLieferantenBestellungPos.nPosTyp <> {(int)LieferantenbestellungPosTyp.Eigenschaft} \r\n                                                                    AND tLieferantenBestellungPos.nPosTyp <> {(int)LieferantenbestellungPosTyp.Gratisgeschenk}\r\n                                                                    OR tLieferantenBestellungPos.nPosTyp IS NULL)");

                lLieferantenbestellungposNewList = new cylatroLieferantenbestellungposList();

                foreach (cylatroLieferantenbestellungpos lLieferantenbestellungpos in lLieferantenbestellungposList)
                {
                    oLieferantenbestellungposNew = new cylatroLieferantenbestellungpos();
                    oLieferantenbestellungposNew.fillFromCylatroObject(lLieferantenbestellungpos,
                        cylatroObject.CopyOptions.CopyWithoutKeys);
                    // Every copied position gets the same delivery date rule as the order.
                    oLieferantenbestellungposNew.dLieferdatum =
                        DateTime.Now.AddDays((oLieferantenbestellung.Lieferant.nLieferzeit > 0)
                            ? oLieferantenbestellung.Lieferant.nLieferzeit
                            : 14);

                    lLieferantenbestellungposNewList.Add(oLieferantenbestellungposNew);
                }

                // A price request stays a price request unless convert is set. Any other copy
                // becomes NichtFreigegeben when the global option requires release, and
                // Freigegeben otherwise.
                if (oLieferantenbestellung.nStatus == galviVia.Status.Preisanfrage && !convert)
                {
                    oLieferantenbestellungNew.SetStatus(galviVia.Status.Preisanfrage);
                }
                else
                {
                    oLieferantenbestellungNew.SetStatus(GlobalOptions.LieferantenbestellungFreigeben
                        ? galviVia.Status.NichtFreigegeben
                        : galviVia.Status.Freigegeben);
                }

                oLieferantenbestellungNew.dErstellt = DateTime.Now;

                // setze Datum auf null, da sonst MSSQL DateTime Probleme macht
                oLieferantenbestellungNew.SetValue("dAngemahnt", null);
                oLieferantenbestellungNew.SetValue("dGedruckt", null);
                oLieferantenbestellungNew.SetValue("dGefaxt", null);
                oLieferantenbestellungNew.SetValue("dGemailt", null);
                oLieferantenbestellungNew.SetValue("dInBearbeitung", null);
                // The copy belongs to the user who is logged in, not to the source order's user.
                oLieferantenbestellungNew.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;

                // Each part's key is set to null before insertInDB so a new row is created, and
                // its new key is then copied onto the order.
                oLieferantenbestellungLANew.SetValue("kLieferantenBestellungLA", null);
                oLieferantenbestellungLANew.insertInDB();

                oLieferantenbestellungNew.kLieferantenBestellungLA =
                    oLieferantenbestellungLANew.kLieferantenBestellungLA;

                oLieferantenbestellungRANew.SetValue("kLieferantenBestellungRA", null);
                oLieferantenbestellungRANew.insertInDB();

                oLieferantenbestellungNew.kLieferantenBestellungRA =
                    oLieferantenbestellungRANew.kLieferantenBestellungRA;

                oLieferantenbestellungLieferantNew.SetValue("kLieferantenBestellungLieferant", null);
                oLieferantenbestellungLieferantNew.insertInDB();

                oLieferantenbestellungNew.kLieferantenBestellungLieferant =
                    oLieferantenbestellungLieferantNew.kLieferantenBestellungLieferant;

                oLieferantenbestellungNew.dAngemahnt = DateTime.MinValue;
                oLieferantenbestellungNew.dGedruckt = DateTime.MinValue;
                oLieferantenbestellungNew.dGefaxt = DateTime.MinValue;
                oLieferantenbestellungNew.dGemailt = DateTime.MinValue;

                // With the key set to null, Save stores a new order. Its new key is read back so
                // that the copied positions can point to it.
                oLieferantenbestellungNew.SetValue("kLieferantenBestellung", null);
                oLieferantenbestellungNew.Save();

                iBestellID = oLieferantenbestellungNew.kLieferantenBestellung;

                //Positionen
                foreach (cylatroLieferantenbestellungpos lLieferantenbestellungpos in
                         lLieferantenbestellungposNewList)
                {
                    // Each position loses its copied key and is created through the stored
                    // procedure under the new order.
                    lLieferantenbestellungpos.SetValue("kLieferantenBestellungPos", null);
                    lLieferantenbestellungpos.kLieferantenBestellung = iBestellID;

                    StoredProceduresWrapper.SpLieferantenBestellungPosErstellen(oLieferantenbestellungNew,
                        lLieferantenbestellungpos);
                }

                lLieferantenbestellung.Add(oLieferantenbestellungNew);
                oLieferantenbestellungNew.PositionenAlt = null;

                // Deletes the source order, its delivery address part, each of its loaded
                // positions, its billing address part and its supplier part, after the copy has
                // been saved.
                if (deleteAfter)
                {
                    StoredProceduresWrapper.Beschaffung_spLieferantenbestellungLoeschen(oLieferantenbestellung);

                    //Alte Positionen loeschen
                    oLieferantenbestellungLA.Delete();

                    foreach (cylatroLieferantenbestellungpos lLieferantenbestellungpos in
                             lLieferantenbestellungposList)
                    {
                        StoredProceduresWrapper.SpLieferantenBestellungPosLoeschen(lLieferantenbestellungpos);
                    }

                    oLieferantenbestellungRA.Delete();
                    oLieferantenbestellungLieferant.Delete();
                }

                // Dispatched once for each copy, after its positions have been created.
                oLieferantenbestellungNew.DispatchStatusErstellt(true);
            }

            // A single copy opens straight in the edit dialog. Several copies produce a message
            // chosen by the last source's status and the last copy's status.
            if (lLieferantenbestellung.Count == 1)
            {
                using (var frmLieferantenbestellung =
                    LieferantenBestellungManuellEx.CreateEditInstance(lLieferantenbestellung
                        .First(), true))
                {
                    frmLieferantenbestellung.ShowDialog();
                }
            }
            else
            {
                // Example: three price requests copied without convert keep Preisanfrage on both
                // sides, so the "price requests duplicated" message is shown.
                if (oLieferantenbestellung.nStatus != galviVia.Status.Preisanfrage)
                {
                    if (oLieferantenbestellungNew.nStatus != galviVia.Status.Preisanfrage)
                    {
                        this.GetDependencyResolver()
                            .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                            .ShowMessage(
                                EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenAlsOffenDupliziert, false);
                    }
                    else
                    {
                        this.GetDependencyResolver()
                            .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                            .ShowMessage(
                                EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenDupliziert, false);
                    }
                }
                else
                {
                    if (oLieferantenbestellungNew.nStatus != galviVia.Status.Preisanfrage)
                    {
                        this.GetDependencyResolver()
                            .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                            .ShowMessage(
                                EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MarkiertePreisanfragenAlsOffenDupliziert, false);
                    }
                    else
                    {
                        this.GetDependencyResolver()
                            .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                            .ShowMessage(
                                EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MarkiertePreisanfragenDupliziert, false);
                    }
                }
            }

            // Reloads only the order list.
            _bestellungslisteDataSource.Refresh();
        }

        /// <summary>
        /// Asks for confirmation and closes the fulfillment inbound before an order is deleted.
        /// Success is false when the user declines or the close fails. WithDraderioError is set only
        /// when the close fails, so a refusal by the user shows no error message.
        /// </summary>
        private DraderioDeleteInboundResult DeleteDraderioInbound(cylatroLieferantenbestellung lieferantenbestellung)
        {
            var success = true;
            var withDraderioError = false;

            var service = CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared.InboundService;
            var key = new LieferantenBestellungKey(lieferantenbestellung.kLieferantenBestellung);

            // An order without a fulfillment inbound gets success with no prompt.
            if (service.IsDraderioInbound(key))
            {
                var inboundInfo = service.GetDraderioInboundInfo(key);
                var confirmed = service.ConfirmDeletion(inboundInfo);

                if (confirmed)
                {
                    var closed = service.Close(inboundInfo);
                    if (!closed)
                    {
                        withDraderioError = true;
                        success = false;
                    }
                }
                else
                {
                    success = false;
                }
            }

            return new DraderioDeleteInboundResult(success, withDraderioError);
        }

        /// <summary>
        /// Deletes the selected orders after one Yes/No confirmation for the whole selection.
        /// </summary>
        private void DeleteOrders(IEnumerable<BestellungViewModel> bestellungen)
        {
            if (this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(
                        EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MarkierteBestellungenLoeschenFrage,
                        null,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
            {
                if (bestellungen.Any())
                {
                    // An order may be deleted if its status is at most InBearbeitung or the user
                    // has the ManageElementsWithMergedDeliveryNote right. Other orders are skipped
                    // with no message. The filter is lazy and runs during the loop.
                    IEnumerable<BestellungViewModel> deletableList = bestellungen.Where(bes =>
                        bes.Business.Status <= galviVia.Status.InBearbeitung ||
                        Rechte.Instance.CheckRecht(BenutzerRecht.ManageElementsWithMergedDeliveryNote));
                    var draderioErrorOccurred = false;

                    foreach (var draderioInbounds in deletableList)
                    {
                        var bestellID = draderioInbounds.BestellungKey;

                        var lieferantenbestellung = new cylatroLieferantenbestellung(bestellID);

                        // The delivery note of the order is looked up before its inbound is
                        // handled, so the note question below can refer to it.
                        var lieferschein =
                            cylatroLieferscheinList.FindByLieferantenBestellung(bestellID).FirstOrDefault();

                        var deleteInboundResult = DeleteDraderioInbound(lieferantenbestellung);
                        // A declined or failed inbound skips the order. Only a failed close sets
                        // the flag, so one error message after the loop covers all failures.
                        if (!deleteInboundResult.Success)
                        {
                            draderioErrorOccurred |= deleteInboundResult.WithDraderioError;
                            continue;
                        }

                        // For each order that has a delivery note, a separate question names its
                        // own order number. The note is deleted only on Yes, and the order is
                        // deleted either way.
                        if (lieferschein != null &&
                            this.GetDependencyResolver()
                                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                                    .ShowMessage(string.Format(
                                        EinkaufResources.Beschaffungsverwaltung_BestellungenListe_LieferscheinEbenfallsLoeschenFrage,
                                        lieferantenbestellung.cEigeneBestellnummer),
                                    null,
                                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo,
                                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                        {
                            StoredProceduresWrapper.Versand_spLieferscheinLoeschen(lieferschein.kLieferschein);
                        }

                        if (bestellID > 0)
                        {
                            if (deleteInboundResult.Success)
                            {
                                //mache Eintrag, wenn zu Bestellung noch aktivitäten vorhanden sind
                                lieferantenbestellung.DispacherstatusGeloescht();
                            }

                            StoredProceduresWrapper.Beschaffung_spLieferantenbestellungLoeschen(lieferantenbestellung);
                        }
                    }

                    // Shown once, however many inbound closes failed.
                    if (draderioErrorOccurred)
                    {
                        DiContainer.Instance.GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                            Properties.Resources.LieferantenBestellung_DRADERIO_Delete_Error_Message,
                            Properties.Resources.LieferantenBestellung_DRADERIO_Delete_Error_Title,
                            CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                            CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error, false);
                    }

                    // Reloads only the order list.
                    _bestellungslisteDataSource.Refresh();
                }
                else
                {
                    this.GetDependencyResolver()
                        .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                        .ShowMessage(
                            EinkaufResources.Beschaffungsverwaltung_BestellungenListe_VersendeteBestellungenKoennenNichtGeloeschtWerden,
                            null,
                            CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                            CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error, false);
                }
            }
        }

        /// <summary>
        /// Builds an incoming invoice for the selected orders. They must all belong to exactly one
        /// supplier.
        /// </summary>
        private void CreateEingangsrechnungen(IEnumerable<BestellungViewModel> bestellungen,
            bool nurGelieferteMenge = false)
        {
            var lieferantenBestellungen = new cylatroLieferantenbestellungList();
            lieferantenBestellungen.AddRange(bestellungen
                .Select(bestellungViewModel =>
                    new cylatroLieferantenbestellung(bestellungViewModel.BestellungKey))
                .ToList());

            // An empty selection gives zero distinct suppliers, so it also shows the
            // mixed-suppliers message and returns.
            if (lieferantenBestellungen
                    .Select(lieferantenbestellung => lieferantenbestellung.kLieferant)
                    .Distinct().Count() != 1)
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(BestellungslisteResources
                        .BestellungslisteController_CreateEingangsrechnungen_UnterschiedlicheLieferanten_Messagebox_Text,
                        null,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Exclamation, false);
                return;
            }

            using (var frmEingangsrechnung = new Eingangsrechnung(lieferantenBestellungen, nurGelieferteMenge))
            {
                // When the form takes over no positions, the message depends on the mode, and the
                // method returns before the dropshipping prompt.
                if (!frmEingangsrechnung.HasPositionen)
                {
                    var messageText = nurGelieferteMenge
                        ? BestellungslisteResources
                            .BestellungslisteController_CreateEingangsrechnungen_NurGelieferteMenge_KeinePositionenUebernommen_Messagebox_Text
                        : BestellungslisteResources
                            .BestellungslisteController_CreateEingangsrechnungen_AllePositionen_KeinePositionenUebernommen_Messagebox_Text;

                    this.GetDependencyResolver()
                        .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                        .ShowMessage(messageText, false);
                    return;
                }

                // Positions already on another incoming invoice cause a Yes/No question. Only No
                // cancels, and any other answer goes on to the dialog.
                if (cylatroEingangsrechnungposList.IstBereitsAufEingangsrechnung(
                        lieferantenBestellungen.Select(item => item.kLieferantenBestellung)
                            .ToList()))
                {
                    var messageText = lieferantenBestellungen.Count > 1
                        ? BestellungslisteResources
                            .BestellungslisteController_CreateEingangsrechnungen_PositionenBereitsAufAndererEingangsrechnung_LieferantenbestellungMultiple_Messagebox_Text
                        : BestellungslisteResources
                            .BestellungslisteController_CreateEingangsrechnungen_PositionenBereitsAufAndererEingangsrechnung_LieferantenbestellungSingle_Messagebox_Text;

                    if (this.GetDependencyResolver()
                            .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                            .ShowMessage(messageText,
                                null,
                                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo,
                                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false) ==
                        CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No)
                    {
                        return;
                    }
                }

                frmEingangsrechnung.ShowDialog();
            }

            // Runs after the invoice dialog closes, whatever its result.
            AbfrageDropshippingLieferschein(lieferantenBestellungen);
        }

        /// <summary>
        /// Offers to mark open dropshipping delivery notes of the given orders as shipped. This
        /// runs only while the list filter mode equals Teilgeliefert, compared as integers.
        /// </summary>
        private void
            AbfrageDropshippingLieferschein(IEnumerable<cylatroLieferantenbestellung> lLieferantenBestellungen)
        {
            if (lLieferantenBestellungen == null ||
                (int)_bestellungslisteDataSource.Filter.Modus != (int)galviVia.Status.Teilgeliefert)
                return;

            // Keeps orders whose status, read again from the database, no longer equals the filter
            // mode and whose dropshipping note is not shipped. Example: with the filter on
            // Teilgeliefert, an order just closed as Geliefert qualifies.
            var liste = lLieferantenBestellungen.Where(IstDropshippingLieferscheinOffen)
                .ToList();

            if (!liste.Any()) return;

            // One question covers all candidate orders, and any answer other than Yes leaves them
            // unchanged.
            if (this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(
                        EinkaufResources.Beschaffungsverwaltung_BestellungenListe_OffeneLieferscheineZuDropshippingErmitteltLieferscheineVersendenFrage,
                        null,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
            {
                return;
            }

            foreach (cylatroLieferantenbestellung lieferantenbestellung in liste)
            {
                // Only the first shipment record of each note is used. An order without one is
                // skipped.
                var oVersand = cylatroVersandList.FindByLieferschein(lieferantenbestellung
                    .DropShippingLieferschein.kLieferschein).FirstOrDefault();
                if (oVersand != null)
                {
                    oVersand.dVersendet = DateTime.Now;
                    oVersand.updateInDB();

                    // Completes the shipment for the delivery note with shipping mail turned off.
                    new VersandabschlussService
                            { VersandmailSenden = TriStateBool.False }
                        .SetzeVersandabschluss(lieferantenbestellung.DropShippingLieferschein
                            .kLieferschein);
                }
            }
        }

        /// <summary>
        /// Loads all open positions of the order and passes them to the overload. The order is
        /// copied with keys, so the reminder refers to the same order.
        /// </summary>
        private void SendeRueckstandsErinnerung(cylatroObject oObject)
        {
            var oBestellung = new cylatroLieferantenbestellung();
            oBestellung.fillFromCylatroObject(oObject, cylatroObject.CopyOptions.CopyWithKeys);
            var lOffenePositionen = new cylatroLieferantenbestellungposList();
            lOffenePositionen.FillWithOpenPositionsFromLieferantenBestellung(oBestellung);
            SendeRueckstandsErinnerung(oBestellung, lOffenePositionen);
        }

        /// <summary>
        /// Records a backlog reminder for the open positions, prints it, and publishes an event. An
        /// empty position list does nothing.
        /// </summary>
        private void SendeRueckstandsErinnerung(cylatroLieferantenbestellung oBestellung,
            cylatroLieferantenbestellungposList lOffenePositionen)
        {
            if (lOffenePositionen.Count == 0) return;

            // The previous reminder date is kept so that it can be restored if printing fails.
            var dOldRueckstandsmahnung = oBestellung.dAngemahnt;
            oBestellung.SetValue("dAngemahnt", DateTime.Now);

            var oMahnung = new cylatroLieferantenbestellungerinnerung();
            oMahnung.CreateFromLieferantenbestellung(oBestellung);
            StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(oBestellung);

            // The reminder row is inserted here, and the value insertInDB returns is what the
            // output element prints.
            var output = new LieferantenbestellungerinnerungAusgabeElement(new[] { oMahnung.insertInDB() });

            var lOffenePositionenMahnung = new cylatroLieferantenbestellungerinnerungposList();
            lOffenePositionenMahnung.FillWithOpenPositions(lOffenePositionen, oMahnung);

            lOffenePositionenMahnung.Save();

            // When output reports failure, the reminder positions and the reminder are deleted,
            // and the order gets its old reminder date back. No event is published and nothing is
            // refreshed.
            if (!AusgabeController.Instance.Erweitert(output, new AusgabeEinstellungen(output, AusgabeModus.Drucken)))
            {
                oMahnung.Mahnungspositionen.deleteInDB(true);
                oMahnung.Delete();
                oBestellung.dAngemahnt = dOldRueckstandsmahnung;
                StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(oBestellung);
                return;
            }

            var messagingController = DiContainer.Instance.GetInstance<IDMSEventPublisher>();
            // The key wraps the reminder's id, not the order's, and goes with the NEW_DOCUMENT
            // event.
            var key = new LieferantenBestellungKey(oMahnung.Id);
            messagingController.PublishSupplierOrderReminderFireAndForget(key, "NEW_DOCUMENT", DateTime.Now);

            _bestellungslisteDataSource.Refresh();
        }

        /// <summary>
        /// Sets or clears the confirmed flag on the selected orders, skipping those whose list row
        /// already has the wanted value.
        /// </summary>
        private void BestaetigtSetzen(IEnumerable<BestellungViewModel> bestellungen, bool bestätigt)
        {
            var lNodes = bestellungen.ToList();

            if (!lNodes.Any())
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(EinkaufResources.Beschaffungsverwaltung_BestellungenListe_MindestensEineBestellungMussMarkiertSein, false);
                return;
            }

            foreach (var bestellung in lNodes.Where(bestellung => bestellung.Bestaetigt != bestätigt)
                         .Select(b => new cylatroLieferantenbestellung(b.BestellungKey)))
            {
                // Each order is loaded twice: the object loaded here is saved with the new flag,
                // and the one from the projection goes to cyteVo.NotifyReceiver with code 5.
                var lieferantenbestellung = new cylatroLieferantenbestellung(bestellung.kLieferantenBestellung);
                lieferantenbestellung.Bestaetigt = bestätigt;
                StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(lieferantenbestellung);
                cyteVo.cyteVo.NotifyReceiver(bestellung, 5);
            }

            Refresh();
        }

        /// <summary>
        /// Opens the fulfillment inbound details of exactly one selected order. Any other count
        /// returns with no message. Being async void, its caller does not wait for the window.
        /// </summary>
        private async void ActionDraderioDetaillierteInformationenOeffnenOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionDraderioDetaillierteInformationenOeffnenOnRun");

            var lBestellung = actionRunEventArgs.Element;

            if (lBestellung.Count != 1)
            {
                return;
            }

            await CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts.Draderio.Shared.InboundUiService.ShowInboundDetails(
                lBestellung.Select(s => s.BestellungKey).Single());
        }
        /// <summary>
        /// Closes the fulfillment inbound of an order without asking the user, which is how closing
        /// orders differs from deleting them. An order without an inbound returns true, and
        /// otherwise the result of the close is returned.
        /// </summary>
        private bool CloseDraderioInbound(cylatroLieferantenbestellung lieferantenbestellung)
        {
            var service = CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared.InboundService;
            var key = new LieferantenBestellungKey(lieferantenbestellung.kLieferantenBestellung);

            if (service.IsDraderioInbound(key))
            {
                var inboundInfo = service.GetDraderioInboundInfo(key);

                var closed = service.Close(inboundInfo);

                if (!closed)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Reads the order's status again by key and compares it with the current filter mode, so a
        /// change made by the calling action is taken into account.
        /// </summary>
        private bool IstDropshippingLieferscheinOffen(cylatroLieferantenbestellung oLieferantenBestellung)
        {
            return (int)new cylatroLieferantenbestellung(oLieferantenBestellung.kLieferantenBestellung).nStatus !=
                   (int)_bestellungslisteDataSource.Filter.Modus && !oLieferantenBestellung.DropShippingLieferschein.Versendet;
        }

        /// <summary>
        /// Result of DeleteDraderioInbound. As that method builds it, WithDraderioError is true
        /// only together with Success being false.
        /// </summary>
        private readonly struct DraderioDeleteInboundResult(bool success, bool withDraderioError)
        {
            public bool Success { get; } = success;

            public bool WithDraderioError { get; } = withDraderioError;
        }
    }
}
