/*
 * Handles the action events of the shipping management window as a partial class. Each handler
 * takes the selected rows from an action event, checks them, and passes the first row or all rows
 * to a tracking service, an action service or a dialog, and most handlers then reload the view
 * through RefreshView. Tracking-package handlers resolve ITrackingService from the window's
 * dependency resolver and skip their work when it cannot be resolved. Fulfillment handlers load a
 * cylatroFulfillmentauftrag from the row Id to reach its delivery note and its order. The static
 * FulfillmentauftragAusgabe turns one flag set into separate print, fax and email runs for the
 * order and for its delivery note.
 */
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Amazon.Contracts.PrimeLabels;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten;
using CYLATRO.Wawi.TrackAndTrace.Contracts;
using CYLATRO.Wawi.TrackAndTrace.Contracts.Result;
using talteNor.Actions;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Rechteverwaltung;
using melveFen.ControllerClasses;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Forms.Fulfillment;
using melveFen.Forms.Shared.BuyPrimeLabel;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Forms.Versandverwaltung.Auftragsliste.Models;
using melveFen.Forms.Versandverwaltung.Forms;
using melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models;
using melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Models;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.Forms.Versandverwaltung.Resources;
using melveFen.Models.MVCModels.Versand;
using melveFen.Properties;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Wawi.Contracts.Ui;
using CYLATRO.Wawi.Contracts.Windows;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Versandverwaltung
{
    public partial class Versandverwaltung
    {
        /// <summary>
        /// Marks each selected package as solved by hand after a Yes/No/Cancel warning, and only
        /// Yes goes ahead. When one package fails, its tracking id and the exception message are
        /// shown and the loop moves on to the next package, so one error does not stop the rest.
        /// The package list is refreshed in every case, including when the service is missing or
        /// the user cancels.
        /// </summary>
        private void ActionCylatroShippingPaketResolveError_Run(object sender,
            ActionRunEventArgs<IList<CylatroTrackingPaket>> args)
        {
            if (ObjectExtensions.GetDependencyResolver(this).TryGetInstance<ITrackingService>(out var trackingService))
            {
                var solvePackageConfirm = _messageWindowService.ShowMessage(
                   CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_MessageBox_SolveManually_AreYouSure_Text,
                    buttons: MessageBoxButton.YesNoCancel,
                    icon: MessageBoxIcon.Warning);
                if (solvePackageConfirm == DialogResult.Yes)
                {
                    foreach (var paket in args.Element.Select(x => x))
                    {
                        var result = trackingService.TryManuallySolvePackage(paket.kVersand);
                        if (result.HasError)
                        {
                            _messageWindowService.ShowMessage(string.Format(
                                    VersandverwaltungResources.Versandverwaltung_ActionCylatroShippingPaketResolveError_Run_Das_Paket___0___konnte_nicht_als__Zugestellt__markiert_werden_,
                                    paket.TrackingId) + Environment.NewLine + Environment.NewLine + result.OriginalException.Message,
                                VersandverwaltungResources.Versandverwaltung_ActionCylatroShippingPaketResolveError_Run_Fehler,
                                icon: MessageBoxIcon.Error);
                        }
                    }
                }
            }

            // Refresh TrackingPakettabelle Datasource Element
            DataSource.RequestCylatroTrackingPaketlisteDataSource(Form.CurrentCustomListViewId).Refresh();
        }

        /// <summary>
        /// Keeps the detail pane and the message pane in step with the package selection. With
        /// exactly one package, both filters are narrowed to its kVersand. With no package or with
        /// several, both filters are reset and both sources are reloaded, so neither pane is left
        /// showing one package's data.
        /// </summary>
        private void ActionCylatroShippingPaketeSelectionChanged_Run(object sender,
            ActionRunEventArgs<IList<CylatroTrackingPaket>> args)
        {
            var trackingDataSource = DataSource.RequestCylatroTrackingDetailDataSource(Form.CurrentCustomListViewId);
            var trackingMessageDataSource = DataSource.RequestCylatroTrackingMessageDataSource(Form.CurrentCustomListViewId);
            switch (args.Element.Count)
            {
                case 0:
                    trackingDataSource.Filter.Reset();
                    trackingDataSource.Refresh();
                    trackingMessageDataSource.Filter.Reset();
                    trackingMessageDataSource.Refresh();
                    break;

                // This case only sets the two filters and makes no Refresh call itself.
                case 1:
                    trackingDataSource.Filter.KVersand = args.Element.First().kVersand;
                    trackingMessageDataSource.Filter.KVersand = args.Element.First().kVersand;
                    break;

                default:
                    trackingDataSource.Filter.Reset();
                    trackingDataSource.Refresh();
                    trackingMessageDataSource.Filter.Reset();
                    trackingMessageDataSource.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Opens the customer editor for the kKunde of the first selected package. A null selection
        /// returns at once. When the checked right is missing, an error box is shown and no editor
        /// opens. The view is reloaded afterwards so that changes appear in the list.
        /// </summary>
        private void ActionKundendatenZuCylatroShippingPaketAnzeigen_Run(object sender,
            ActionRunEventArgs<IList<CylatroTrackingPaket>> actionRunEventArgs)
        {
            if (actionRunEventArgs.Element is null)
            {
                return;
            }

            if (!Rechte.Instance.CheckRecht(BenutzerRecht.CRM_Zeitueberwachung))
            {
                _messageWindowService.ShowMessage("Sie haben nicht das Recht Kunden zu bearbeiten.", "Fehler",
                    icon: MessageBoxIcon.Error);
                return;
            }

            var kundeBearbeitenDialogService = ObjectExtensions.GetDependencyResolver(this).GetInstance<IKundeBearbeitenDialogService>();
            // If the resolver returns null, EditKunde is skipped, but RefreshView below still
            // runs.
            kundeBearbeitenDialogService?.EditKunde(new KundeKey(actionRunEventArgs.Element.First().kKunde));

            RefreshView();
        }

        /// <summary>
        /// Only the first selected package is shown online, even when several are selected. A null
        /// selection does nothing.
        /// </summary>
        private void ActionActionOnlineAufrufen_Run(object sender, ActionRunEventArgs<IList<CylatroTrackingPaket>> actionRunEventArgs)
        {
            if (actionRunEventArgs.Element is null)
            {
                return;
            }

            PaketOnlineAufrufen(actionRunEventArgs.Element.First().kVersand);
        }

        /// <summary>
        /// Opens the delivery note of the first selected package through its kLieferschein and then
        /// reloads the view.
        /// </summary>
        private void ActionLieferscheinZuCylatroShippingPaketBearbeiten_Run(object sender,
            ActionRunEventArgs<IList<CylatroTrackingPaket>> actionRunEventArgs)
        {
            if (actionRunEventArgs.Element is null)
            {
                return;
            }

            _actionService.Lieferscheine.LieferscheinOeffnen(actionRunEventArgs.Element.First().kLieferschein);
            RefreshView();
        }

        /// <summary>
        /// The package's kBestellung is used as the order key for the order editor. Only the first
        /// selected package is opened.
        /// </summary>
        private void ActionAuftragZuCylatroShippingPaketBearbeiten_Run(object sender,
            ActionRunEventArgs<IList<CylatroTrackingPaket>> actionRunEventArgs)
        {
            if (actionRunEventArgs.Element is null)
            {
                return;
            }

            var key = new VerkaufAuftragKey(actionRunEventArgs.Element.First().kBestellung);
            _auftragActionService.Bearbeiten(key);
            RefreshView();
        }

        /// <summary>
        /// Loads the fulfillment order from the Id of the first row and opens its linked delivery
        /// note. A null or empty selection returns before anything is loaded.
        /// </summary>
        private void ActionAuftragLieferscheinÖffnenOnRun(object sender, ActionRunEventArgs<IList<Fulfillmentauftrag>> actionRunEventArgs)
        {
            if (actionRunEventArgs.Element == null || !actionRunEventArgs.Element.Any())
            {
                return;
            }

            var fulfillmentauftrag = new cylatroFulfillmentauftrag(actionRunEventArgs.Element.First().Id);
            _actionService.Lieferscheine.LieferscheinOeffnen(fulfillmentauftrag.Lieferschein);

            RefreshView();
        }

        /// <summary>
        /// Finds the sales order for the first fulfillment row in a fixed order. The delivery
        /// note's order comes first, then a lookup by order number, and if neither applies an error
        /// is shown. For example, kLieferschein 12 uses that delivery note's order, while
        /// kLieferschein 0 with an empty cBestellnummer shows the not-found message and opens
        /// nothing.
        /// </summary>
        private void ActionAuftragAuftragÖffnenOnRun(object sender, ActionRunEventArgs<IList<Fulfillmentauftrag>> actionRunEventArgs)
        {
            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }

            var fulfillmentauftrag = new cylatroFulfillmentauftrag(actionRunEventArgs.Element.First().Id);
            var auftragId = 0;

            // A positive kLieferschein means a delivery note is linked, and its order is taken
            // without looking at the order number.
            if (fulfillmentauftrag.kLieferschein > 0)
            {
                auftragId = fulfillmentauftrag.Lieferschein.Auftrag.kAuftrag;
            }
            else if (!string.IsNullOrEmpty(fulfillmentauftrag.cBestellnummer))
            {
                // When several orders share the number, the first one returned by the lookup is
                // opened.
                var aufträge = cylatroAuftragList.FindByAuftragsNr(fulfillmentauftrag.cBestellnummer);
                if (aufträge.Any())
                {
                    auftragId = aufträge.First().kAuftrag;
                }
                else
                {
                    // If no order matches the number, an error is shown and the editor is not
                    // opened.
                    _messageWindowService.ShowMessage(
                        VersandverwaltungResources.MessageBox_Auftrag_Wurde_Nicht_Gefunden,
                        VersandverwaltungResources.MessageBox_Fehler,
                        icon: MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // There is neither a delivery note nor an order number, so nothing can be looked
                // up.
                _messageWindowService.ShowMessage(
                    VersandverwaltungResources.MessageBox_Auftrag_Wurde_Nicht_Gefunden,
                    VersandverwaltungResources.MessageBox_Fehler,
                    icon: MessageBoxIcon.Error);
                return;
            }

            // This line is reached only after auftragId was taken from the delivery note or from
            // the order-number lookup.
            var key = new VerkaufAuftragKey(auftragId);
            _auftragActionService.Bearbeiten(key);

            RefreshView();
        }

        /// <summary>
        /// Holds back the orders carried by the action element, using the id of the chosen reason.
        /// The view reloads only when the service reports success, so a failed call leaves the list
        /// as it was.
        /// </summary>
        private void ActionAuftragZurückhalten(object sender, ActionRunEventArgs<AuftragZurückhaltenAction> actionRunEventArgs)
        {
            if (actionRunEventArgs.Element is null)
            {
                return;
            }

            var auftragIds = actionRunEventArgs.Element.Aufträge;
            var rückhaltegrundId = actionRunEventArgs.Element.Rückhaltegrund.kRueckhalteGrund;
            var success = _auftragActionService.Zurueckhalten(auftragIds, rückhaltegrundId);

            if (success)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// Produces output for one fulfillment order and its delivery note from a set of
        /// FulfillmentAuftragSenden flags. Each of the six flags adds one mode to either the order
        /// side or the delivery-note side. A side with no modes gets no output call, so a set with
        /// only delivery-note flags produces nothing for the order. The form ids come from the
        /// warehouse's fulfillment provider: kFormularFulfillmentAuftrag for the order and
        /// kFormularLieferschein for the delivery note.
        /// </summary>
        internal static void FulfillmentauftragAusgabe(cylatroFulfillmentauftrag oFulfillmentAuftrag, FulfillmentAuftragSenden oOption)
        {
            // All output is skipped when the provider is 1, the comment is empty and the status is
            // 1 or 40. For example, provider 1 with an empty cKommentar and Status 40 returns
            // here, while the same order with Status 2 goes on to build output.
            if (
                oFulfillmentAuftrag.nFulfillmentDienstleister == 1
                && oFulfillmentAuftrag.cKommentar.Length == 0
                && (oFulfillmentAuftrag.Status == 1 || oFulfillmentAuftrag.Status == 40)
            )
            {
                return;
            }

            // The output modes start empty and are combined bit by bit. For example,
            // FulfillmentAuftragDrucken | LieferscheinSenden gives the order Drucken and the
            // delivery note Email.
            var auftragAusgabeModus = AusgabeModus.Keine;
            var lieferscheinAusgabeModus = AusgabeModus.Keine;

            if ((oOption & FulfillmentAuftragSenden.FulfillmentAuftragDrucken) != 0)
            {
                auftragAusgabeModus |= AusgabeModus.Drucken;
            }
            if ((oOption & FulfillmentAuftragSenden.FulfillmentAuftragFaxen) != 0)
            {
                auftragAusgabeModus |= AusgabeModus.Fax;
            }
            if ((oOption & FulfillmentAuftragSenden.FulfillmentAuftragSenden) != 0)
            {
                auftragAusgabeModus |= AusgabeModus.Email;
            }
            if ((oOption & FulfillmentAuftragSenden.LieferscheinDrucken) != 0)
            {
                lieferscheinAusgabeModus |= AusgabeModus.Drucken;
            }
            if ((oOption & FulfillmentAuftragSenden.LieferscheinFaxen) != 0)
            {
                lieferscheinAusgabeModus |= AusgabeModus.Fax;
            }
            if ((oOption & FulfillmentAuftragSenden.LieferscheinSenden) != 0)
            {
                lieferscheinAusgabeModus |= AusgabeModus.Email;
            }

            // The order form is used only when at least one of the three order flags was set.
            if (auftragAusgabeModus != AusgabeModus.Keine)
            {
                var auftragAusgabeElement = new melveFen.Classes.Ausgabe.Elemente.FulfillmentauftragAusgabeElement(
                    oFulfillmentAuftrag);
                var auftragAusgabeEinstellungen =
                    new AusgabeEinstellungen(auftragAusgabeElement, auftragAusgabeModus,
                        oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister
                            .kFormularFulfillmentAuftrag);

                // All requested modes for the order go through this single Execute call, with no
                // separate call for each mode.
                AusgabeController.Instance.Execute(auftragAusgabeElement, auftragAusgabeEinstellungen);
            }

            // The delivery note is output only when at least one of the three delivery-note flags
            // was set.
            if (lieferscheinAusgabeModus != AusgabeModus.Keine)
            {
                var lieferscheinAusgabeElement =
                    new melveFen.Classes.Ausgabe.Elemente.LieferscheinAusgabeElement(oFulfillmentAuftrag.Lieferschein);
                var lieferscheinAusgabeEinstellungen =
                    new AusgabeEinstellungen(lieferscheinAusgabeElement, lieferscheinAusgabeModus,
                        oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister
                            .kFormularLieferschein);

                // Mailed delivery notes go to the warehouse contact's address rather than to the
                // recipient the settings would otherwise use. Mailen is only set when Email was
                // requested.
                if (lieferscheinAusgabeEinstellungen.Mailen is not null)
                {
                    lieferscheinAusgabeEinstellungen.Mailen.Recipient = oFulfillmentAuftrag.Warenlager.cAnsprechpartnerEMail;
                }

                AusgabeController.Instance.Execute(lieferscheinAusgabeElement, lieferscheinAusgabeEinstellungen);
            }
        }

        /// <summary>
        /// Opens article details on the Artikeldetails tab only when the article key is positive. A
        /// value of 0 or below does nothing. When the editor is opened, the view is reloaded
        /// afterwards.
        /// </summary>
        private void ActionArtikelOeffnenOnRun(object sender, ActionRunEventArgs<int> args)
        {
            if (args.Element > 0)
            {
                ArtikelDetailsController.Edit(new jallaZa(args.Element), ArtikeldetailsTabPage.Artikeldetails);
                RefreshView();
            }
        }

        /// <summary>
        /// Copies only the formatted text of the first selected message, so any other selected
        /// messages are ignored. An empty or null selection leaves the clipboard untouched.
        /// </summary>
        private void ActionCopyMessageToClipboard_Run(
            object sender,
            ActionRunEventArgs<IList<IVersandmeldungenViewModel>> args)
        {
            if (args.Element is null || !args.Element.Any())
            {
                return;
            }

            System.Windows.Forms.Clipboard.SetText(args.Element[0].GetFormatedMessage());
        }

        /// <summary>
        /// Shows a warning built from the first message's content and then buys a label for that
        /// message's shipment. Only a No answer stops the purchase.
        /// </summary>
        private void ActionBuyPrimeLabelRun(object sender, ActionRunEventArgs<IList<IVersandmeldungenViewModel>> args)
        {
            var messagetxt = args.Element.First().MessageContent;
            var dialogResult = GetBuyPrimeLabelWarning.GetWarning(messagetxt);

            if (dialogResult == DialogResult.No)
            {
                return;
            }

            // The shipment key is taken from the same first message whose content was shown in the
            // warning.
            var kVersand = args.Element.First().VersandKey.kVersand;
            _purchasePrimeShippingLabelCommand.Execute(kVersand);
        }

        /// <summary>
        /// Passes the Id of every selected delivery note to VersandstatusSenden. An empty selection
        /// does nothing. The ids are passed as a lazy sequence over the selection.
        /// </summary>
        private void ActionLieferscheinVersandstatusSendenOnRun(object sender, ActionRunEventArgs<IList<Lieferscheinliste.Models.Lieferschein>> args)
        {
            if (!args.Element.Any())
            {
                return;
            }

            VersandstatusSenden(args.Element.Select(ls => ls.Id));
        }

        /// <summary>
        /// Passes the Id of every selected delivery note to VersandMailSenden. An empty selection
        /// returns before anything is sent.
        /// </summary>
        private void ActionLieferscheinVersandmailSendenOnRun(object sender, ActionRunEventArgs<IList<Lieferscheinliste.Models.Lieferschein>> args)
        {
            if (!args.Element.Any())
            {
                return;
            }

            VersandMailSenden(args.Element.Select(ls => ls.Id));
        }

        /// <summary>
        /// Works like the shipping-mail handler above, but passes the ids to
        /// VersandmailSendenErzwingen.
        /// </summary>
        private void ActionLieferscheinVersandmailSendenErzwingenOnRun(object sender, ActionRunEventArgs<IList<Lieferscheinliste.Models.Lieferschein>> args)
        {
            if (!args.Element.Any())
            {
                return;
            }

            VersandmailSendenErzwingen(args.Element.Select(ls => ls.Id));
        }

        /// <summary>
        /// Shows the tracking messages for the first selected package, identified by its internal
        /// package number.
        /// </summary>
        private void ActionVersandmeldungenAufrufenOnRun(object sender, ActionRunEventArgs<IList<Lieferscheinpaket>> e)
        {
            _actionService.Pakete.MeldungenAnzeigen(e.Element.FirstOrDefault()!.kInternePaketnummer);
        }

        /// <summary>
        /// Builds an address from the delivery-address fields of the first tracking package and
        /// hands it to AdresseKopieren. Eleven fields are copied one to one, from company to
        /// federal state.
        /// </summary>
        private void ActionTrackingPaketLieferadresseKopierenOnRun(object sender,
            ActionRunEventArgs<IList<CylatroTrackingPaket>> e)
        {
            var tracking = e.Element.First();
            var lieferadresse = new cylatroAdresse(); //Adressen sollen nicht gespeichert werden

            lieferadresse.cFirma = tracking.LieferadresseFirma;
            lieferadresse.cAnrede = tracking.LieferadresseAnrede;
            lieferadresse.cVorname = tracking.LieferadresseVorname;
            lieferadresse.cName = tracking.LieferadresseNachname;
            lieferadresse.cStrasse = tracking.LieferadresseStrasse;
            lieferadresse.cPLZ = tracking.LieferadressePlz;
            lieferadresse.cOrt = tracking.LieferadresseOrt;
            lieferadresse.cLand = tracking.LieferadresseLand;
            lieferadresse.cZusatz = tracking.LieferadresseZusatz;
            lieferadresse.cAdressZusatz = tracking.LieferadresseAdressZusatz;
            lieferadresse.cBundesland = tracking.LieferadresseBundesland;
            AdresseKopieren(lieferadresse);
        }

        /// <summary>
        /// Registers one package for tracking by its internal package number and shows the
        /// service's message. The error icon is used only when the service both performed an action
        /// and reports an error. A result where no action was taken is shown as information, even
        /// if HasError is set. Nothing is shown when ITrackingService cannot be resolved.
        /// </summary>
        private void ActionRegisterPaketForTrackingOnRun(object sender,
            ActionRunEventArgs<Lieferscheinpaket> e)
        {
            if (ObjectExtensions.GetDependencyResolver(this).TryGetInstance<ITrackingService>(out var trackingService))
            {
                TrackingClientOperationResult result =
                    trackingService.TryRegisterPackage(e.Element.kInternePaketnummer);

                if (!result.PerformedAction || !result.HasError)
                {
                    _messageWindowService.ShowMessage(result.Message,
                        icon: MessageBoxIcon.Information);
                }
                else
                {
                    _messageWindowService.ShowMessage(result.Message,
                        icon: MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Cancels every selected package after a single confirmation, and only Yes goes ahead. Yes
        /// is the default answer, and auto-hide follows the user setting under a fixed key for this
        /// prompt.
        /// </summary>
        private void ActionPaketStornierenOnRun(object sender, ActionRunEventArgs<IList<Lieferscheinpaket>> e)
        {
            if (!e.Element.Any())
            {
                return;
            }

            var result = _messageWindowService.ShowMessage(VersandverwaltungResources.Action_Paket_Stornieren_Enthält_Sendungsreferenz,
                buttons: MessageBoxButton.YesNoCancel,
                icon: MessageBoxIcon.Warning,
                defaultResult: DialogResult.Yes,
                autoHideMode: MessageBoxAutoHideMode.UserSetting,
                autoHideKey: new MessageBoxAutoHideKey("ActionPaketStornierenOnRunHideKey"));

            if (result != DialogResult.Yes)
            {
                return;
            }

            // Packages are cancelled one at a time in selection order, and this loop does not
            // check the result of each cancellation.
            foreach (var paket in e.Element)
            {
                _actionService.Pakete.PaketStornieren(paket.kInternePaketnummer);
            }
        }
    }
}
