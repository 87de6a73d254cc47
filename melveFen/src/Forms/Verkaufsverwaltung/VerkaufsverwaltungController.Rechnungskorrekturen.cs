/*
 * Handles the sales-management window's actions, mostly for invoice corrections
 * (Rechnungskorrektur), plus some order, invoice and cancellation-document actions. Each handler
 * logs its own name and reads the selected view models from the ActionRunEventArgs. It then passes
 * keys or ids to _actionService, to a service resolved on demand, or to a stored procedure.
 * Handlers that change data usually refresh the matching list in DataSource afterwards, some only
 * when the service reports success. Some act on the first selected row only, others on the whole
 * selection, so the effect of a multi-selection depends on the handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Entities;
using CYLATRO.Entities.TableTypes.Rechnung;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using CYLATRO.Shared.Extensions;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using melveFen.Forms.Verkaufsverwaltung.Models;
using melveFen.Forms.Verkaufsverwaltung.Rechnungskorrekturliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Models;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen;
using talteNor.Actions;
using VerkaufsverwaltungLocalization = melveFen.Forms.Verkaufsverwaltung.Verkaufsverwaltung;

namespace melveFen.Forms.Verkaufsverwaltung
{
    public partial class VerkaufsverwaltungController : VerwaltungBase<VerkaufsverwaltungForm, VerkaufsverwaltungDataSource>
    {
        /// <summary>
        /// Checks the rights before the selection, so a user without SalesOrderChange gets the
        /// rights error even when no order is selected.
        /// </summary>
        private void ActionAuftragSonstigesBearbeiten(object sender, ActionRunEventArgs<HinweiseÄndernAction> actionRunEventArgs)
        {
            if (Rechte.Instance.CheckRecht(BenutzerRecht.SalesOrderChange))
            {
                if (actionRunEventArgs.Element != null)
                {
                    _logger.Debug("Sonstiges bearbeiten");
                    // The single selected order is wrapped in a list because the service takes
                    // several keys. Its Sonstiges text is stored as the order's note (Hinweis).
                    this.GetDependencyResolver().GetInstance<IVerkaufAuftragActionService>().SetTextHinweis(new List<VerkaufAuftragKey>() { actionRunEventArgs.Element.AuftragKey }, Auftragstyp.Auftrag, actionRunEventArgs.Element.Sonstiges);
                    // Reloads the order list so the grid shows the note that was just written.
                    DataSource.RefreshAuftrag();
                }
                else
                {
                    _messageBoxFacade.Show(VerkaufsverwaltungResources.VerkaufsverwaltungController_ActionAuftragSonstigesBearbeiten_Sie_haben_bisher_keinen_Auftrag_ausgewählt_);
                }
            }
            else
            {
                _messageBoxFacade.ShowRightsError(BenutzerRecht.SalesOrderChange);
            }
        }

        /// <summary>
        /// Creates a return for the first selected order only; any further selected orders are
        /// ignored.
        /// </summary>
        private void ActionAuftragRetoureErstellenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionAuftragRetoureErstellenOnRun));

            var auftrag = actionRunEventArgs.Element.FirstOrDefault();
            // An empty selection returns here, so no return is created and the order list is not
            // refreshed.
            if (auftrag == null)
            {
                return;
            }

            _actionService.Retoure.Anlegen(auftrag.kAuftrag);
            DataSource.RefreshAuftrag();
        }

        private void ActionRechnungRetoureErstellenOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungRetoureErstellenOnRun));

            // The return is created from an order, so the first order key of the first selected
            // invoice is looked up. With no invoice selected, id 0 is passed into the RechnungKey.
            var auftragKey = _actionService.Rechnung.GetFirstAuftragKey(new RechnungKey(actionRunEventArgs.Element.FirstOrDefault()?.Id ?? 0));
            // Creates a return only when the lookup produced a key that is neither null nor new,
            // which covers an invoice without an order.
            if (!auftragKey.IsNullOrNew())
            {
                RetoureErstellen(auftragKey);
            }
        }

        private void ActionRechnungZahlungOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungZahlungOnRun));
            // An empty selection skips both the payment dialog and the refresh.
            if (actionRunEventArgs.Element.Any())
            {
                // Passes every selected invoice key to the dialog in one call, so payments can be
                // entered for several invoices together.
                this.GetDependencyResolver().GetInstance<IZahlungDialogService>()
                                       .Load(actionRunEventArgs.Element.Select(item => new RechnungKey(item.Id)));
                // The invoice list is refreshed after Load returns, so payment changes made in the
                // dialog appear in the grid.
                DataSource.RefreshRechnung();
            }
        }

        /// <summary>
        /// Like the two handlers below, this opens the article of the first selected position
        /// through ArtikelÖffnen. With an empty selection, FirstOrDefault passes null to that
        /// helper.
        /// </summary>
        private void ActionRechnungskorrekturPositionArtikelÖffnenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturpositionViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturPositionArtikelÖffnenOnRun));
            ArtikelÖffnen(actionRunEventArgs.Element.FirstOrDefault());
        }

        private void ActionStornobelegPositionArtikelÖffnenOnRun(object sender, ActionRunEventArgs<IList<StornobelegPositionViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionStornobelegPositionArtikelÖffnenOnRun));
            ArtikelÖffnen(actionRunEventArgs.Element.FirstOrDefault());
        }

        private void ActionRechnungArtikelÖffnenOnRun(object sender, ActionRunEventArgs<IList<RechnungspositionViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungArtikelÖffnenOnRun));
            ArtikelÖffnen(actionRunEventArgs.Element.FirstOrDefault());
        }

        private void ActionRechnungskorrekturÖffnenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturÖffnenOnRun));
            var rechnungskorrektur = actionRunEventArgs.Element.FirstOrDefault();
            if (rechnungskorrektur != null)
            {
                // SourceWindow.Verkauf tells the service which window the correction is opened
                // from.
                _actionService.Rechnungskorrektur.Oeffnen(rechnungskorrektur.Id, SourceWindow.Verkauf);
            }
            // The list is refreshed even when nothing was selected, because the refresh sits
            // outside the null check.
            DataSource.RefreshRechnungskorrektur();
        }

        private void ActionRechnungskorrekturWareneingangOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturWareneingangOnRun));
            var rechnungskorrektur = actionRunEventArgs.Element.FirstOrDefault();
            if (rechnungskorrektur != null)
            {
                // Handles only the first selected correction and does no refresh afterwards.
                _actionService.Rechnungskorrektur.Wareneingang(rechnungskorrektur.Id);
            }
        }

        private void ActionRechnungskorrekturZahlungSetzenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturZahlungSetzenOnRun));
            // The ids are a deferred Select, so they are enumerated only when the service reads
            // them.
            var ids = actionRunEventArgs.Element.Select(model => model.Id);
            // ZahlungSetzen reports success as a bool, and the list is reloaded only when it
            // returns true.
            if (_actionService.Rechnungskorrektur.ZahlungSetzen(ids))
            {
                DataSource.RefreshRechnungskorrektur();
            }
        }

        private void ActionRechnungskorrekturAusgangszahlungErzeugenZahlungsabgleich(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> e)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturAusgangszahlungErzeugenZahlungsabgleich));
            var rechnungskorrektur = e.Element.FirstOrDefault();
            if (rechnungskorrektur != null)
            {
                // Only the first selected correction gets an outgoing payment.
                _actionService.Rechnungskorrektur.AusgangszahlungErzeugen(rechnungskorrektur.Id);
            }
        }

        private void ActionRechnungskorrekturAusgangszahlungErzeugenGutschein(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> e)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturAusgangszahlungErzeugenGutschein));

            var rechnungskorrektur = e.Element.FirstOrDefault();
            if (rechnungskorrektur != null)
            {
                // Same as the outgoing-payment handler above, but uses the voucher variant of the
                // service call, again for the first selection only.
                _actionService.Rechnungskorrektur.AusgangszahlungErzeugenGutschein(rechnungskorrektur.Id);
            }
        }

        private void ActionRechnungskorrekturGutscheineEntwertenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> e)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturGutscheineEntwertenOnRun));

            var rechnungskorrektur = e.Element.FirstOrDefault();

            if (rechnungskorrektur != null)
            {
                // The correction's Id is wrapped as a GutschriftKey, as Festschreiben and
                // Stornieren also do.
                _actionService.Rechnungskorrektur.GutscheineEntwerten(new GutschriftKey(rechnungskorrektur.Id));
            }
        }

        /// <summary>
        /// Keeps the position list and the customer widget in step with the correction selection.
        /// Positions and a customer are shown only when exactly one correction is selected.
        /// </summary>
        private void ActionRechnungskorrekturSelectionChangedOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturSelectionChangedOnRun));

            // Fetches the data source of the position list that belongs to the form's current
            // custom list view, whose filter is set below.
            var rechnungskorrekturpositionenlisteList = DataSource.RequestRechnungskorrekturpositionenlisteDataSource(Form.CurrentCustomListViewId);

            switch (actionRunEventArgs.Element.Count)
            {
                case 0:
                    // Filter value 0 clears the position list, and an empty KundeKey clears the
                    // customer widget.
                    rechnungskorrekturpositionenlisteList.Filter.kRechnungskorrektur = 0;

                    _appStateManager.Actions.ActivateKundeInWidget(new KundeKey());

                    break;

                case 1:
                    // With one selected row, its Id filters the positions and its kKunde selects
                    // the customer in the widget.
                    var rechnungskorrektur = actionRunEventArgs.Element.First();
                    rechnungskorrekturpositionenlisteList.Filter.kRechnungskorrektur = rechnungskorrektur.Id;

                    _appStateManager.Actions.ActivateKundeInWidget(new KundeKey(actionRunEventArgs.Element.First().kKunde));
                    break;

                // Two or more selected corrections are handled like no selection. For example,
                // selecting three clears both the position filter and the customer widget.
                default:
                    rechnungskorrekturpositionenlisteList.Filter.kRechnungskorrektur = 0;
                    _appStateManager.Actions.ActivateKundeInWidget(new KundeKey());
                    break;
            }
        }

        private void ActionRechnungskorrekturRechnungÖffnenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturRechnungÖffnenOnRun));
            var rechnungskorrektur = actionRunEventArgs.Element.FirstOrDefault();

            if (rechnungskorrektur != null)
            {
                // Opens the original invoice of the first selected correction through its
                // kRechnung.
                _actionService.Rechnung.Oeffnen(rechnungskorrektur.kRechnung);
            }
            // The refresh runs even with an empty selection, as in the open handler above.
            DataSource.RefreshRechnungskorrektur();
        }

        private void ActionRechnungskorrekturFestschreibenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturFestschreibenOnRun));

            var messageWindowService = this.GetInstanceResolver().GetInstance<IMessageWindowService>();
            // Asks for confirmation with No as the default button. The auto-hide key and mode are
            // passed to the message window service.
            var dialogResult = messageWindowService.ShowMessage(VerkaufsverwaltungLocalization.VerkaufsverwaltungController_Rechnungskorrektur_Festschreiben, VerkaufsverwaltungLocalization.VerkaufsverwaltungController_Rechnungskorrektur_Festschreiben_Titel, MessageBoxButton.YesNo, MessageBoxIcon.Question, DialogResult.No, MessageBoxAutoHideMode.NotDefaultButton, new MessageBoxAutoHideKey("RechnungskorrekturFestschreibenAutoHideKey"), false);
            // Only No cancels here, so any other dialog result goes on to finalize the
            // corrections.
            if (dialogResult == DialogResult.No)
            {
                return;
            }

            // Every selected correction is finalized in one call, with its Id turned into a
            // GutschriftKey. The list is then reloaded.
            _actionService.Rechnungskorrektur.Festschreiben(actionRunEventArgs.Element.Select(item => new GutschriftKey(item.Id)).ToList());
            DataSource.RefreshRechnungskorrektur();
        }

        private void ActionRechnungskorrekturLöschenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturLöschenOnRun));
            var ids = actionRunEventArgs.Element.Select(x => x.Id);
            // Deletes all selected corrections, and the list is reloaded only when Loeschen
            // returns true.
            if (_actionService.Rechnungskorrektur.Loeschen(ids))
            {
                DataSource.RefreshRechnungskorrektur();
            }
        }

        private void ActionRechnungskorrekturStornierenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturStornierenOnRun));

            // Cancels all selected corrections, with their ids turned into GutschriftKeys. The
            // list is refreshed only on success.
            if (_actionService.Rechnungskorrektur.Stornieren(actionRunEventArgs.Element.Select(item => new GutschriftKey(item.Id)).ToList()))
            {
                DataSource.RefreshRechnungskorrektur();
            }
        }

        private void ActionRechnungskorrekturAnAmazonSenden(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturAnAmazonSenden));

            // Opens one database connection and uses it for every stored-procedure call in the
            // loop.
            using (var db = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // The selected ids are split by InSetsOf(600), and each set becomes one
                // stored-procedure call.
                foreach (var chunk in actionRunEventArgs.Element.Select(item => item.Id).InSetsOf(600))
                {
                    // Each id becomes one UploadWawiGutschriftParam with kGutschrift set to the
                    // correction's Id. Nothing is refreshed afterwards.
                    StoredProcedures.Amazon_spIduUploadWawiGutschrift(chunk.Select(item =>
                                                                                       new UploadWawiGutschriftParam
                                                                                       {
                                                                                           kGutschrift = item
                                                                                       }), db);
                }
            }
        }

        /// <summary>
        /// Cancellation documents go through the same Gutschrift upload procedure, with each
        /// document's Id used as kGutschrift.
        /// </summary>
        private void ActionStornobelegAnAmazonSenden(object sender, ActionRunEventArgs<IList<StornobelegViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionStornobelegAnAmazonSenden));
            using (var db = DbConnectionManager.Current.GetDatabaseConnection())
            {
                foreach (var chunk in actionRunEventArgs.Element.Select(item => item.Id).InSetsOf(600))
                {
                    StoredProcedures.Amazon_spIduUploadWawiGutschrift(chunk.Select(item =>
                                                                                       new UploadWawiGutschriftParam
                                                                                       {
                                                                                           kGutschrift = item
                                                                                       }), db);
                }
            }
        }

        /// <summary>
        /// This action carries an int instead of a selection list, and the whole event args are
        /// passed on to KundeÖffnen.
        /// </summary>
        private void ActionRechnungskorrekturKundeÖffnenOnRun(object sender, ActionRunEventArgs<int> runEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturKundeÖffnenOnRun));
            KundeÖffnen(runEventArgs);
        }

        private void ActionRechnungskorrekturKundeStatistikOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturKundeStatistikOnRun));
            // Opens the customer statistics for the first selected correction. With an empty
            // selection, null is passed to the helper.
            KundenStatistikÖffnen(actionRunEventArgs.Element.FirstOrDefault());
        }

        private void ActionRechnungskorrekturKundeNachrichtSendenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturKundeNachrichtSendenOnRun));

            // Passes the whole selection, not only its first element.
            NachrichtSenden(actionRunEventArgs.Element);
        }

        private void ActionRechnungskorrekturKundeRechnungsadresseKopierenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturKundeRechnungsadresseKopierenOnRun));
            // This handler and the next one share AdresseInZwischenablageKopieren and differ only
            // in the AdressTyp they pass.
            AdresseInZwischenablageKopieren(actionRunEventArgs.Element.FirstOrDefault(), AdressTyp.Rechnungsadresse);
        }

        private void ActionRechnungskorrekturKundeLieferadresseKopierenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturKundeLieferadresseKopierenOnRun));
            AdresseInZwischenablageKopieren(actionRunEventArgs.Element.FirstOrDefault(), AdressTyp.Lieferadresse);
        }

        private void ActionRechnungskorrekturKundeAlleNachrichtenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionRechnungskorrekturKundeAlleNachrichtenOnRun));
            // Shows all messages for the customer of the first selected correction. With an empty
            // selection, null is passed to KundeAlleNachrichten.
            KundeAlleNachrichten(actionRunEventArgs.Element.FirstOrDefault());
        }
    }
}
