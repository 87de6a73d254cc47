/*
 * Connects the actions of a supplier-order list control to handlers that load supplier orders and
 * their positions by key, change them through stored procedures or object saves, show dialogs, and
 * then refresh the order list and position list data sources. The constructor subscribes the
 * handlers, and the position list's change event writes grid edits straight back. Most order
 * handlers follow the same pattern: check the selection, ask for confirmation, act on each order,
 * possibly offer to mark dropshipping shipments as sent, and refresh. Fulfillment-network inbound
 * records are closed before orders are closed or deleted. The reminder and duplication flows write
 * several linked records in a fixed order, and the reminder flow undoes its writes when printing
 * is not completed.
 */
namespace melveFen.Forms.Einkaufsverwaltung.Bestellungsliste
{
    using System;
    using melveFen.Forms.Beschaffung;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using CYLATRO.Ausgabe;
    using CYLATRO.Ausgabe.Einstellungen;
    using CYLATRO.Ausgabe.Elemente;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.Workflow;
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Infrastructure.Shared;
    using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio;
    using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Merchant.Inbound;
    using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Shared.Inbound;

    using talteNor.Actions;

    using privaNix;

    using melveFen.Classes.Ausgabe;
    using melveFen.Classes.CppConnector;
    using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall;
    using melveFen.Classes.Rechteverwaltung;
    using melveFen.Classes.Versand.VersanddatenImport.Handler;
    using melveFen.ControllerClasses.ArtikelDetails;
    using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
    using melveFen.Forms.Einkauf;
    using melveFen.Forms.Beschaffung.Eingangsrechnung;
    using melveFen.Forms.Einkauf.Lagerauswahl;
    using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms;
    using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Models;
    using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
    using melveFen.Properties;
    using melveFen.Workflows;
    using melveFen.Workflows.Services;

    using prireTec;
    using prireTec.Attributes;
    using prireTec.classes;
    using prireTec.classes.solsaTec;
    using CYLATRO.Data.Contracts.TransferObjects.Authorization;

    using cyteVo;

    using lanvaFen.Linq;

    using log4net;

    using Status = prireTec.classes.solsaTec.galviVia.Status;

    public class BestellungslisteController
    {
        /// <summary>
        /// Used for a Debug trace line at the start of most handlers.
        /// </summary>
        private readonly ILog _logger;

        /// <summary>
        /// Order list data source. Besides being refreshed, its Filter.Modus decides whether
        /// UpdateDropshippingVersand offers to mark shipments as sent, and
        /// IstDropshippingNichtVersendet compares order statuses against it.
        /// </summary>
        private readonly BestellungslisteDataSource _bestellungslisteDataSource;

        /// <summary>
        /// Position list data source. Its SelectedItems supply the positions for backlog reminders,
        /// and its BestellungPositionChanged event triggers the immediate save of confirmation
        /// values.
        /// </summary>
        private readonly PositionslisteDataSource _positionslisteDataSource;

        /// <summary>
        /// Created once per controller for the supplier-order workflow object, so every custom
        /// workflow started from this list runs against supplier orders.
        /// </summary>
        private readonly CustomWorkflowService _customWorkflowService;

        /// <summary>
        /// Subscribes each action's Run event and the position change event to this controller.
        /// Nothing here unsubscribes, so the control's actions keep this controller alive as long
        /// as they exist.
        /// </summary>
        public BestellungslisteController(
            BestellungslisteControl control,
            ILog logger,
            BestellungslisteDataSource bestellungslisteDataSource,
            PositionslisteDataSource positionslisteDataSource)
        {
            this._logger = logger;
            this._bestellungslisteDataSource = bestellungslisteDataSource;
            this._positionslisteDataSource = positionslisteDataSource;

            this._customWorkflowService = new CustomWorkflowService(WorkflowObjectId.Lieferantenbestellung);

            control.ActionBestellungAnlegen.Run += this.ActionBestellungAnlegenOnRun;
            control.ActionBestellungBearbeiten.Run += this.ActionBestellungBearbeitenOnRun;
            control.ActionBestellungLieferavis.Run += this.ActionBestellungLieferavisOnRun;
            control.ActionBestellungLoeschen.Run += this.ActionBestellungLoeschenOnRun;
            control.ActionBestellungDuplizieren.Run += this.ActionBestellungDuplizierenOnRun;

            control.ActionBestellungWareneingang.Run += this.ActionBestellungWareneingangOnRun;
            control.ActionBestellungLagerAendern.Run += this.ActionBestellungLagerAendernOnRun;
            control.ActionBestellungKundenAuftragOeffnen.Run += this.ActionKundenAuftragOeffnenOnRun;
            control.ActionBestellungRueckstandserinnerung.Run += this.ActionBestellungRueckstandserinnerungOnRun;

            control.ActionBestellungBestaetigtSetzten.Run += this.ActionBestellungBestaetigtSetztenOnRun;
            control.ActionBestellungUnbestaetigtSetzten.Run += this.ActionBestellungUnbestaetigtSetztenOnRun;
            control.ActionBestellungAbschliessen.Run += this.ActionBestellungAbschliessenOnRun;
            control.ActionBestellungFreigeben.Run += this.ActionBestellungFreigebenOnRun;
            control.ActionBestellungInBearbeitungSetzen.Run += this.ActionBestellungInBearbeitungSetzenOnRun;

            control.ActionCreateEingangsrechnung.Run += this.ActionCreateEingangsrechnungOnRun;
            control.ActionCreateEingangsrechnungNurGeliefert.Run += this.ActionCreateEingangsrechnungNurGeliefertOnRun;
            control.ActionNichtGelieferteAufEinkaufsliste.Run += this.ActionNichtGelieferteAufEinkaufslisteOnRun;

            control.ActionArtikelOeffnen.Run += this.ActionArtikelOeffnenOnRun;
            control.ActionBestellmengeReduzieren.Run += this.ActionBestellmengeReduzierenOnRun;

            control.ActionBestellungWorkflowAusfuehren.Run += this.ActionBestellungWorkflowAusfuehrenOnRun;

            control.ActionDraderioDetaillierteInformationOeffnen.Run += this.ActionDraderioDetaillierteInformationOeffnenOnRun;

            // Confirmation edits made in the position grid are stored as soon as this event fires,
            // not when the order is saved.
            positionslisteDataSource.BestellungPositionChanged += PositionslisteDataSource_BestellungPositionChanged;
        }

        /// <summary>
        /// The sender must be the changed BestellungPositionViewModel; any other sender makes the
        /// cast throw InvalidCastException. The confirmed quantity, date, price and flag are
        /// written in one stored-procedure call, and then both lists are reloaded so both grids
        /// show the stored values.
        /// </summary>
        private void PositionslisteDataSource_BestellungPositionChanged(object sender, EventArgs e)
        {
            var datenquelle = (BestellungPositionViewModel)sender;
            StoredProceduresWrapper.SpLieferantenBestellungPosBearbeitenMitBestaetigung(
                new cylatroLieferantenbestellungpos(datenquelle.BestellungPosId), datenquelle.BestaetigteMenge,
                datenquelle.BestaetigtesLieferdatum, datenquelle.BestaetigterPreis, datenquelle.PositionBestaetigt);

            RefreshAllDataSources();
        }

        /// <summary>
        /// Closes each selected order manually. Its delivery date becomes now, a dropshipping order
        /// becomes Abgeschlossen, and every other order becomes Geliefert. An order whose inbound
        /// cannot be closed is skipped without a message. It is neither changed nor passed on to
        /// the shipment prompt.
        /// </summary>
        public void ActionBestellungAbschliessenOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellungAbschliessenOnRun");

            var lLieferanten = new List<cylatroLieferantenbestellung>();
	        IList<BestellungViewModel> selectedBestellungen = actionRunEventArgs.Element;
	        // An empty selection shows a hint and returns before the confirmation question is
	        // asked.
	        if (!selectedBestellungen.Any())
	        {
				cylatroMessageBox.Show(Resources.BestellungsListeController_ActionBestellungAbschliessenOnRun_Bitte_waehlen_Sie_eine_Bestellung_aus_, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		        return;
	        }

	        if (cylatroMessageBox.Show(Resources.BestellungslisteController_Bestellungen_abschliessen, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                foreach (BestellungViewModel bestellung in selectedBestellungen)
                {
                    var oBestellung = new cylatroLieferantenbestellung(bestellung.BestellungKey);

                    // The inbound is closed before anything is written, so a failed close leaves
                    // the order exactly as it was.
                    if (this.TryCloseDraderioInbound(oBestellung) == false)
                    {
                        continue;
                    }

                    oBestellung.dLieferdatum = DateTime.Now;
                    // For example, an order in status Dropshipping goes to Abgeschlossen, while an
                    // order in Versendet or Teilgeliefert goes to Geliefert.
                    oBestellung.SetStatus(oBestellung.nStatus == Status.Dropshipping ? Status.Abgeschlossen : Status.Geliefert);
                    // Records that this order was closed by the user through this action.
                    oBestellung.nManuellAbgeschlossen = 1;
                    StoredProcedures.SpLieferantenBestellungBearbeiten(oBestellung);
                    // The status change is dispatched only after the stored procedure has written
                    // the new status and delivery date.
                    oBestellung.DispatchStatusChange();

                    lLieferanten.Add(oBestellung);
                }

	            // Only the orders that were actually closed are passed on, so skipped orders never
	            // trigger the shipment question.
	            this.UpdateDropshippingVersand(lLieferanten);

				this.RefreshAllDataSources();
            }
        }

	    /// <summary>
	    /// Releases the selected orders. Only orders whose status is NichtAbgeschlossen are moved
	    /// to Versendet; orders in any other status are ignored without a message.
	    /// </summary>
	    public void ActionBestellungFreigebenOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
	    {
		    this._logger.Debug("BestellungsListeController.ActionBestellungFreigebenOnRun");

		    IList<BestellungViewModel> selectedBestellungen = actionRunEventArgs.Element;
		    if (!selectedBestellungen.Any())
		    {
			    cylatroMessageBox.Show(Resources.BestellungsListeController_ActionBestellungAbschliessenOnRun_Bitte_waehlen_Sie_eine_Bestellung_aus_, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			    return;
		    }

		    foreach (BestellungViewModel bestellung in selectedBestellungen.Where(item => item.Business.Status == Status.NichtAbgeschlossen))
		    {
				cylatroLieferantenbestellung oBestellung = new cylatroLieferantenbestellung(bestellung.BestellungKey)
				{
					FilledFromDB = true
				};
			    oBestellung.SetStatus(Status.Versendet);
				StoredProcedures.SpLieferantenBestellungBearbeiten(oBestellung);
			    oBestellung.DispatchStatusChange();
		    }

		    // The lists are refreshed even when no selected order qualified.
		    this.RefreshAllDataSources();
		}

        /// <summary>
        /// Runs the chosen workflow event for the given object keys. Only the order list is
        /// reloaded afterwards, not the position list.
        /// </summary>
        private void ActionBestellungWorkflowAusfuehrenOnRun(object sender, ActionRunEventArgs<WorkflowItems> e)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellungWorkflowAusfuehrenOnRun");

            this._customWorkflowService.ExecuteCustomWorkflow(e.Element.DispatcherEventInfoId, e.Element.ObjektPks);

            this._bestellungslisteDataSource.Refresh();
        }

        /// <summary>
        /// Opens the customer order behind a dropshipping order. Single() throws unless exactly one
        /// order is selected. The delivery note created for the dropshipping order is loaded first,
        /// and its order key is then used. A key of 0 or less means no customer order was found.
        /// </summary>
        private void ActionKundenAuftragOeffnenOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> e)
        {
            var oLieferschein = new cylatroLieferschein();
            oLieferschein.fillByDropShippingBestellung(e.Element.Single().BestellungKey);
            var orderId = oLieferschein.Auftrag.kBestellung;

            if (orderId > 0)
            {
                CppConnector.Instance.AuftragBearbeiten(orderId, SourceWindow.Einkauf);
            }
            else
            {
                cylatroMessageBox.Show(Resources.Dropshipping_Bestellkunden_nicht_gefunden_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Opens goods receipt for exactly one order, prefilled with the order's own order number.
        /// An order without its own number does nothing and shows no message. If the user lacks the
        /// right, no dialog opens, but the shipment prompt and the refresh still run.
        /// </summary>
        public void ActionBestellungWareneingangOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellungWareneingangOnRun");

            var selectedBestellungen = actionRunEventArgs.Element;
            if (selectedBestellungen.Count == 1)
            {
                var oBestellung = new cylatroLieferantenbestellung(selectedBestellungen.First().BestellungKey);
                if (!string.IsNullOrEmpty(oBestellung.cEigeneBestellnummer))
                {
                    using (var wareneingang = new Wareneingang())
                    {
                        if (Wareneingang.HatBenutzerRecht())
                        {
                            wareneingang.Bestellnummer = oBestellung.cEigeneBestellnummer;
                            if (wareneingang.ShowDialog() == DialogResult.OK)
                            {
                                // After the dialog returns OK, an order that is not yet confirmed
                                // is marked confirmed. A fresh instance is loaded by key, and only
                                // nBestaetigt is changed on it before Save.
                                if (oBestellung.nBestaetigt != 1)
                                {
                                    var updateOrder = new cylatroLieferantenbestellung(oBestellung.kLieferantenBestellung);
                                    updateOrder.nBestaetigt = 1;
                                    updateOrder.Save();
                                }
                            }
                        }
                    }

                    // This runs whatever the dialog returned. IstDropshippingNichtVersendet
                    // reloads the status itself, so it sees a status change made during goods
                    // receipt.
                    this.UpdateDropshippingVersand(new[] { oBestellung });
                    this.RefreshAllDataSources();
                }
            }
            else
            {
                cylatroMessageBox.Show(Resources.BestellungslisteController_ActionWareneingang_Es_darf_genau_eine_Bestellung_gewaehlt_werden, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// The warehouse can only change for orders whose status is below Teilgeliefert. With a
        /// mixed selection, the user is warned once about the others, and the eligible orders are
        /// still changed. For example, of three selected orders with one Teilgeliefert, two get the
        /// new warehouse.
        /// </summary>
        public void ActionBestellungLagerAendernOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellungLagerAendernOnRun");

            var selectedBestellungen = actionRunEventArgs.Element;
            if (!selectedBestellungen.Any())
            {
                cylatroMessageBox.Show(Resources.BestellungsListeController_ActionBestellungLagerAendern_Bitte_waehlen_Sie_eine_Bestellung_aus_, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // The array is built from the same view-model instances, so Except below finds exactly
            // the orders that were left out.
            var toChange = selectedBestellungen.Where(item => item.Business.Status < Status.Teilgeliefert).ToArray();
            if (!toChange.Any())
            {
                cylatroMessageBox.Show(Resources.BestellungsListeController_ActionBestellungLagerAendern_Lager_kann_nur_bei_nicht_freigegebenen_Bestellungen_geaendert_werden_, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // This is only a warning: execution goes on to the warehouse choice for the eligible
            // orders.
            if (selectedBestellungen.Except(toChange).Any())
            {
                cylatroMessageBox.Show(Resources.BestellungsListeController_ActionBestellungLagerAendern_Lagerwechsel_von_freigegebenen_Bestellungen_nicht_moeglich_, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            // A returned id of 0 or less leaves every order unchanged and skips the refresh.
            var lagerId = LagerauswahlController.ShowAndSelectLager();
            if (lagerId > 0)
            {
                foreach (var bestellung in toChange)
                {
                    var oBestellung = new cylatroLieferantenbestellung(bestellung.BestellungKey)
                    {
                        kLager = lagerId
                    };
                    oBestellung.Save();
                }
                this.RefreshAllDataSources();
            }
        }

        /// <summary>
        /// Prints a backlog reminder for the first selected order only, using the positions
        /// selected in the position grid. Each selected position is loaded by its key and then
        /// given the first order's key before it is checked.
        /// </summary>
        public void ActionBestellungRueckstandserinnerungOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellungRueckstandserinnerungOnRun");

            // With no order selected, the method returns without any message.
            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }

            var lieferBestellung = new cylatroLieferantenbestellung(actionRunEventArgs.Element.FirstOrDefault().BestellungKey);
            var positions = this._positionslisteDataSource.SelectedItems;

            var selectedPositions = new cylatroLieferantenbestellungposList();
            foreach (var position in positions)
            {
                var lieferBestellPosition = new cylatroLieferantenbestellungpos(position.BestellungPosId);
                lieferBestellPosition.kLieferantenBestellung = lieferBestellung.kLieferantenBestellung;
                // A position counts when its type number is below 2 and less has been delivered
                // than ordered. For example, type 1 with 10 ordered and 4 delivered is included,
                // while 10 of 10 delivered is not.
                if ((int)lieferBestellPosition.nPosTyp < 2 && lieferBestellPosition.Geliefert < lieferBestellPosition.fMenge)
                {
                    selectedPositions.Add(lieferBestellPosition);
                }
            }

            // If no selected position qualifies, the user is asked. Answering No ends the action,
            // and answering Yes uses every open position of the order. Otherwise only the
            // qualifying selected positions go into the reminder.
            switch (selectedPositions.Count)
            {
                // The guard, and with it the message box, is only evaluated when the count is 0.
                // The second case 0 is therefore reached only after the user answered Yes.
                case 0 when
                cylatroMessageBox.Show(Resources.BestellungslisteController_Rueckstandserinnerung_empty,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) != DialogResult.Yes:
                    return;
                case 0:
                    this.HandleNonStockableForPurchaseList(lieferBestellung);
                    return;
                default:
                    this.HandleStockableForPurchaseList(lieferBestellung, selectedPositions);
                    break;
            }
        }

        /// <summary>
        /// Copies the order into a new instance with copy option 0 and loads all its open
        /// positions. It then takes the same path as a manual selection, and if the order has no
        /// open positions, nothing is written.
        /// </summary>
        private void HandleNonStockableForPurchaseList(cylatroObject lieferBestellungObjekt)
        {
            var lieferBestellung = new cylatroLieferantenbestellung();
            lieferBestellung.fillFromCylatroObject(lieferBestellungObjekt, 0);
            var notDeliveredPositions = new cylatroLieferantenbestellungposList();
            notDeliveredPositions.FillWithOpenPositionsFromLieferantenBestellung(lieferBestellung);

            this.HandleStockableForPurchaseList(lieferBestellung, notDeliveredPositions);
        }

        /// <summary>
        /// Sets the reminder date, builds the reminder from the order, saves the order, inserts the
        /// reminder, saves its positions and then opens print output. If output is not completed,
        /// the reminder positions and the reminder are deleted, and the previous reminder date is
        /// restored and saved again.
        /// </summary>
        private void HandleStockableForPurchaseList(cylatroLieferantenbestellung lieferBestellung, cylatroLieferantenbestellungposList selectedPositions)
        {
            if (selectedPositions.Count == 0)
            {
                return;
            }

            // The previous reminder date is kept here so the rollback below can restore it.
            var altesAngemahntDatum = lieferBestellung.dAngemahnt;
            lieferBestellung.SetValue("dAngemahnt", DateTime.Now);

            var oErinnerung = new cylatroLieferantenbestellungerinnerung();
            oErinnerung.CreateFromLieferantenbestellung(lieferBestellung);

            StoredProcedures.SpLieferantenBestellungBearbeiten(lieferBestellung);

            // The output element is built from the reminder inserted here. The reminder must
            // therefore be in the database before printing starts.
            var erinnerungsausgabeElement = new LieferantenbestellungerinnerungAusgabeElement(oErinnerung.insertInDB().Yield().ToList());

            var positionen = new cylatroLieferantenbestellungerinnerungposList();
            // Reminder positions are created from the chosen order positions and linked to the
            // reminder inserted above.
            positionen.FillWithOpenPositions(selectedPositions, oErinnerung);
            positionen.Save();

            AusgabeController ausgabe = AusgabeController.Instance;
            // Output opens in print mode. A true result keeps all writes and refreshes only the
            // order list.
            if (ausgabe.Erweitert(
                erinnerungsausgabeElement,
                new AusgabeEinstellungen(
                    erinnerungsausgabeElement,
                    AusgabeModus.Drucken,
                    null,
                    null)))
            {
                this._bestellungslisteDataSource.Refresh();
                return;
            }

            // The positions are deleted before the reminder itself, and then the order's reminder
            // date is written back.
            oErinnerung.Mahnungspositionen.deleteInDB(true);
            oErinnerung.Delete();
            lieferBestellung.dAngemahnt = altesAngemahntDatum;
            StoredProcedures.SpLieferantenBestellungBearbeiten(lieferBestellung);
        }

        /// <summary>
        /// Sets the confirmed flag on the selected orders through the shared
        /// SetBestaetigungBestellung path.
        /// </summary>
        public void ActionBestellungBestaetigtSetztenOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellungBestaetigtSetztenOnRun");

            this.SetBestaetigungBestellung(actionRunEventArgs.Element, true);
        }

        /// <summary>
        /// Puts the selected orders into processing. All keys are validated together with the
        /// inbound service first, and if any error is reported, no order is changed. After a
        /// successful validation, each order is set in processing and then offered to the shipment
        /// prompt.
        /// </summary>
        public void ActionBestellungInBearbeitungSetzenOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellungInBearbeitungSetzenOnRun");

            var selectedItems = actionRunEventArgs.Element;
            if (selectedItems.Any() == false)
            {
                cylatroMessageBox.Show(Resources.BestellungsListeController_ActionBestellungAbschliessenOnRun_Bitte_waehlen_Sie_einen_Eintrag_aus_, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            var keys = selectedItems.Select(x => new LieferantenBestellungKey(x.BestellungKey)).ToList();
            // RunSync blocks the UI thread until the asynchronous validation has finished.
            var inboundValidationResult = AsyncHelpers.RunSync(() => Merchant.InboundService.ValidateLieferantenbestellungInBearbeitungSetzen(keys));
            if (inboundValidationResult.HasErrors)
            {
                cylatroMessageBox.Show(inboundValidationResult.GetErrorMessage(), Resources.BestellungListe_ActionCode_Cant_be_carried_out, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            var lieferantenBestellungen = new List<cylatroLieferantenbestellung>();
            foreach (var selectedItem in selectedItems)
            {
                var lieferantenbestellung = new cylatroLieferantenbestellung(selectedItem.BestellungKey)
                {
                    FilledFromDB = true
                };
                lieferantenbestellung.setzeStatusInBearbeitung();

                lieferantenBestellungen.Add(lieferantenbestellung);
            }

            this.UpdateDropshippingVersand(lieferantenBestellungen);

            this.RefreshAllDataSources();
        }

        /// <summary>
        /// Clears the confirmed flag on the selected orders. Orders that are already unconfirmed
        /// are skipped inside SetBestaetigungBestellung.
        /// </summary>
        public void ActionBestellungUnbestaetigtSetztenOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellungUnbestaetigtSetztenOnRun");

            this.SetBestaetigungBestellung(actionRunEventArgs.Element, false);
        }

        /// <summary>
        /// Opens article details only when exactly one position is selected; any other count is
        /// ignored without a message. An article key of 0 or less means the article was not found.
        /// Both lists are refreshed after the details call returns.
        /// </summary>
        public void ActionArtikelOeffnenOnRun(object sender, ActionRunEventArgs<IList<BestellungPositionViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungslisteController.ActionArtikelOeffnenOnRun");

            var selectedPositionen = actionRunEventArgs.Element;
            if (selectedPositionen.Count != 1)
            {
                return;
            }

            var artikel = new jallaZa(selectedPositionen.First().ArtikelId);
            if (artikel.kArtikel > 0)
            {
                ArtikelDetailsController.Run(artikel, ArtikeldetailsTabPage.Allgemein);
                this.RefreshAllDataSources();
            }
            else
            {
                cylatroMessageBox.Show(Resources.BestellungslisteController_ActionBestellungLoeschenOnRun_Artikel_nicht_gefunden, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sets each selected position's ordered quantity to its delivered quantity; for example,
        /// 10 ordered and 6 delivered becomes 6. A single question before the loop decides whether
        /// every loaded position's article is also marked as not orderable.
        /// </summary>
        public void ActionBestellmengeReduzierenOnRun(object sender, ActionRunEventArgs<IList<BestellungPositionViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellmengeReduzierenOnRun");

            var selectedBestellungspositionen = actionRunEventArgs.Element;
            var lieferanten = new List<cylatroLieferantenbestellung>();
            // The answer is taken once and applied to every position, including positions whose
            // quantity does not change.
            var isNotPurchasable = cylatroMessageBox.Show(Resources.BestellungsListeController_ActionBestellmengeReduzierenOnRun_Setze_Artikel_inkl__aller_Varianten_auf_nicht_bestellbar, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
            // Each position is loaded twice: first by the view-model key, then again by the key
            // read from that first load, with -1 as the default. Only positions found in the
            // database are processed, so a position that no longer exists is skipped.
            foreach (var bestellungsposition in selectedBestellungspositionen
                                                    .Select(pos => new cylatroLieferantenbestellungpos(pos.BestellungPosId))
                                                    .Select(oObject => new cylatroLieferantenbestellungpos(oObject.GetInt32OrDefault("kLieferantenBestellungPos", -1)))
                                                    .Where(oBestellPos => oBestellPos.FilledFromDB))
            {
                var altesBestellmenge = bestellungsposition.fMenge;
                bestellungsposition.fMenge = bestellungsposition.Geliefert;
                StoredProcedures.SpLieferantenBestellungPosBearbeiten(bestellungsposition);

                // Positions without an article key are left out of the not-orderable change.
                if (isNotPurchasable && bestellungsposition.kArtikel > 0)
                {
                    var artikel = new jallaZa(bestellungsposition.kArtikel);
                    artikel.IstBestellbar = false;
                    artikel.Save();
                }

                // An order is only recorded when its position was actually reduced. An order with
                // several reduced positions is added once for each of them.
                if (bestellungsposition.fMenge < altesBestellmenge)
                {
                    lieferanten.Add(bestellungsposition.Lieferantenbestellung);
                }
            }

            // The status update is run once for each order of the selected positions. It is
            // called even when no position was loaded.
            foreach (var bestellungId in selectedBestellungspositionen.Select(pos => pos.BestellungId).Distinct())
            {
                StoredProcedures.Lieferantenbestellung_spLieferantenBestellungStatusUpdate(bestellungId, 0);
            }

            // Listeners are notified after all status updates, once per collected entry.
            NotifyLieferantenbestellungenGeaendert(lieferanten);
            this.RefreshAllDataSources();
        }

        /// <summary>
        /// Collects the open quantity of every article over all positions of the selected orders
        /// and hands the totals to the purchase-list dialog. It can first reduce those positions to
        /// their delivered quantity, and the status update runs for every order in either case.
        /// </summary>
        public void ActionNichtGelieferteAufEinkaufslisteOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionNichtGelieferteAufEinkaufslisteOnRun");

            var selectedBestellungen = actionRunEventArgs.Element;
            // The German question is made plural by appending "en" and "n" when more than one
            // order is selected.
            var bestellmengeReduzieren = cylatroMessageBox.Show(
                string.Format(
                    "Sollen die Bestellmengen der gewählten Bestellung{0} auf die gelieferte Menge{1} reduziert werden?",
                    selectedBestellungen.Count > 1 ? "en" : "",
                    selectedBestellungen.Count > 1 ? "n" : ""),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1) == DialogResult.Yes;

            var offeneArtikelmengen = new Dictionary<int, double>();
            foreach (var bestellung in selectedBestellungen)
            {
                var oBestellung = new cylatroLieferantenbestellung(bestellung.BestellungKey);
                foreach (cylatroLieferantenbestellungpos position in oBestellung.PositionenAlt)
                {
                    // Every open position is handled; the open quantities of one article on
                    // several positions are summed.
                    if (position.Geliefert < position.fMenge)
                    {
                        if (position.kArtikel > 0)
                        {
                            // Sums per article across positions and orders. For example, article 5
                            // open by 3 on one position and by 2 on another ends up with 5.
                            // Positions with no article key are not summed, but they are still
                            // reduced when reduction was chosen.
                            offeneArtikelmengen[position.kArtikel] = (offeneArtikelmengen.TryGetValue(position.kArtikel, out var offen) ? offen : 0) + (position.fMenge - position.Geliefert);
                        }

                        if (bestellmengeReduzieren)
                        {
                            position.fMenge = position.Geliefert;
                            StoredProcedures.SpLieferantenBestellungPosBearbeiten(position);
                        }
                    }
                }

                // The status update runs for every selected order, even when no quantity was
                // reduced.
                StoredProcedures.Lieferantenbestellung_spLieferantenBestellungStatusUpdate(oBestellung.kLieferantenBestellung, 0);
            }

            if (offeneArtikelmengen.Count > 0)
            {
                // The dialog receives the article-to-quantity totals; an order without open
                // positions adds nothing.
                var einkaufslisteForm = new ArtikelEinkaufslisteAddMultiArtikel();
                einkaufslisteForm.PushLieferantenBestellungen(offeneArtikelmengen);
                einkaufslisteForm.ShowDialog();
            }
            else
            {
                cylatroMessageBox.Show("Es wurden keine nicht gelieferten Artikel gefunden.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }

            // The lists are only reloaded when quantities were written.
            if (bestellmengeReduzieren)
            {
                this.RefreshAllDataSources();
            }
        }

        /// <summary>
        /// Sends an update notification for each entry, so an order listed twice is notified twice.
        /// </summary>
        private static void NotifyLieferantenbestellungenGeaendert(IEnumerable<cylatroLieferantenbestellung> lieferantenBestellungen)
        {
            foreach (var order in lieferantenBestellungen)
            {
                cyteVo.NotifyReceiver(order, 6, NotifyArguments.Update);
            }
        }

        /// <summary>
        /// Reloads the order list first and then the position list.
        /// </summary>
        private void RefreshAllDataSources()
        {
            this._bestellungslisteDataSource.Refresh();
            this._positionslisteDataSource.Refresh();
        }

        /// <summary>
        /// For each order, copies the header, its LA, RA and supplier records and its positions
        /// into new records and saves them as a new order. When asked, it deletes the original
        /// afterwards. The only caller in this class passes false for both flags.
        /// </summary>
        private void DuplicateBestellungen(IEnumerable<BestellungViewModel> orders, bool keepOrderNumber = false, bool deleteAfterDuplication = false)
        {
            var lLager = new cylatroLieferantenbestellung();
            var tblLager = new cylatroLieferantenbestellungla();
            var tblSupplier = new cylatroLieferantenbestellunglieferant();
            var tblLieferanschrift = new cylatroLieferantenbestellungra();
            var lPosition = new cylatroLieferantenbestellungposList();
            cylatroLieferantenbestellungpos bestellungsPos;

            var orgOrder = new cylatroLieferantenbestellung();
            var orgLager = new cylatroLieferantenbestellungla();
            var orgSupplier = new cylatroLieferantenbestellunglieferant();
            var orgLieferanschrift = new cylatroLieferantenbestellungra();
            var orgPositions = new cylatroLieferantenbestellungposList();
            var lPlace = new List<cylatroLieferantenbestellung>();

            foreach (var order in orders)
            {
                var lieferantenbestellung = order.BestellungKey;
                orgOrder.fillFromDB(lieferantenbestellung);

                // The header is copied without its primary key, so Save below creates a new order.
                lLager.fillFromCylatroObject(orgOrder, cylatroObject.CopyOptions.IgnorePrimaryKey);
                // A price-request number is drawn only when the source is a price request and
                // keepOrderNumber is true. In every other case a new supplier order number is
                // drawn.
                lLager.cEigeneBestellnummer = (orgOrder.nStatus == Status.Preisanfrage) & keepOrderNumber
                                                  ? cylatroLieferantenbestellung.GetPreisanfragenummer(lLager.kFirma)
                                                  : cylatroLieferantenbestellung.GetLieferantenBestellnummer(lLager.kFirma);

                // The delivery date becomes now plus the supplier's lead time in days, with 14
                // days when the lead time is 0 or less. For example, a lead time of 7 gives now
                // plus 7, and 0 gives now plus 14.
                lLager.dLieferdatum = DateTime.Now.AddDays(orgOrder.Lieferant.nLieferzeit > 0
                                                               ? orgOrder.Lieferant.nLieferzeit
                                                               : 14);

                // The LA, RA and supplier records of the source are loaded and copied one after
                // another. Only the LA and RA copies ignore the primary key here; the supplier
                // copy has its key cleared further down.
                orgLager = new cylatroLieferantenbestellungla();
                orgLager.fillFromDB(orgOrder.kLieferantenBestellungLA);

                tblLager = new cylatroLieferantenbestellungla();
                tblLager.fillFromCylatroObject(orgLager, cylatroObject.CopyOptions.IgnorePrimaryKey);

                orgLieferanschrift = new cylatroLieferantenbestellungra();
                orgLieferanschrift.fillFromDB(orgOrder.kLieferantenBestellungRA);

                tblLieferanschrift = new cylatroLieferantenbestellungra();
                tblLieferanschrift.fillFromCylatroObject(orgLieferanschrift, cylatroObject.CopyOptions.IgnorePrimaryKey);

                orgSupplier = new cylatroLieferantenbestellunglieferant();
                orgSupplier.fillFromDB(orgOrder.kLieferantenBestellungLieferant);

                tblSupplier = new cylatroLieferantenbestellunglieferant();
                tblSupplier.fillFromCylatroObject(orgSupplier, 0);

                orgPositions = new cylatroLieferantenbestellungposList();
                // Only positions with a type number below 11, except 6 and 10, are duplicated.
                // Other position types do not appear in the copy.
                orgPositions.fillListFromDB("kLieferantenBestellung =" + lieferantenbestellung + " AND nPosTyp<11 AND nPosTyp<>6 AND nPosTyp<>10");

                lPosition = new cylatroLieferantenbestellungposList();
                foreach (cylatroLieferantenbestellungpos oOrderPos in orgPositions)
                {
                    bestellungsPos = new cylatroLieferantenbestellungpos();
                    bestellungsPos.fillFromCylatroObject(oOrderPos, cylatroObject.CopyOptions.IgnorePrimaryKey);
                    // Every copied position gets the same delivery date as the new header.
                    bestellungsPos.dLieferdatum = DateTime.Now.AddDays(
                        orgOrder.Lieferant.nLieferzeit > 0 ? orgOrder.Lieferant.nLieferzeit : 14);
                    lPosition.Add(bestellungsPos);
                }

                // A price request stays a price request only when keepOrderNumber is false.
                // Otherwise the copy is NichtAbgeschlossen when the global release option is on,
                // and Versendet when it is off.
                if ((orgOrder.nStatus == Status.Preisanfrage) & !keepOrderNumber)
                {
                    lLager.SetStatus(Status.Preisanfrage);
                }
                else
                {
                    lLager.SetStatus(GlobalOptions.LieferantenbestellungFreigeben ? Status.NichtAbgeschlossen : Status.Versendet);
                }

                lLager.dErstellt = DateTime.Now;
                // The links to the source's related records are cleared. They are set again below
                // from the keys of the freshly inserted copies.
                lLager.SetValue("kLieferantenBestellungLA", null);
                lLager.SetValue("kLieferantenBestellungRA", null);
                lLager.SetValue("kLieferantenBestellungLieferant", null);
                lLager.SetValue("cTyp", null);
                lLager.SetValue("cAnmerkung", null);
                lLager.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
                tblLager.SetValue("kLieferantenBestellungLa", null);
                // The LA, RA and supplier copies are inserted before the header is saved, so their
                // generated keys can be stored on the new order.
                tblLager.insertInDB();
                lLager.kLieferantenBestellungLA = tblLager.kLieferantenBestellungLA;
                tblLieferanschrift.SetValue("kLieferantenBestellungRA", null);
                tblLieferanschrift.insertInDB();
                lLager.kLieferantenBestellungRA = tblLieferanschrift.kLieferantenBestellungRA;
                tblSupplier.SetValue("kLieferantenBestellungLieferant", null);
                tblSupplier.insertInDB();
                lLager.kLieferantenBestellungLieferant = tblSupplier.kLieferantenBestellungLieferant;
                // The reminder, print, fax and mail dates are reset to DateTime.MinValue, so the
                // copy starts with none of them set.
                lLager.dAngemahnt = DateTime.MinValue;
                lLager.dGedruckt = DateTime.MinValue;
                lLager.dGefaxt = DateTime.MinValue;
                lLager.dGemailt = DateTime.MinValue;
                lLager.SetValue("cVorlageStandard", null);
                lLager.Save();

                // The new order key is only available after Save, and every copied position needs
                // it.
                int kNewOrder = lLager.kLieferantenBestellung;
                foreach (cylatroLieferantenbestellungpos position in lPosition)
                {
                    position.SetValue("kLieferantenBestellungPos", null);
                    position.kLieferantenBestellung = kNewOrder;
                    // Each position is created through the stored procedure with its key cleared
                    // and linked to the new order.
                    StoredProcedures.SpLieferantenBestellungPosErstellen(lLager, position);
                }

                lPlace.Add(lLager);

                lLager.PositionenAlt = null;

                // The original order, its LA record, its copied positions, its RA and its supplier
                // record are deleted only after the copy is complete.
                if (deleteAfterDuplication)
                {
                    StoredProcedures.SpLieferantenBestellungLoeschen(orgOrder);
                    orgLager.Delete();

                    foreach (var lwfos in orgPositions)
                    {
                        StoredProcedures.SpLieferantenBestellungPosLoeschen(lwfos);
                    }

                    orgLieferanschrift.Delete();
                    orgSupplier.Delete();
                }

                if (keepOrderNumber)
                {
                    lLager.DispatchStatusErstellt();
                }

                lLager.DispatchStatusChange();
            }

            // The text depends on the status of the last source order processed, because orgOrder
            // is reused for every order in the loop.
            string lKeys = "Bitte prüfen Sie die neuen Bestellungen";
            if (orgOrder.nStatus == Status.Preisanfrage)
            {
                lKeys += ", damit Sie dort zugeordnet Preise eintragen können";
            }
            else
            {
                lKeys += "!";
            }

            // A single copy opens straight in the edit form; several copies only produce a summary
            // message. With no orders at all, the message path is taken.
            if (lPlace.Count == 1)
            {
                using (var oForm = LieferantenBestellungManuellEx.CreateEditInstance(lPlace[0], true))
                {
                    oForm.ShowDialog();
                }
            }
            else
            {
                // Which message is shown depends on the status of the last copy created.
                if (lLager.nStatus != Status.Preisanfrage)
                {
                    cylatroMessageBox.Show(string.Format(Resources.BestellungslisteController_umgewandelt_Bestellungen, lKeys), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    cylatroMessageBox.Show(string.Format(Resources.BestellungslisteController_umgewandelt_, lKeys), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }

            this._bestellungslisteDataSource.Refresh();
        }

	    /// <summary>
	    /// The result is Success true when there is no inbound, or when the user confirms and the
	    /// close succeeds. It is false when the user declines. WithDraderioError is set only when the
	    /// close itself fails.
	    /// </summary>
	    private FluentlyValidationResult HandleDraderioInboundVerificationBeforeClosePO(cylatroLieferantenbestellung lieferantenbestellung)
	    {
		    // This path asks the user through ConfirmDeletion before closing the inbound, unlike
		    // TryCloseDraderioInbound.
		    var draderioInboundService = Shared.InboundService;
            LieferantenBestellungKey key = new LieferantenBestellungKey(lieferantenbestellung.kLieferantenBestellung);
            var draderioInboundInfo = draderioInboundService.GetDraderioInboundInfo(key);
            bool draderioGroupHasErrors = false;
		    bool outcome = true;
		    if (draderioInboundInfo == null)
		    {
				return new FluentlyValidationResult(outcome, draderioGroupHasErrors);
		    }

		    // If the user declines, the result has Success false and WithDraderioError false, so
		    // the caller skips the order without reporting an error.
		    var shouldClosePo = draderioInboundService.ConfirmDeletion(draderioInboundInfo);
		    if (shouldClosePo == false)
		    {
				outcome = false;
				return new FluentlyValidationResult(outcome, draderioGroupHasErrors);
			}

		    var draderioCloseInboundResult = draderioInboundService.Close(draderioInboundInfo);
		    if (draderioCloseInboundResult)
		    {
			    return new FluentlyValidationResult(outcome, draderioGroupHasErrors);
			}

		    draderioGroupHasErrors = true;
		    outcome = false;
		    return new FluentlyValidationResult(outcome, draderioGroupHasErrors);
		}

	    /// <summary>
	    /// An empty selection shows a hint; otherwise DeleteSelectedOrders asks for confirmation
	    /// and deletes.
	    /// </summary>
	    public void ActionBestellungLoeschenOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
	    {
		    this._logger.Debug("BestellungsListeController.ActionBestellungLoeschenOnRun");

		    var selectedBestellungen = actionRunEventArgs.Element;
		    if (selectedBestellungen.Any())
		    {
			    this.DeleteSelectedOrders(selectedBestellungen);
		    }
            else
            {
                cylatroMessageBox.Show(Resources.Dropshipping_ActionBestellungLoeschenOnRun_Bitte_waehlen_Sie_eine_Bestellung_aus_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Passes true, which becomes false in the Eingangsrechnung constructor because
        /// CreateEingangsrechnung negates the flag.
        /// </summary>
        public void ActionCreateEingangsrechnungOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionCreateEingangsrechnungOnRun");

            this.CreateEingangsrechnung(actionRunEventArgs.Element, true);
        }

        /// <summary>
        /// Passes false, which CreateEingangsrechnung negates to true for the Eingangsrechnung
        /// constructor.
        /// </summary>
        public void ActionCreateEingangsrechnungNurGeliefertOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionCreateEingangsrechnungNurGeliefertOnRun");

            this.CreateEingangsrechnung(actionRunEventArgs.Element, false);
        }

        /// <summary>
        /// Opens an incoming-invoice dialog for the selected orders, but only when all of them
        /// belong to the same supplier. An empty selection yields zero supplier groups and shows
        /// the same-supplier message.
        /// </summary>
        private void CreateEingangsrechnung(IEnumerable<BestellungViewModel> orders, bool useActualSupplierInvoiceDate = true)
        {
            var invoiceData = string.Empty;

            var orderList = new cylatroLieferantenbestellungList();
            foreach (var order in orders)
            {
                orderList.Add(new cylatroLieferantenbestellung(order.BestellungKey));
            }

            if (orderList.GroupBy(oLieferantenbestellung => oLieferantenbestellung.kLieferant).Count() == 1)
            {
                foreach (var bestellung in orderList)
                {
                    // Builds a comma-separated key list; for example, orders 12, 15 and 20 give
                    // "12,15,20".
                    invoiceData += invoiceData.Length > 0
                                       ? "," + bestellung.kLieferantenBestellung
                                       : bestellung.kLieferantenBestellung.ToString();
                }

                // The question is only shown when at least one order is already part of an
                // incoming invoice. Answering No leaves everything unchanged.
                if (!cylatroEingangsrechnungposList.isBereitsInEingangsrechnung(invoiceData) ||
                    cylatroMessageBox.Show(string.Format(Resources.Bestellung_Eingangsrechnung_bereits_in_mindestens_einer_Eingangsrechnung_aufgefuehrt_, orderList.Count > 1 ? Resources.BestellungslisteController_ActionEingangsrechnung_Die_ausgewaehlten : Resources.BestellungslisteController_ActionEingangsrechnung_die_ausgewaehlte), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    var eingangsrechnung = new Eingangsrechnung(orderList.ToList(), !useActualSupplierInvoiceDate);
                    eingangsrechnung.ShowDialog();
                    // The shipment prompt runs after the dialog closes, whatever the dialog's
                    // result.
                    this.UpdateDropshippingVersand(orderList);
                }
            }
            else
            {
                cylatroMessageBox.Show(Resources.BestellungslisteController_ActionEingangsrechnung_Nur_Bestellungen_des_gleichen_Lieferanten_, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Offers to mark the shipments of dropshipping orders as sent. The user is asked once for
        /// all candidates, and each shipment found gets today's send date and is completed without
        /// a shipping mail. A null list, a list filter not set to dropshipping, or no candidates
        /// ends the method without a question.
        /// </summary>
        private void UpdateDropshippingVersand(IEnumerable<cylatroLieferantenbestellung> lieferantenbestellungen)
        {
            if (lieferantenbestellungen == null)
            {
                return;
            }

            // The filter mode and the order status are compared by their integer values.
            if ((int)this._bestellungslisteDataSource.Filter.Modus != (int)Status.Dropshipping)
            {
                return;
            }

	        // A candidate is an order whose reloaded status differs from the filter mode and whose
	        // delivery note is not yet sent.
	        var lieferantenBestellungenDropshippingList =
				lieferantenbestellungen.Where(this.IstDropshippingNichtVersendet).ToList();

			if (lieferantenBestellungenDropshippingList.Any() == false)
			{
				return;
			}

	        if (cylatroMessageBox.Show(Resources.Dropshipping_Bestellung_Versenden_fragen, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
	        {
		        foreach (var lieferantenbestellung in lieferantenBestellungenDropshippingList)
		        {
			        // Only the first shipment of the order's delivery note is used; a note without
			        // a shipment is skipped.
			        var versand = cylatroVersandList.FindByLieferschein(lieferantenbestellung.DropShippingLieferschein.kLieferschein).FirstOrDefault();
			        if (versand != null)
			        {
				        versand.dVersendet = DateTime.Now;
				        versand.updateInDB();

				        // VersandmailSenden is set to False, so completing the shipment sends no
				        // mail.
				        var abschlussService = new VersandabschlussService { VersandmailSenden = TriStateBool.False };
				        abschlussService.SetzeVersandabschluss(lieferantenbestellung.DropShippingLieferschein.kLieferschein);
			        }
		        }
	        }
        }

        /// <summary>
        /// Sets the confirmed flag on every selected order whose current view value differs from
        /// the target. Each such order is loaded twice, and the notification uses the first
        /// instance. An empty selection shows a hint; otherwise both lists are always refreshed,
        /// even when nothing changed.
        /// </summary>
        private void SetBestaetigungBestellung(IEnumerable<BestellungViewModel> bestellungen, bool bestätigt)
        {
            var selectedItems = bestellungen.ToList();

            if (selectedItems.Any() == false)
            {
                cylatroMessageBox.Show(Resources.BestellungsListeController_ActionBestellungAbschliessenOnRun_Bitte_waehlen_Sie_einen_Eintrag_aus_, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            foreach (var b in selectedItems.Where(bestellung => bestellung.Bestaetigt != bestätigt).Select(x => new cylatroLieferantenbestellung(x.BestellungKey)))
            {
                var aktualisierteBestellung = new cylatroLieferantenbestellung(b.kLieferantenBestellung);
                aktualisierteBestellung.Bestaetigt = bestätigt;
                StoredProcedures.SpLieferantenBestellungBearbeiten(aktualisierteBestellung);
                cyteVo.NotifyReceiver(b, 5, NotifyArguments.Update);
            }

            this.RefreshAllDataSources();
        }

        /// <summary>
        /// Closes the order's inbound without asking the user. It returns true when there is no
        /// inbound or the close succeeds, and false only when the close fails.
        /// </summary>
        private bool TryCloseDraderioInbound(cylatroLieferantenbestellung oBestellung)
        {
            var draderioInboundService = Shared.InboundService;
            var supplierOrderKey = new LieferantenBestellungKey(oBestellung.kLieferantenBestellung);
            DraderioInboundInfo draderioInboundInfo = draderioInboundService.GetDraderioInboundInfo(supplierOrderKey);
            if (draderioInboundInfo != null)
            {
                var draderioCloseInboundResult = draderioInboundService.Close(draderioInboundInfo);
                if (draderioCloseInboundResult == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// After one confirmation, deletes every selected order whose status is at most
        /// Teilgeliefert. Higher statuses are deleted only when the user holds the delete right,
        /// and other orders are dropped without a message. Inbound handling runs for each order,
        /// and failed closes are gathered into a single error message after the loop.
        /// </summary>
        private void DeleteSelectedOrders(IEnumerable<BestellungViewModel> selectedBestellungen)
        {
            if (cylatroMessageBox.Show(Resources.BestellungslisteController_Bestellung_loeschen_fragen, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) 
            {
                if (selectedBestellungen.Any())
                {
                    // The right is checked inside the filter, once for each order above
                    // Teilgeliefert.
                    var list = selectedBestellungen.Where(x => x.Business.Status <= Status.Teilgeliefert || Rechte.Instance.CheckRecht(BenutzerRecht.LieferantenbestellungLoeschen)).ToList();
	                var hadDraderioError = false;
	                foreach (var selectedItem in list)
	                {
		                var lieferantenbestellungKey = selectedItem.BestellungKey;
		                var lLieferantenid = new cylatroLieferantenbestellung(lieferantenbestellungKey);

		                // The delivery note is looked up before inbound handling. It is only
		                // offered for deletion when the order is not skipped.
		                var lieferschein = cylatroLieferscheinList.FindByLieferantenBestellung(lieferantenbestellungKey).FirstOrDefault();

		                FluentlyValidationResult fluentlyValidationResult = this.HandleDraderioInboundVerificationBeforeClosePO(lLieferantenid);

		                if (fluentlyValidationResult.Success == false)
		                {
			                // A declined confirmation skips the order quietly; only a failed close
			                // sets the error flag.
			                hadDraderioError = hadDraderioError || fluentlyValidationResult.WithDraderioError;

			                continue;
		                }

		                // For each order with a delivery note, the user is asked separately
		                // whether to delete that note.
		                if (lieferschein != null &&
		                    cylatroMessageBox.Show(
			                    string.Format(Resources.Dropshipping_Bestellung_Lieferschein_loeschen, lLieferantenid.cEigeneBestellnummer), MessageBoxButtons.YesNo,
			                    MessageBoxIcon.Question,
			                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
		                {
			                StoredProcedures.Versand_spLieferscheinLoeschen(lieferschein.kLieferschein);
		                }

		                // The order is deleted only when its key is above 0.
		                if (lieferantenbestellungKey > 0)
		                {
			                StoredProcedures.Lieferantenbestellung_spLieferantenBestellungLoeschen(null, lieferantenbestellungKey);
		                }
	                }

	                if (hadDraderioError)
	                {
		                cylatroMessageBox.ShowError(Resources.LieferantenBestellung_DRADERIO_Delete_Error_Title, Resources.LieferantenBestellung_DRADERIO_Delete_Error_Message);
	                }

					// Only the order list is reloaded after deleting.
					this._bestellungslisteDataSource.Refresh();
                }
                else
                {
                    cylatroMessageBox.Show(Resources.Dropshipping_Bestellung_Bestellung_Status_falsch, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Carries two values: whether the order may be closed, and whether closing the inbound
        /// failed. Both are read-only and set only by the constructor.
        /// </summary>
        struct FluentlyValidationResult
        {
            private readonly bool _success;
            private readonly bool _withDraderioError;

			public bool Success { get { return _success; } }

            public bool WithDraderioError { get { return _withDraderioError; } }

			public FluentlyValidationResult(bool success, bool withDraderioError)
            {
                _success = success;
                _withDraderioError = withDraderioError;
			}
        }

        /// <summary>
        /// Reloads the order by key to read its current status and compares its numeric value with
        /// the filter mode. For example, with the Dropshipping filter, an order now Abgeschlossen
        /// with an unsent delivery note qualifies, but one still in Dropshipping does not.
        /// </summary>
        private bool IstDropshippingNichtVersendet(cylatroLieferantenbestellung lieferantenbestellung)
        {
            return (int)new cylatroLieferantenbestellung(lieferantenbestellung.kLieferantenBestellung).nStatus != (int)this._bestellungslisteDataSource.Filter.Modus && !lieferantenbestellung.DropShippingLieferschein.Versendet;
        }

        /// <summary>
        /// Shows the inbound details only when exactly one order is selected; any other count is
        /// ignored without a message.
        /// </summary>
        private void ActionDraderioDetaillierteInformationOeffnenOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.OpenDraderioDetail");

            IList<BestellungViewModel> draderioBestellungen = actionRunEventArgs.Element;
            if (draderioBestellungen.Count != 1)
            {
                return;
            }

            var draderioBestellungKey = draderioBestellungen.Select(x => x.BestellungKey).Single();
            Shared.InboundUiService.ShowInboundDetails(draderioBestellungKey);
        }

        /// <summary>
        /// Opens the create form with an empty supplier object and reloads both lists only when the
        /// form returns OK.
        /// </summary>
        public void ActionBestellungAnlegenOnRun(object sender, EventArgs eventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellungAnlegenOnRun");

            using (var oForm = LieferantenBestellungManuellEx.CreateOrderInstance(new cylatroLieferant()))
            {
                if (oForm.ShowDialog() == DialogResult.OK)
                {
                    this._bestellungslisteDataSource.Refresh();
                    this._positionslisteDataSource.Refresh();
                }
            }
        }

        /// <summary>
        /// Opens the delivery-advice overview for exactly one selected order. Any other count shows
        /// a message through the resolved message window service and returns.
        /// </summary>
        public void ActionBestellungLieferavisOnRun(object sender,
            ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionBestellungLieferavisOnRun");

            if (actionRunEventArgs.Element.Count != 1)
            {
                this.GetDependencyResolver()
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(melveFen.Forms.Beschaffung.Resources.EinkaufResources.Beschaffungsverwaltung_BestellungenListe_GenauEineBestellungMussMarkiertSein, false);
                return;
            }

            var servicePool = new ServicePool();
            // The overview is initialised with the selected order key and 0 and is shown modally.
            servicePool.GetInstance<CYLATRO.Wawi.Windows.Contracts.Dialoge.IWindowService>()
                .Builder<CYLATRO.Wawi.Lieferavis.Contracts.IAvisOverviewViewModel>(null)
                .InitFunc(x => x.Init(actionRunEventArgs.Element.Single().BestellungKey, 0))
                .ShowModal();
        }

        /// <summary>
        /// Opens the edit form for exactly one order, built from a list lookup by key with
        /// FirstOrEmpty. The order is loaded again separately to read its status, and the form is
        /// read-only for Geliefert or Abgeschlossen orders.
        /// </summary>
        public void ActionBestellungBearbeitenOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellungBearbeitenOnRun");

            var selectedBestellungen = actionRunEventArgs.Element;
            if (selectedBestellungen.Count == 1)
            {
                var selectedBestellung = selectedBestellungen.First();
                var oForm = LieferantenBestellungManuellEx.CreateEditInstance(cylatroLieferantenbestellungList
                                                                               .FindByLieferantenBestellung(selectedBestellung.BestellungKey)
                                                                               .FirstOrEmpty(), false);

                var lieferantenbestellung = new cylatroLieferantenbestellung(selectedBestellung.BestellungKey);

                // The non-short-circuit | on two bools gives the same result as ||; both
                // comparisons are always evaluated.
                if (lieferantenbestellung.nStatus == Status.Geliefert | lieferantenbestellung.nStatus == Status.Abgeschlossen)
                {
                    oForm.SetReadonly(true);
                }

                if (oForm.ShowDialog() == DialogResult.OK)
                {
                    this._bestellungslisteDataSource.Refresh();
                    this._positionslisteDataSource.Refresh();
                }
                // The form is disposed explicitly after ShowDialog, whatever the dialog returned.
                oForm.Dispose();
            }
            else
            {
                cylatroMessageBox.Show(Resources.BestellungslisteController_ActionBestellungLoeschenOnRun_Es_darf_genau_eine_Bestellung_gewaehlt_werden_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Duplicates the selected orders with new numbers and keeps the originals, because both
        /// flags are false.
        /// </summary>
        public void ActionBestellungDuplizierenOnRun(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            this._logger.Debug("BestellungsListeController.ActionBestellungDuplizierenOnRun");

            var duplicatedOrders = actionRunEventArgs.Element;
            if (!duplicatedOrders.Any())
            {
                cylatroMessageBox.Show(Resources.BestellungslisteController_ActionBestellungLoeschen_Bitte_waehlen_Sie_eine_Bestellung_aus_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            this.DuplicateBestellungen(duplicatedOrders, false, false);
        }
    }
}
