/*
 * Connects the supplier list control's actions to handlers that open supplier, order,
 * price-inquiry and message dialogs, and that delete suppliers or orders. The constructor
 * subscribes every handler. Each handler logs, returns at once on an empty selection, does its
 * work, then refreshes the supplier list or the order list so the view shows the result.
 * Confirmations, notices and errors all go through the IMessageWindowService resolved from
 * DiContainer.Instance. Supplier deletion is gated in a fixed order: a yes/no confirmation, a
 * check on the whole selection, then a check on each supplier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.Beschaffung.Lieferantenverwaltung;
using melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Forms;
using melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using melveFen.Forms.Versand;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using talteNor.Actions;
using log4net;

namespace melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste
{
    /// <summary>
    /// Keeps no selection state of its own; every handler reads the current selection from the
    /// event args it is given.
    /// </summary>
    internal class LieferantenlisteController
    {
        private readonly ILog _logger;
        private readonly LieferantenlisteDataSource _lieferantenlisteDataSource;
        private readonly BestellungslisteDataSource _bestellungenListeDataSource;

        /// <summary>
        /// Each event subscription keeps this controller reachable from the control's actions, so
        /// the handlers keep firing for as long as those actions exist.
        /// </summary>
        public LieferantenlisteController(LieferantenlisteControl control, ILog logger, LieferantenlisteDataSource lieferantenlisteDataSource, BestellungslisteDataSource bestellungenListeDataSource)
        {
            control.ActionLieferantAnlegen.Run += LieferantAnlegen;
            control.ActionLieferantBearbeiten.Run += LieferantBearbeiten;
            control.ActionLieferantLoeschen.Run += LieferantLoeschen;
            control.ActionLieferantNachrichtSenden.Run += LieferantNachrichtSenden;
            control.ActionLieferantBestellen.Run += LieferantBestellen;
            control.ActionLieferantPreisanfrage.Run += LieferantPreisanfrage;

            control.ActionAnsprechpartnerNachrichtSenden.Run += AnsprechpartnerNachrichtSenden;

            control.ActionBestellungOeffnen.Run += BestellungOeffnen;
            control.ActionBestellungLoeschen.Run += BestellungLoeschen;

            _logger = logger;
            _lieferantenlisteDataSource = lieferantenlisteDataSource;
            _bestellungenListeDataSource = bestellungenListeDataSource;
        }

        /// <summary>
        /// Opens the master-data dialog with no supplier key. The list is reloaded only when the
        /// dialog returns OK, so a cancel leaves the list unchanged.
        /// </summary>
        public void LieferantAnlegen(object sender, EventArgs e)
        {
            _logger.Debug(EinkaufResources.LieferantenlisteController_LieferantAnlegen_Lieferant_anlegen);

            using (var form = new Lieferantenstammdaten())
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _lieferantenlisteDataSource.Refresh();
                }
            }
        }

        /// <summary>
        /// Only the first selected supplier is opened, even when several rows are selected.
        /// </summary>
        public void LieferantBearbeiten(object sender, ActionRunEventArgs<IList<LieferantViewModel>> actionRunEventArgs)
        {
            _logger.Debug(EinkaufResources.LieferantenlisteController_LieferantBearbeiten_Lieferant_bearbeiten);

            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }

            using (var form = new Lieferantenstammdaten(actionRunEventArgs.Element.First().LieferantKey))
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _lieferantenlisteDataSource.Refresh();
                }
            }
        }

        /// <summary>
        /// Deletes suppliers in this order: a yes/no confirmation, then a block on the whole
        /// selection if any fulfillment supplier is in it, then a check on each supplier that can
        /// skip it. Each deleted supplier is logged with its number and company under the logged-in
        /// user's key. Any exception is shown as an error dialog instead of being rethrown.
        /// </summary>
        public void LieferantLoeschen(object sender, ActionRunEventArgs<IList<LieferantViewModel>> actionRunEventArgs)
        {
            _logger.Debug("Lieferant loeschen");

            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }

            try
            {
                // Picks the singular question when exactly one row is selected. For example, three
                // rows give the plural text.
                var message = actionRunEventArgs.Element.Count == 1 ? EinkaufResources.LieferantenlisteController_LieferantLoeschen_Soll_der_markierte_Lieferant_gelöscht_werden_ : EinkaufResources.LieferantenlisteController_LieferantLoeschen_Sollen_die_markierten_Lieferanten_gelöscht_werden_;

                if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(message, null, MessageBoxButton.YesNo, MessageBoxIcon.Warning, false) != DialogResult.Yes)
                {
                    return;
                }

                // Returning here deletes nothing, even if only one supplier in the selection is a
                // fulfillment supplier.
                if (!CanDeleteSelectedSuppliers(actionRunEventArgs.Element))
                {
                    return;
                }

                // Where is evaluated lazily, so each supplier's check and its dialogs run just
                // before that supplier is deleted. Supplier A is checked and deleted before
                // supplier B is checked.
                foreach (var lieferant in actionRunEventArgs.Element.Where(CanDeleteSelectedSupplier))
                {
                    new cylatroLieferant(lieferant.LieferantKey).DeleteAllAndUpdateStandard();
                    zenreNo.Log(string.Format(EinkaufResources.LieferantenlisteController_LieferantLoeschen_Lieferant___0___1___gelöscht_, lieferant.Lieferantennummer, lieferant.Firma), zenreNoBase.Typ.Aktion, zenreNoBase.Vorgang.Loeschung, BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer);
                }

                // Reached only when no exception is thrown. If deletion fails partway, suppliers
                // already deleted stay deleted, but the list is not reloaded.
                _lieferantenlisteDataSource.Refresh();
            }
            catch (Exception ex)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowError(ex, null, null);
            }
        }

        /// <summary>
        /// Builds one object per selected supplier, carrying its key, language and e-mail, and
        /// hands all of them to a single message dialog.
        /// </summary>
        public void LieferantNachrichtSenden(object sender, ActionRunEventArgs<IList<LieferantViewModel>> actionRunEventArgs)
        {
            _logger.Debug("Lieferant Nachricht senden");

            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }

            var lieferantenData = new List<cylatroObject>();

            foreach (var lieferant in actionRunEventArgs.Element)
            {
                // Each supplier is loaded again by its key, so the values sent come from the
                // loaded supplier and not from the row shown in the grid.
                var cylatroLieferant = new cylatroLieferant(lieferant.LieferantKey);

                var cylatroObject = new cylatroObject();
                cylatroObject.AddVirtualProperty("kLieferant", cylatroLieferant.kLieferant);
                cylatroObject.AddVirtualProperty("kSprache", cylatroLieferant.kSprache);
                cylatroObject.AddVirtualProperty("cEMail", cylatroLieferant.cEMail);

                lieferantenData.Add(cylatroObject);
            }

            using (var form = new NachrichtVersenden())
            {
                form.PushDataList(lieferantenData);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Creates the order for the first selected supplier only. On OK it reloads the order list,
        /// not the supplier list.
        /// </summary>
        public void LieferantBestellen(object sender, ActionRunEventArgs<IList<LieferantViewModel>> actionRunEventArgs)
        {
            _logger.Debug("Lieferant bestellen");

            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }

            using (var form = LieferantenBestellungManuellEx.CreateOrderInstance(new cylatroLieferant(actionRunEventArgs.Element.First().LieferantKey)))
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _bestellungenListeDataSource.Refresh();
                }
            }
        }

        /// <summary>
        /// The price inquiry dialog's result is not checked, so no list is reloaded afterwards.
        /// </summary>
        public void LieferantPreisanfrage(object sender, ActionRunEventArgs<IList<LieferantViewModel>> actionRunEventArgs)
        {
            _logger.Debug("Lieferant Preisanfrage");

            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }

            using (var form = LieferantenBestellungManuellEx.CreatePriceInquiryInstance(new cylatroLieferant(actionRunEventArgs.Element.First().LieferantKey)))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Sends one message for all selected contacts. The supplier key and the cMail address come
        /// from the first selected contact only.
        /// </summary>
        public void AnsprechpartnerNachrichtSenden(object sender, ActionRunEventArgs<IList<AnsprechpartnerViewModel>> actionRunEventArgs)
        {
            _logger.Debug("Ansprechpartner Nachricht senden");

            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }

            var lieferant = new cylatroLieferant(actionRunEventArgs.Element.First().LieferantKey);
            var ansprechpartner = actionRunEventArgs.Element.First();

            if (ansprechpartner == null)
            {
                return;
            }

            var lieferantenData = new List<cylatroObject>();

            var cylatroObject = new cylatroObject();
            cylatroObject.AddVirtualProperty("kLieferant", lieferant.kLieferant);
            cylatroObject.AddVirtualProperty("kSprache", lieferant.kSprache);
            cylatroObject.AddVirtualProperty("cEMail", lieferant.cEMail);
            cylatroObject.AddVirtualProperty("cMail", ansprechpartner.Mail);
            // Marks the object as addressed to contacts instead of to the supplier alone.
            cylatroObject.addOrSetMember("bAnsprechpartner", "1");
            // Joins the keys of all selected contacts with semicolons. For example, keys 4 and 9
            // become "4;9".
            cylatroObject.addOrSetMember("cArrAnsprechpartner", string.Join(";", actionRunEventArgs.Element.Select(ansprechpartner => ansprechpartner.AnsprechpartnerKey)));

            lieferantenData.Add(cylatroObject);

            using (var form = new NachrichtVersenden())
            {
                form.PushDataList(lieferantenData);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Opens only the first selected order, in the edit dialog. Nothing is refreshed
        /// afterwards.
        /// </summary>
        public void BestellungOeffnen(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("Bestellung oeffnen");

            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }

            using (var control = LieferantenBestellungManuellEx.CreateEditInstance(new cylatroLieferantenbestellung(actionRunEventArgs.Element.First().LieferantenbestellungKey), false))
            {
                control.ShowDialog();
            }
        }

        /// <summary>
        /// After a single confirmation, splits the selection into orders that may be deleted and
        /// orders that may not. It deletes the first group in one stored-procedure call, lists the
        /// second group's own order numbers in a message, and then always reloads the order list.
        /// </summary>
        public void BestellungLoeschen(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
        {
            _logger.Debug("Bestellung loeschen");

            if (!actionRunEventArgs.Element.Any())
            {
                return;
            }

            if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.LieferantenlisteController_BestellungLoeschen_Sollen_die_markierten_Bestellungen_gelöscht_werden_, null, MessageBoxButton.YesNo, false) != DialogResult.Yes)
            {
                return;
            }

            var nichtLoeschbareBestellungen = string.Empty;
            var loeschbareBestellungen = new List<cylatroLieferantenbestellung>();

            foreach (var bestellung in actionRunEventArgs.Element)
            {
                var bestellungData = new cylatroLieferantenbestellung(bestellung.LieferantenbestellungKey);

                // The user's BestellungAbschliessen right is checked again for each order and
                // passed to the order's own deletability test.
                if (bestellungData.kannGeloeschtWerden(Rechte.Instance.CheckRecht(BenutzerRecht.BestellungAbschliessen)))
                {
                    loeschbareBestellungen.Add(bestellungData);
                    continue;
                }

                // Builds a comma-separated list of the order numbers that were refused. For
                // example, refusing B1 and then B2 gives "B1" and then "B1, B2".
                nichtLoeschbareBestellungen += nichtLoeschbareBestellungen.Length > 0
                                            ? $", {bestellungData.cEigeneBestellnummer}"
                                            : bestellungData.cEigeneBestellnummer;
            }

            // Called even when no order qualified, in which case the list passed is empty.
            StoredProceduresWrapper.Beschaffung_spLieferantenbestellungLoeschen(loeschbareBestellungen);

            if (nichtLoeschbareBestellungen.Length > 0)
            {
                // Shown only if at least one order was refused. Orders that were deletable have
                // already been deleted by this point.
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(string.Format(EinkaufResources.LieferantenlisteController_BestellungLoeschen_, nichtLoeschbareBestellungen), false);
            }

            _bestellungenListeDataSource.Refresh();
        }

        /// <summary>
        /// Applies all-or-nothing: one fulfillment supplier in the selection blocks the whole
        /// deletion, with a single message.
        /// </summary>
        private static bool CanDeleteSelectedSuppliers(IList<LieferantViewModel> selectedSuppliers)
        {
            var anyCylatroFulfillmentSupplier = selectedSuppliers.Any(lieferant => lieferant.IstCylatroFulfillment);

            if (anyCylatroFulfillmentSupplier)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.LieferantenlisteController_CanDeleteSelectedSuppliers_CYLATRO_Fulfillment_Network_Lieferanten_können_nicht_gelöscht_werden_, false);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs two checks, and the article check is reached only if the order check passes, so
        /// each supplier gets at most one dialog. A positive order count gives an information
        /// message and false. Otherwise, if the supplier is the standard supplier for some
        /// articles, the user's Yes decides.
        /// </summary>
        private static bool CanDeleteSelectedSupplier(LieferantViewModel selectedSupplier)
        {
            var canDelete = true;

            int countOrdersForDeletingSupplier = cylatroLieferantenbestellungList.CountByLieferant(selectedSupplier.LieferantKey, 39);

            if(countOrdersForDeletingSupplier > 0)
            {
                // Format arguments are the company name, the order count and a line break.
                string message = string.Format(EinkaufResources.LieferantenlisteController_CanDeleteSelectedSupplier_Für_den_Lieferanten___0___existieren__1__Aufträge__2_Der_Lieferant_kann_nicht_gelöscht_werden_, selectedSupplier.Firma, countOrdersForDeletingSupplier, Environment.NewLine);
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(message, null, MessageBoxButton.OK, MessageBoxIcon.Information, false);
                canDelete = false;
            }

            if (canDelete)
            {
                int countArticlesForDeletingSupplier = cylatroLiefartikelList.CountArtikelWhereLieferantIsStandard(selectedSupplier.LieferantKey);

                if(countArticlesForDeletingSupplier > 0)
                {
                    string message = string.Format(EinkaufResources.LieferantenlisteController_CanDeleteSelectedSupplier_, selectedSupplier.Firma, countArticlesForDeletingSupplier);
                    // Answering No here skips only this supplier; the rest of the selection is
                    // still processed.
                    canDelete = DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(message, null, MessageBoxButton.YesNo, MessageBoxIcon.Warning, false) == DialogResult.Yes;
                }
            }

            return canDelete;
        }
    }
}
