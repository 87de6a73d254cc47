/*
 * Handles the commands of the sales management's order list, plus a few for invoices and order
 * positions. Each handler takes the selected view models from the action event, pulls out order
 * keys, and passes them to the action service's Auftrag, Storno or Rechnung parts, or opens a
 * dialog. Most handlers write a debug log entry first. Where the service returns a bool, the order
 * data source is reloaded only on true; the storno and invoice paths reload after their own
 * checks. Selection changes set the position list filter, the permission to edit order notes, and
 * the customer shown in the widget.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Prioritaet;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using melveFen.Forms.Verkaufsverwaltung.Models;
using melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using melveFen.Forms.Versand;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using talteNor.Actions;

namespace melveFen.Forms.Verkaufsverwaltung
{
    public partial class VerkaufsverwaltungController : VerwaltungBase<VerkaufsverwaltungForm, VerkaufsverwaltungDataSource>
    {
        /// <summary>
        /// Copies the stored address of the given type for this invoice by wrapping it in a
        /// VorgangAdresse for AdresseKopieren. A null view model does nothing. If no address is
        /// found, an error message is shown instead of copying.
        /// </summary>
        private void RechnungAdresseKopieren(RechnungViewModel rechnungViewModel, AdressTyp adressTyp)
        {
            _logger.Debug(nameof(RechnungAdresseKopieren));
            if (rechnungViewModel is object)
            {
                // Only the first match is used if the lookup returns several; an empty result
                // becomes null and is caught below.
                var rechnungsadresse = prireTec.classes.solsaTec.Rechnung.cylatroRechnungadresseList.FindByRechnungAndAdressTyp(rechnungViewModel.Id, adressTyp).FirstOrDefault();
                if (rechnungsadresse is null)
                {
                    _messageBoxFacade.Show(VerkaufsverwaltungResources.VerkaufsverwaltungController_RechnungAdresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Adresse_aufgetreten_);
                    return;
                }

                AdresseKopieren(new VorgangAdresse(rechnungsadresse));
            }
        }

        /// <summary>
        /// Only the first selected invoice is used; with an empty selection FirstOrDefault yields
        /// null, which KundeAlleNachrichten ignores.
        /// </summary>
        private void ActionRechnungKundeAlleNachrichtenOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungKundeAlleNachrichtenOnRun));
            KundeAlleNachrichten(actionRunEventArgs.Element.FirstOrDefault());
        }

        /// <summary>
        /// Takes the shared IVerkaufsvorgang type so that both invoice and order handlers can use
        /// it; the dialog is keyed by the document's kKunde.
        /// </summary>
        private void KundeAlleNachrichten(IVerkaufsvorgang vorgang)
        {
            _logger.Debug(nameof(KundeAlleNachrichten));
            if (vorgang != null)
            {
                // The dialog is modal, so the handler does not return until the message window is
                // closed; it is disposed then.
                using (var form = new NachrichtAnsehen(vorgang.kKunde, 0))
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Order keys are sorted ascending by kAuftrag before merging, so the service gets the same
        /// order whatever the selection order was; the list is reloaded only if merging returns
        /// true.
        /// </summary>
        private void ActionAuftragZusammenfassenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragZusammenfassenOnRun));
            var auftragsKeys = (from x in actionRunEventArgs.Element select x.AuftragKey).OrderBy(i => i.kAuftrag);
            if (_actionService.Auftrag.Zusammenfassen(auftragsKeys))
            {
                DataSource.RefreshAuftrag();
            }
        }

        /// <summary>
        /// Reissues vouchers for the first selected order and shows the result's message and title.
        /// First() throws on an empty list, so this needs at least one selected order.
        /// </summary>
        private void ActionAuftragGutscheineErneutAusgebenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragGutscheineErneutAusgebenOnRun));
            var auftrag = actionRunEventArgs.Element.First();
            var ausgabeResult = _versandVoucherCloudService.GutscheineAusgeben(new VerkaufAuftragKey(auftrag.Id));
            // The message window service is looked up from the dependency resolver each time this
            // handler runs.
            this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                .ShowMessage(ausgabeResult.GetMessage(), ausgabeResult.GetMessageTitel(), false);
        }

        /// <summary>
        /// Sets payment for all selected orders by kAuftrag; a false result from the service leaves
        /// the list as it is.
        /// </summary>
        private void ActionAuftragZahlungSetzenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragZahlungSetzenOnRun));
            var auftrags = from x in actionRunEventArgs.Element select x.kAuftrag;
            if (_actionService.Auftrag.ZahlungSetzen(auftrags))
            {
                DataSource.RefreshAuftrag();
            }
        }

        /// <summary>
        /// Creates a subscription from the first selected order only; the early return avoids
        /// First() throwing on an empty selection.
        /// </summary>
        private void ActionAuftragWiederkehrenderAuftragOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragWiederkehrenderAuftragOnRun));
            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }
            var auftrags = actionRunEventArgs.Element.First().kAuftrag;
            _actionService.Auftrag.AbonnementErstellen(auftrags);
        }

        /// <summary>
        /// This event carries an int rather than view models, and it is handed unchanged to
        /// KundeÖffnen.
        /// </summary>
        private void ActionAuftragKundeÖffnenOnRun(object sender, ActionRunEventArgs<int> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragKundeÖffnenOnRun));
            this.KundeÖffnen(actionRunEventArgs);
        }

        /// <summary>
        /// Duplicates the first selected order as a new order, or returns on an empty selection.
        /// Unlike the subscription variant, it calls the order service directly rather than the
        /// Duplizieren helper, and writes no debug entry.
        /// </summary>
        private void ActionAuftragDuplizierenAlsAuftragOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            var auftrag = actionRunEventArgs.Element.FirstOrDefault();
            if (auftrag == null)
            {
                return;
            }
            _actionService.Auftrag.DuplizierenAlsAuftrag(auftrag.kAuftrag);
        }

        /// <summary>
        /// Goes through the shared Duplizieren helper with DuplizierenTyp.Abonnement, passing the
        /// first order or null, so the helper decides what an empty selection does.
        /// </summary>
        private void ActionAuftragDuplizierenAlsAbonnementOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragDuplizierenAlsAbonnementOnRun));
            this.Duplizieren(actionRunEventArgs.Element.FirstOrDefault(), DuplizierenTyp.Abonnement);
        }

        /// <summary>
        /// Same flow as duplicating as an order, but the service creates an offer from the first
        /// selected order.
        /// </summary>
        private void ActionAuftragDuplizierenAlsAngebotOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            var auftrag = actionRunEventArgs.Element.FirstOrDefault();
            if (auftrag == null)
            {
                return;
            }
            _actionService.Auftrag.DuplizierenAlsAngebot(auftrag.kAuftrag);
        }

        /// <summary>
        /// Opens the article of the first selected position; null is passed on when nothing is
        /// selected.
        /// </summary>
        private void ActionPositionArtikelÖffnenOnRun(object sender, ActionRunEventArgs<IList<AuftragspositionViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionPositionArtikelÖffnenOnRun));
            this.ArtikelÖffnen(actionRunEventArgs.Element.FirstOrDefault());
        }

        /// <summary>
        /// The rights check runs before logging and before any work. Without the view-all right for
        /// material requests, a rights error is shown and nothing is added. Otherwise all selected
        /// positions are passed, not just the first.
        /// </summary>
        private void ActionPositionArtikelAufEinkaufslisteOnRun(object sender, ActionRunEventArgs<IList<AuftragspositionViewModel>> actionRunEventArgs)
        {
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.MATERIALANFORDERUNG__ANSICHT__ANSEHEN__ALLE))
            {
                this._messageBoxFacade.ShowRightsError(BenutzerRecht.MATERIALANFORDERUNG__ANSICHT__ANSEHEN__ALLE);
                return;
            }
            _logger.Debug(nameof(ActionPositionArtikelAufEinkaufslisteOnRun));
            this.ArtikelAufEinkaufsliste(actionRunEventArgs.Element);
        }


        /// <summary>
        /// Keeps the dependent views in step with the order selection. Exactly one order filters
        /// the positions to that order and shows its customer. Zero or several orders set the
        /// filter to 0 and show an empty customer key.
        /// </summary>
        private void ActionAufträgeSelectionChangedOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAufträgeSelectionChangedOnRun));
            // Reset first, so that editing notes stays off unless the single-selection branch
            // below turns it back on.
            Form.DarfAuftragsHinweiseBearbeiten = false;
            // The positions data source is fetched for the form's current custom list view id, so
            // the filter below applies to that view.
            AuftragspositionenlisteDataSource auftragspositionenDataSource = DataSource.RequestAuftragspositionenlisteDataSource(Form.CurrentCustomListViewId);
            switch (actionRunEventArgs.Element.Count)
            {
                case 0:
                    auftragspositionenDataSource.Filter.kBestellung = 0;
                    _appStateManager.Actions.ActivateKundeInWidget(new KundeKey());
                    break;

                case 1:
                    var auftrag = actionRunEventArgs.Element.First();
                    auftragspositionenDataSource.Filter.kBestellung = auftrag.kAuftrag;
                    // Both conditions are needed. A user with AUFTRAG__EDIT2 who selects one
                    // pending order still cannot edit notes, and neither can a user without the
                    // right on a non-pending order.
                    if (Rechte.Instance.CheckRecht(BenutzerRecht.AUFTRAG__EDIT2) && !auftrag.IstPending)
                    {
                        Form.DarfAuftragsHinweiseBearbeiten = true;
                    }
                    _appStateManager.Actions.ActivateKundeInWidget(new KundeKey(auftrag.KundeId));
                    break;

                default:
                    auftragspositionenDataSource.Filter.kBestellung = 0;
                    _appStateManager.Actions.ActivateKundeInWidget(new KundeKey());
                    break;
            }
        }

        /// <summary>
        /// Opens the shipping info for the first selected order. With an empty selection, a message
        /// says that no order is marked.
        /// </summary>
        private void ActionAuftragVersandinfoOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragVersandinfoOnRun));
            var auftrag = actionRunEventArgs.Element.FirstOrDefault();
            if (auftrag != null)
            {
                _actionService.Auftrag.VersandinfoOeffnen(auftrag.kAuftrag);
            }
            else
            {
                _messageBoxFacade.Show(VerkaufsverwaltungResources.VerkaufsverwaltungController_ActionAuftragVersandinfoOnRun_Es_wurde_kein_Auftrag_markiert_);
            }
        }

        /// <summary>
        /// The results of the storno calls are not checked here, so the list is reloaded after
        /// every run, even if nothing changed.
        /// </summary>
        private void ActionAuftragStornoRückgängigOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragStornoRückgängigOnRun));
            var auftrags = from x in actionRunEventArgs.Element select x.kAuftrag;
            _actionService.Storno.StornoRueckgaengig(auftrags);
            DataSource.RefreshAuftrag();
        }

        private void ActionAuftragStornierenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragStornierenOnRun));
            var auftrags = from x in actionRunEventArgs.Element select x.kAuftrag;
            _actionService.Storno.Stornieren(auftrags);
            DataSource.RefreshAuftrag();
        }

        /// <summary>
        /// Same flow as plain cancelling, but it calls the storno variant with an outgoing payment
        /// for all selected orders.
        /// </summary>
        private void ActionAuftragStornierenMitAusgangszahlungOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragStornierenOnRun));
            var auftrags = from x in actionRunEventArgs.Element select x.kAuftrag;
            _actionService.Storno.StornierenMitAusgangszahlung(auftrags);
            DataSource.RefreshAuftrag();
        }

        /// <summary>
        /// Opens the create-and-edit flow for the first selected order with a positive key, passing
        /// false for nurGelieferteMenge.
        /// </summary>
        private void ActionAuftragRechnungErstellenMitVorschauOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragRechnungErstellenMitVorschauOnRun));
            this.CreateAndEditRechung(actionRunEventArgs.Element, false);
        }

        /// <summary>
        /// Batch creation with all three flags false: erweiterteAusgabe, sammelRechnung and
        /// nurGelieferteMenge.
        /// </summary>
        private void ActionAuftragRechnungErstellenOhneAusgabeOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragRechnungErstellenOhneAusgabeOnRun));
            this.CreateRechung(actionRunEventArgs.Element, false, false, false);
        }

        /// <summary>
        /// Differs from the variant without output only in setting erweiterteAusgabe to true.
        /// </summary>
        private void ActionAuftragRechnungErstellenMitAusgabeOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragRechnungErstellenMitAusgabeOnRun));
            this.CreateRechung(actionRunEventArgs.Element, true, false, false);
        }

        /// <summary>
        /// Picks the flow by selection size. Exactly one order goes to create-and-edit. Zero or
        /// several go to batch creation with all flags false; for example, three selected orders
        /// produce invoices without opening any editor.
        /// </summary>
        private void ActionAuftragRechnungErstellenMitVorschauNurBeiEinzelElementOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragRechnungErstellenMitVorschauNurBeiEinzelElementOnRun));
            if (actionRunEventArgs.Element.Count == 1)
            {
                this.CreateAndEditRechung(actionRunEventArgs.Element, false);
            }
            else
            {
                this.CreateRechung(actionRunEventArgs.Element, false, false, false);
            }
        }

        /// <summary>
        /// Sends every selected kAuftrag with the three flags to the invoice service, which returns
        /// the ids of the created invoices. An empty result ends the method with no message and no
        /// reload. Otherwise a message is shown and the list is reloaded.
        /// </summary>
        private void CreateRechung(IEnumerable<AuftragViewModel> auftraege, bool erweiterteAusgabe, bool sammelRechnung, bool nurGelieferteMenge)
        {
            _logger.Debug(nameof(CreateRechung));
            IEnumerable<int> result = _actionService.Rechnung.Erstellen(from x in auftraege select x.kAuftrag, erweiterteAusgabe, sammelRechnung, nurGelieferteMenge);
            if (!result.Any())
            {
                // Rechnung(en) nicht erzeugt oder es gab einen Fehler
                return;
            }

            // Example: ids {101, 102, 103} give count 3, so the plural text is formatted with 3; a
            // single id gives the fixed one-invoice text.
            var count = result.Count();
            _messageBoxFacade.Show(count > 1 ? string.Format(Verkaufsverwaltung.VerkaufsverwaltungController_0_Rechnungen_Erstellt_Msg, count) : Verkaufsverwaltung.VerkaufsverwaltungController_Rechnung_Erstellt_Msg);
            DataSource.RefreshAuftrag();
        }

        /// <summary>
        /// Skips entries whose kAuftrag is 0 or below and uses the first order with a positive key.
        /// If there is none, nothing is created and the list is not reloaded.
        /// </summary>
        private void CreateAndEditRechung(IEnumerable<AuftragViewModel> auftraege, bool nurGelieferteMenge)
        {
            _logger.Debug(nameof(CreateAndEditRechung));
            var auftrag = auftraege.FirstOrDefault(item => item.kAuftrag > 0);
            if (auftrag is object)
            {
                _actionService.Rechnung.CreateAndEdit(auftrag.kAuftrag, nurGelieferteMenge);
                DataSource.RefreshAuftrag();
            }
        }

        /// <summary>
        /// Changes the priority of the orders one key at a time. A null action returns at once.
        /// </summary>
        private void ActionAuftragPrioritätÄndernOnRun(object sender, ActionRunEventArgs<AuftragPrioritaetAction> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragPrioritätÄndernOnRun));
            var action = actionRunEventArgs.Element;
            if (action == null)
            {
                return;
            }
            var auftragsKeys = action.Aufträge;
            var prioritaet = action.Prioritaet;
            foreach (var auftragsKey in auftragsKeys)
            {
                // The reload sits inside the loop, so each successful change reloads the list;
                // three keys that all succeed trigger three reloads.
                if (_actionService.Auftrag.PrioritaetAendern(auftragsKey, prioritaet))
                {
                    DataSource.RefreshAuftrag();
                }
            }
        }

        /// <summary>
        /// The whole selection is passed on, so NachrichtSenden handles single and multiple orders.
        /// </summary>
        private void ActionAuftragNachrichtSendenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragNachrichtSendenOnRun));
            this.NachrichtSenden(actionRunEventArgs.Element);
        }

        /// <summary>
        /// Deletes all selected orders; the list is reloaded only when the service returns true.
        /// </summary>
        private void ActionAuftragLöschenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragLöschenOnRun));
            var auftrags = from x in actionRunEventArgs.Element select x.kAuftrag;
            if (_actionService.Auftrag.Loeschen(auftrags))
            {
                DataSource.RefreshAuftrag();
            }
        }

        /// <summary>
        /// Passes the first selected order, or null on an empty selection, to
        /// RechnungsadresseKopieren.
        /// </summary>
        private void ActionAuftragRechnungsadresseKopierenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragRechnungsadresseKopierenOnRun));
            RechnungsadresseKopieren(actionRunEventArgs.Element.FirstOrDefault());
        }

        /// <summary>
        /// Same pattern as the invoice address copy, using the delivery address helper.
        /// </summary>
        private void ActionAuftragLieferadresseKopierenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragLieferadresseKopierenOnRun));
            this.LieferadresseKopieren(actionRunEventArgs.Element.FirstOrDefault());
        }

        /// <summary>
        /// The customer statistics use only the first selected order, or null if none is selected.
        /// </summary>
        private void ActionAuftragKundenstatistikOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragKundenstatistikOnRun));
            this.KundenStatistikÖffnen(actionRunEventArgs.Element.FirstOrDefault());
        }

        /// <summary>
        /// Changes the editor for all selected orders; the list is reloaded only when the service
        /// returns true.
        /// </summary>
        private void ActionAuftragBearbeiterWechselnOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragBearbeiterWechselnOnRun));
            var auftrags = from x in actionRunEventArgs.Element select x.kAuftrag;
            if (_actionService.Auftrag.BearbeiterWechseln(auftrags))
            {
                DataSource.RefreshAuftrag();
            }
        }

        /// <summary>
        /// Opens the first selected order for editing, wrapped in a VerkaufAuftragKey, with 0 and
        /// false as the other arguments. An empty selection does nothing, and no reload follows
        /// here.
        /// </summary>
        private void ActionAuftragBearbeitenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragBearbeitenOnRun));
            if (actionRunEventArgs.Element.Any())
            {
                var auftragKey = new VerkaufAuftragKey(actionRunEventArgs.Element.First().kAuftrag);
                _actionService.Auftrag.Bearbeiten(auftragKey, 0, false);
            }
        }

        /// <summary>
        /// Edits the invoice address of the first selected order, identified by the order's
        /// customer key and order key with AdressTyp.Rechnungsadresse. An empty selection does
        /// nothing.
        /// </summary>
        private void ActionAuftragRechnungsadresseBearbeitenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionAuftragRechnnungsadresseBearbeitenOnRun");
            if (actionRunEventArgs.Element.Any())
            {
                var auftrag = actionRunEventArgs.Element.First();
                _actionService.Auftrag.AdresseBearbeiten(new KundeKey(auftrag.KundeId), auftrag.AuftragKey, AdressTyp.Rechnungsadresse);
            }
        }
    }
}
