/*
 * Handles the actions of a price-inquiry list control, working on the selected inquiry rows
 * (PreisanfrageViewModel) or position rows (PositionViewModel). Each handler loads the matching
 * order entities by key, changes them through StoredProceduresWrapper calls or Save, and then
 * reloads the inquiry list and the position list data sources. Duplicating an inquiry and
 * converting it into an order both go through Duplizieren, which copies the header, its LA, RA and
 * Lieferant records and its positions into new rows. When the selection does not fit an action, a
 * message from the IMessageWindowService resolved through DiContainer explains why, and nothing is
 * changed.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using talteNor.Actions;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.EntityWrappers;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.Beschaffung.Lagerauswahl;
using melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Forms;
using melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using log4net;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

#endregion

namespace melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste
{
    /// <summary>
    /// Holds the logger and the two data sources, so every handler can reload the inquiry list and
    /// its positions after it changes data.
    /// </summary>
    internal class PreisanfragenlisteController
    {
        #region constructor
        private readonly ILog _logger;
        private readonly PreisanfragelisteDataSource _preisanfragelisteDataSource;
        private readonly PreisanfragePositionslisteDataSource _preisanfragePositionslisteDataSource;

        /// <summary>
        /// Each Run event of the control's actions is routed to exactly one handler here, so the
        /// control's buttons only work after this constructor has run.
        /// </summary>
        public PreisanfragenlisteController(PreisanfragenlisteControl control, ILog logger, PreisanfragelisteDataSource preisanfragelisteDataSource, PreisanfragePositionslisteDataSource preisanfragePositionslisteDataSource)
        {
            control.ActionArtikelOeffnen.Run += ActionArtikelOeffnenOnRun;
            control.ActionPreisAnfrageDuplizieren.Run += ActionPreisAnfrageDuplizieren;
            control.ActionPreisAnfrageLoeschen.Run += ActionPreisAnfrageLoeschen;
            control.ActionBestellmengeReduzieren.Run += ActionBestellmengeReduzierenOnRun;
            control.ActionPreisanfrageAnlegen.Run += ActionPreisanfrageAnlegen;
            control.ActionPreisAnfrageOeffnen.Run += ActionPreisAnfrageOeffnen;
            control.ActionPreisAnfrageBestellung.Run += ActionPreisAnfrageLieferantenbestellung;
            control.ActionBestellungLagerAendern.Run += ActionBestellungLagerAendernOnRun;
            control.ActionPreisanfrageBestaetigtSetzten.Run += ActionPreisanfrageBestaetigtSetzten;
            control.ActionPreisanfrageUnbestaetigtSetzten.Run += ActionPreisanfrageUnbestaetigtSetzten;

            _logger = logger;
            _preisanfragelisteDataSource = preisanfragelisteDataSource;
            _preisanfragePositionslisteDataSource = preisanfragePositionslisteDataSource;
        }
        #endregion

        /// <summary>
        /// Marks the selected inquiries as confirmed through the shared BestaetigtSetzen path.
        /// </summary>
        private void ActionPreisanfrageBestaetigtSetzten(object sender, ActionRunEventArgs<IList<PreisanfrageViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionPreisanfrageBestaetigtSetzten));
            BestaetigtSetzen(actionRunEventArgs.Element, true);
        }

        /// <summary>
        /// The same path as the confirm action, with the flag false, so unconfirming follows
        /// identical rules.
        /// </summary>
        private void ActionPreisanfrageUnbestaetigtSetzten(object sender, ActionRunEventArgs<IList<PreisanfrageViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionPreisanfrageUnbestaetigtSetzten));
            BestaetigtSetzen(actionRunEventArgs.Element, false);
        }

        /// <summary>
        /// Saves and announces only the rows whose Bestaetigt differs from the requested flag.
        /// Example: three rows are selected, two are already confirmed and the flag is true, so one
        /// order is edited and notified. Both lists are refreshed afterwards.
        /// </summary>
        private void BestaetigtSetzen(IEnumerable<PreisanfrageViewModel> preisanfragen, bool bestätigt)
        {
            // The selection is copied into a list once, so the emptiness check and the filter read
            // the same rows.
            var preisAnfrageViewModels = preisanfragen.ToList();

            if (!preisAnfrageViewModels.Any())
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Für diese Funktion müssen Sie mindestens eine Preisanfrage markieren.", null, MessageBoxButton.OK, MessageBoxIcon.Error);
                return;
            }

            // The Select is lazy, so each order entity is loaded by its PreisanfrageKey only when
            // the foreach below reaches it.
            var preisanfragen2 = preisAnfrageViewModels
                .Where(preisanfrage => preisanfrage.Bestaetigt != bestätigt)
                .Select(b => new cylatroLieferantenbestellung(b.PreisanfrageKey));

            foreach (var lieferantenbestellung in preisanfragen2)
            {
                lieferantenbestellung.Bestaetigt = bestätigt;
                StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(lieferantenbestellung);
                // The notification is sent after the stored procedure has saved the order, so
                // receivers see the new Bestaetigt value.
                cyteVo.cyteVo.NotifyReceiver(
                        lieferantenbestellung,
                        5,
                        cyteVo.NotifyArguments.ModifiedDetail
                    );
            }

            // Runs even when every selected row already had the requested state and nothing was
            // saved.
            Refresh();
        }

        private void ActionPreisAnfrageOeffnen(object sender, ActionRunEventArgs<IList<PreisanfrageViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionPreisAnfrageOeffnen));
            // Opening needs exactly one row. Zero rows and several rows both get the same
            // information message.
            if (actionRunEventArgs.Element.Count != 1)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_ActionPreisAnfrageOeffnen_Für_diese_Funktion_muss_genau_eine_Preisanfrage_markiert_sein_, null, MessageBoxButton.OK, MessageBoxIcon.Information);
                return;
            }

            // The order is looked up by the row's PreisanfrageKey and handed to the edit form,
            // which the using block disposes after the dialog closes.
            using (var liefBestellung = melveFen.Forms.Beschaffung.LieferantenBestellungManuellEx.CreateEditInstance(EnumerableExtensions.FirstOrEmpty(cylatroLieferantenbestellungList.FindByLieferantenBestellung(actionRunEventArgs.Element.First().PreisanfrageKey)),false))
            {
                // Only a dialog closed with OK reloads the lists. Cancelling leaves the current
                // view untouched.
                if (liefBestellung.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _preisanfragelisteDataSource.Refresh();
                    _preisanfragePositionslisteDataSource.Refresh();
                }
            }
        }

        #region events
        /// <summary>
        /// Opens the price-inquiry form with a new, empty cylatroLieferant, so the user chooses the
        /// supplier inside the dialog.
        /// </summary>
        public void ActionPreisanfrageAnlegen(object sender, EventArgs e)
        {
            _logger.Debug(nameof(ActionPreisanfrageAnlegen));

            using (var oFrm = melveFen.Forms.Beschaffung.LieferantenBestellungManuellEx.CreatePriceInquiryInstance(new cylatroLieferant()))
            {
                if (oFrm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _preisanfragelisteDataSource.Refresh();
                    _preisanfragePositionslisteDataSource.Refresh();
                }
            }
        }

        private void ActionPreisAnfrageDuplizieren(object sender, ActionRunEventArgs<IList<PreisanfrageViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionPreisAnfrageDuplizieren));

            // At least one row is required. Duplizieren then runs with convert and deleteAfter
            // false, so an inquiry in status Angelegt is copied as an inquiry again.
            if (!actionRunEventArgs.Element.Any())
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_ActionPreisAnfrageDuplizieren_Für_diese_Funktion_muss_mindestens_eine_Preisanfrage_markiert_sein_, null, MessageBoxButton.OK, MessageBoxIcon.Information);
                return;
            }

            Duplizieren(actionRunEventArgs.Element);
        }

        private void ActionPreisAnfrageLoeschen(object sender, ActionRunEventArgs<IList<PreisanfrageViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionPreisAnfrageLoeschen));

            // Deletion, including its confirmation, happens in DeleteOrders. An empty selection
            // only gets a notice.
            if (actionRunEventArgs.Element.Any())
            {
                DeleteOrders(actionRunEventArgs.Element);
            }
            else
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_ActionPreisAnfrageLoeschen_Bitte_wählen_Sie_zunächst_eine_Preisanfrage_aus_, false);
            }
        }

        private void ActionPreisAnfrageLieferantenbestellung(object sender, ActionRunEventArgs<IList<PreisanfrageViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionPreisAnfrageLieferantenbestellung));
            // Turning inquiries into orders goes through PreisanfrageKonvertieren, which also asks
            // whether the source inquiries should be removed.
            PreisanfrageKonvertieren(actionRunEventArgs.Element);
        }

        /// <summary>
        /// Reloads both the inquiry list and the position list, because most actions change data
        /// shown in both.
        /// </summary>
        private void Refresh()
        {
            _preisanfragelisteDataSource.Refresh();
            _preisanfragePositionslisteDataSource.Refresh();
        }
        #endregion

        #region methods
        /// <summary>
        /// For each selected inquiry, this loads the source order, copies it into a new header with
        /// a new number, delivery date and status, and inserts copies of its LA, RA and Lieferant
        /// records and of its positions. With deleteAfter set, it then removes the source records.
        /// Afterwards a single result opens in the editor, and several results are reported in one
        /// message.
        /// </summary>
        private void Duplizieren(IEnumerable<PreisanfrageViewModel> preisanfragen, bool convert = false, bool deleteAfter = false)
        {
            // Fallback lead time in days. Example: a supplier nLieferzeit of 7 gives today plus 7
            // days, and a value of 0 or less gives today plus 14 days.
            int defaultPlusDeliveryTime = 14;

            // create sample object
            var sample = new cylatroLieferantenbestellung();
            var sampleOptions = new cylatroLieferantenbestellung();
            cylatroLieferantenbestellungla sampleOptionsLa;
            cylatroLieferantenbestellunglieferant sampleOptionsFirma;
            cylatroLieferantenbestellungra sampleOptionsRa;
            cylatroLieferantenbestellungposList sampleOptionsPositionen;
            cylatroLieferantenbestellungpos sampleOptionsPosition;

            var listLiefbestellungen = new List<cylatroLieferantenbestellung>();
            foreach(var _preisanfrage in preisanfragen)
            {
                int kPreisanfrage = _preisanfrage.PreisanfrageKey;
                // fill sample object
                sampleOptions.fillFromDB(kPreisanfrage);
                // Copying with ignorePrimaryKey keeps the source key out of the copy, so the later
                // Save creates a new row and does not overwrite the source.
                sample.fillFromCylatroObject(sampleOptions, cylatroObject.CopyOptions.ignorePrimaryKey);
                // The number follows the status rule used further down. A source in status
                // Angelegt that is only duplicated gets a new inquiry number; every other case,
                // including every conversion, gets a supplier order number for sample.kFirma.
                sample.cEigeneBestellnummer = sampleOptions.nStatus == cylatroLieferantenbestellung.Status.Angelegt && !convert
                                                                ? cylatroLieferantenbestellung.GetPreisanfragenummer(sample.kFirma) 
                                                                : cylatroLieferantenbestellung.GetLieferantenBestellnummer(sample.kFirma);
                sample.dLieferdatum = DateTime.Now.AddDays(sampleOptions.Lieferant.nLieferzeit > 0 ? sampleOptions.Lieferant.nLieferzeit : defaultPlusDeliveryTime);
                sampleOptionsLa = new cylatroLieferantenbestellungla();
                // The LA, RA and Lieferant records are loaded through the source header's foreign
                // keys and copied into new objects. The Lieferant copy is made without
                // ignorePrimaryKey, and its key is cleared before the insert.
                sampleOptionsLa.fillFromDB(sampleOptions.kLieferantenBestellungLA);
                var targetOptionsLa = new cylatroLieferantenbestellungla();
                targetOptionsLa.fillFromCylatroObject(sampleOptionsLa, cylatroLieferantenbestellungla.CopyOptions.ignorePrimaryKey);
                sampleOptionsRa = new cylatroLieferantenbestellungra();
                sampleOptionsRa.fillFromDB(sampleOptions.kLieferantenBestellungRA);
                var targetOptionsRa = new cylatroLieferantenbestellungra();
                targetOptionsRa.fillFromCylatroObject(sampleOptionsRa, cylatroLieferantenbestellungra.CopyOptions.ignorePrimaryKey);
                sampleOptionsFirma = new cylatroLieferantenbestellunglieferant();
                sampleOptionsFirma.fillFromDB(sampleOptions.kLieferantenBestellungLieferant);
                var targetOptionsFirma = new cylatroLieferantenbestellunglieferant();
                targetOptionsFirma.fillFromCylatroObject(sampleOptionsFirma);
                sampleOptionsPositionen = new cylatroLieferantenbestellungposList();
                // Loads the source positions of this order whose nPosTyp is not one of the listed
                // values, plus positions that have no type. Inside the brackets AND binds tighter
                // than OR, so the IS NULL branch bypasses the type checks.
                sampleOptionsPositionen.fillListFromDB($"SELECT * FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = {kPreisanfrage} " +
                                                       $"AND (tLieferantenBestellungPos.nPosTyp <> {11} " +
                                                       $"AND tLieferantenBestellungPos.nPosTyp <> {6} " +
                                                       $"AND tLieferantenBestellungPos.nPosTyp <> {6} " +
                                                       $"AND tLieferantenBestellungPos.nPosTyp <> {10} " +
                                                       $"OR tLieferantenBestellungPos.nPosTyp IS NULL)");
                var targetOptionsPositionen = new cylatroLieferantenbestellungposList();
                foreach(var _pos in sampleOptionsPositionen)
                {
                    sampleOptionsPosition = new cylatroLieferantenbestellungpos();
                    sampleOptionsPosition.fillFromCylatroObject(_pos, cylatroObject.CopyOptions.ignorePrimaryKey);
                    // Each copied position gets the same computed delivery date as the new header,
                    // not its original date.
                    sampleOptionsPosition.dLieferdatum = DateTime.Now.AddDays(sampleOptions.Lieferant.nLieferzeit > 0 ? sampleOptions.Lieferant.nLieferzeit : defaultPlusDeliveryTime);
                    targetOptionsPositionen.Add(sampleOptionsPosition);

                }
                // A copy keeps status Angelegt only when the source is Angelegt and no conversion
                // is requested. Otherwise it becomes InFreigabe when
                // GlobalOptions.LieferantenbestellungFreigeben is set, and Offen when it is not.
                if(sampleOptions.nStatus == cylatroLieferantenbestellung.Status.Angelegt && !convert)
                    sample.SetStatus(cylatroLieferantenbestellung.Status.Angelegt);
                else
                    sample.SetStatus(GlobalOptions.LieferantenbestellungFreigeben
                        ? cylatroLieferantenbestellung.Status.InFreigabe
                        : cylatroLieferantenbestellung.Status.Offen);

                sample.dErstellt = DateTime.Now;

                // The copy starts without the dunning, print, fax, mail and processing timestamps
                // of the source, is stamped with the current time, and belongs to the logged-in
                // user.
                sample.SetValue("dAngemahnt", null);
                sample.SetValue("dGedruckt", null);
                sample.SetValue("dGefaxt", null);
                sample.SetValue("dGemailt", null);
                sample.SetValue("dInBearbeitung", null);
                sample.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;

                // Each child record has its key cleared before insertInDB and is inserted before
                // the header is saved, so the header can store the new keys.
                targetOptionsLa.SetValue("kLieferantenBestellungLA", null);
                targetOptionsLa.insertInDB();
                sample.kLieferantenBestellungLA = targetOptionsLa.kLieferantenBestellungLA;
                targetOptionsRa.SetValue("kLieferantenBestellungRA", null);
                targetOptionsRa.insertInDB();
                sample.kLieferantenBestellungRA = targetOptionsRa.kLieferantenBestellungRA;
                targetOptionsFirma.SetValue("kLieferantenBestellungLieferant", null);
                targetOptionsFirma.insertInDB();
                sample.kLieferantenBestellungLieferant = targetOptionsFirma.kLieferantenBestellungLieferant;
                sample.dAngemahnt = DateTime.MinValue;
                sample.dGedruckt = DateTime.MinValue;
                sample.dGefaxt = DateTime.MinValue;
                sample.dGemailt = DateTime.MinValue;
                // The header key is cleared so Save inserts a new order. The key produced by Save
                // is read back on the next line and must exist before any position is created.
                sample.SetValue("kLieferantenBestellung", null);
                sample.Save();
                kPreisanfrage = sample.kLieferantenBestellung;
                // Each copied position loses its own key and is attached to the new header before
                // the stored procedure creates it.
                foreach (var _pos in targetOptionsPositionen)
                {
                    _pos.SetValue("kLieferantenBestellungPos", null);
                    _pos.kLieferantenBestellung = kPreisanfrage;

                    StoredProceduresWrapper.SpLieferantenBestellungPosErstellen(sample, _pos);
                    
                }

                listLiefbestellungen.Add(sample);
                sample.PositionenAlt = null;

                // Deletion works on the source objects (sampleOptions and its loaded children),
                // never on the new copies, and runs only after the copy has been fully written.
                if (deleteAfter)
                {
                    StoredProceduresWrapper.Beschaffung_spLieferantenbestellungLoeschen(sampleOptions);
                    sampleOptionsLa.Delete();
                    foreach (var _pos in sampleOptionsPositionen)
                    {
                        StoredProceduresWrapper.SpLieferantenBestellungPosLoeschen(_pos);
                    }
                    sampleOptionsRa.Delete();
                    sampleOptionsFirma.Delete();
                }

                // Conversions additionally dispatch the created-status event before the general
                // status change that every copy raises.
                if (convert)
                    sample.DispatchStatusErstellt(true);

                sample.DispatchStatusChange();
            }
            // The wording depends on the status of the last source loaded in the loop: anything
            // but Angelegt says orders (Bestellungen), and Angelegt says inquiries
            // (Preisanfragen).
            string sBestellung = EinkaufResources.PreisanfragenlisteController_Duplizieren_Die_markierten_;
            if (sampleOptions.nStatus != cylatroLieferantenbestellung.Status.Angelegt)
                sBestellung += EinkaufResources.PreisanfragenlisteController_Duplizieren_Bestellungen;
            else
                sBestellung += EinkaufResources.PreisanfragenlisteController_Duplizieren_Preisanfragen;
            // Exactly one copy opens directly in the editor. For several copies, the message about
            // the current date and status Offen is chosen when the header's status is not
            // Angelegt.
            if (listLiefbestellungen.Count == 1)
            {
                using (var frm = LieferantenBestellungManuellEx.CreateEditInstance(listLiefbestellungen[0], true))
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                if (sample.nStatus != cylatroLieferantenbestellung.Status.Angelegt)
                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(string.Format(EinkaufResources.PreisanfragenlisteController_Duplizieren__0__wurden_mit_dem_aktuellen_Datum_und_Status__Offen__dupliziert_, sBestellung), null, MessageBoxButton.OK, MessageBoxIcon.Information);
                else
                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(string.Format(EinkaufResources.PreisanfragenlisteController_Duplizieren__0__wurden_dupliziert_, sBestellung), null, MessageBoxButton.OK, MessageBoxIcon.Information);

            }
            // Only the inquiry list data source is reloaded at the end of this method.
            _preisanfragelisteDataSource.Refresh();
        }

        /// <summary>
        /// Asks for confirmation once for the whole selection. Then, for each row, it offers to
        /// delete the first delivery note found for the order, and it deletes the order itself only
        /// when its key is positive.
        /// </summary>
        private void DeleteOrders(IEnumerable<PreisanfrageViewModel> preisanfragen)
        {
            // Any answer other than Yes ends the method before anything is loaded or deleted.
            if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_DeleteOrders_Sollen_die_markierten_Preisanfragen_gelöscht_werden_, null, MessageBoxButton.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            if (!preisanfragen.Any())
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_DeleteOrders_Nur_Bestellungen__die_noch_nicht_versendet_sind__können_gelöscht_werden_, icon: MessageBoxIcon.Error);
                return;
            }

            foreach (var preisanfrage in preisanfragen)
            {
                var kLieferantenbestellung = preisanfrage.PreisanfrageKey;
                var bestellung = new cylatroLieferantenbestellung(kLieferantenbestellung);

                // Only the first delivery note returned for this order is offered for deletion.
                var firstOrDefault = cylatroLieferscheinList.FindByLieferantenBestellung(kLieferantenbestellung).FirstOrDefault();

                if (firstOrDefault != null)
                {
                    var lieferantenbestellung = firstOrDefault;

                    if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(string.Format(EinkaufResources.PreisanfragenlisteController_DeleteOrders_Soll_der_Lieferschein_zur_Lieferantenbestellung___0___ebenfalls_gelöscht_werden_, bestellung.cEigeneBestellnummer), null, MessageBoxButton.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        StoredProceduresWrapper.Versand_spLieferscheinLoeschen(lieferantenbestellung.kLieferschein);
                    }
                }

                // A key of 0 or less skips the order deletion, though the delivery-note question
                // above can still have run.
                if (kLieferantenbestellung > 0)
                {
                    StoredProceduresWrapper.Beschaffung_spLieferantenbestellungLoeschen(bestellung);
                }
            }

            _preisanfragelisteDataSource.Refresh();
        }

        /// <summary>
        /// Sets the ordered quantity of each selected position to its delivered quantity
        /// (Geliefert) and saves it through the stored procedure. It can also mark the position's
        /// article as not orderable. Afterwards it updates the status of each affected order,
        /// notifies the orders whose quantity dropped, and refreshes both lists.
        /// </summary>
        public void ActionBestellmengeReduzierenOnRun(object sender, ActionRunEventArgs<IList<PositionViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionBestellmengeReduzierenOnRun));

            var elements = actionRunEventArgs.Element;
            var lieferantenBestellungen = new List<cylatroLieferantenbestellung>();
            var bestellungKeys = new HashSet<int>();
            // The deactivation question is asked once, before any position is processed, and its
            // answer applies to all selected positions.
            var deactivateArticle = DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_ActionBestellmengeReduzierenOnRun_Sollen_die_markierten_Artikel_auch_für_die_Bestellvorschläge_deaktiviert_werden_, null, MessageBoxButton.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

            // Each position is loaded by its key and then reloaded through the key read from the
            // first load. Positions that do not fill from the database are skipped without a
            // message.
            foreach (var jLieferantenbestellungpos in elements
                .Select(pos => new cylatroLieferantenbestellungpos(pos.LieferantenbestellungposKey))
                .Select(oObject => new cylatroLieferantenbestellungpos(oObject.GetInt32OrDefault("kLieferantenBestellungPos", -1)))
                .Where(oBestellPos => oBestellPos.FilledFromDB))
            {
                // Example: fMenge 10 and Geliefert 4 give a saved quantity of 4, and the order is
                // queued for the workflow. When Geliefert equals fMenge, the position is still
                // saved, but nothing is queued.
                var defmenge = jLieferantenbestellungpos.fMenge;
                jLieferantenbestellungpos.fMenge = jLieferantenbestellungpos.Geliefert;
                StoredProceduresWrapper.SpLieferantenBestellungPosBearbeiten(jLieferantenbestellungpos);
                bestellungKeys.Add(jLieferantenbestellungpos.kLieferantenBestellung);

                // Only positions with a positive article key change the article, and the article
                // is saved with IstBestellbar false.
                if (deactivateArticle && jLieferantenbestellungpos.kArtikel > 0)
                {
                    var article = new jallaZa(jLieferantenbestellungpos.kArtikel) { IstBestellbar = false };
                    article.Save();
                }

                if (jLieferantenbestellungpos.fMenge < defmenge)
                {
                    // An order is added once for each reduced position, so an order with several
                    // reduced positions appears more than once in this list.
                    lieferantenBestellungen.Add(jLieferantenbestellungpos.Lieferantenbestellung);
                }
            }

            // The status update runs once for each order of the processed positions. An empty
            // selection runs no update.
            foreach (var bestellungKey in bestellungKeys)
            {
                CYLATRO.Entities.StoredProcedures.Lieferantenbestellung_spLieferantenBestellungStatusUpdate((int?)bestellungKey, 0, 0);
            }

            ExecuteWorkflow(lieferantenBestellungen);
            Refresh();
        }

        /// <summary>
        /// Sends one notification with ModifiedDetail for each list entry, repeats included. The
        /// code value passed differs from the one used when the confirmation flag is set.
        /// </summary>
        private static void ExecuteWorkflow(IEnumerable<cylatroLieferantenbestellung> lieferantenbestellungen)
        {
            foreach (var lieferantenbestellung in lieferantenbestellungen)
            {
                cyteVo.cyteVo.NotifyReceiver(
                        lieferantenbestellung,
                        6,
                        cyteVo.NotifyArguments.ModifiedDetail
                    );
            }
        }

        /// <summary>
        /// Changes the warehouse of the selected orders whose status is still below
        /// BestellungInBearbeitung. The others are reported and left unchanged, and nothing is
        /// saved until the user has picked a warehouse.
        /// </summary>
        public void ActionBestellungLagerAendernOnRun(object sender, ActionRunEventArgs<IList<PreisanfrageViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionBestellungLagerAendernOnRun));

            var elements = actionRunEventArgs.Element;
            if (!elements.Any())
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_ActionBestellungLagerAendernOnRun_Es_wurde_keine_Preisanfrage_ausgewählt__für_die_das_Lager_geändert_werden_soll_, icon: MessageBoxIcon.Warning);
                return;
            }

            var lieferantenBestellungen = new List<cylatroLieferantenbestellung>();
            foreach (var preisanfrage in elements)
            {
                var lieferantenbestellung = new cylatroLieferantenbestellung(preisanfrage.PreisanfrageKey);
                // This relies on the ordering of the Status values: every status that sorts before
                // BestellungInBearbeitung is eligible.
                if (lieferantenbestellung.nStatus < cylatroLieferantenbestellung.Status.BestellungInBearbeitung)
                {
                    lieferantenBestellungen.Add(lieferantenbestellung);
                }
            }

            if (!lieferantenBestellungen.Any())
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_ActionBestellungLagerAendernOnRun_Das_Lager_kann_nur_für_Bestellungen_geändert_werden__die_sich_noch_nicht_in_Bearbeitung_befinden_oder_abgeschlossen_sind_, icon: MessageBoxIcon.Warning);
                return;
            }

            // Example: five rows selected and three eligible give a warning, and the three
            // eligible orders are still changed.
            if (elements.Count > lieferantenBestellungen.Count)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_ActionBestellungLagerAendernOnRun_Das_Lager_wird_nur_für_Bestellungen_geändert__die_sich_noch_nicht_in_Bearbeitung_befinden_oder_abgeschlossen_sind_, icon: MessageBoxIcon.Warning);
            }

            var lagerId = LagerauswahlController.ShowAndSelectLager();
            // A result of 0 or less from the warehouse selection stops the action before any order
            // is saved.
            if (lagerId <= 0)
            {
                return;
            }

            foreach (var lieferantenBestellung in lieferantenBestellungen)
            {
                lieferantenBestellung.kLager = lagerId;
                // Each order is saved on its own with the new kLager.
                lieferantenBestellung.Save();
            }
        }

        public void ActionArtikelOeffnenOnRun(object sender, ActionRunEventArgs<IList<PositionViewModel>> actionRunEventArgs)
        {
            _logger.Debug(nameof(ActionArtikelOeffnenOnRun));

            var elements = actionRunEventArgs.Element;
            // Several selected positions, or none, end the action without a message.
            if (elements.Count != 1)
            {
                return;
            }

            var artikel = new jallaZa(elements.First().kArtikel);
            // A positive kArtikel after loading means the article exists. Its details open on the
            // price tab, and both lists are refreshed when the editor returns.
            if (artikel.kArtikel > 0)
            {
                ArtikelDetailsController.Edit(artikel, ArtikeldetailsTabPage.Preis, false, true);
                Refresh();
            }
            else
            {
                // A position whose article cannot be loaded only gets a notice.
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_ActionArtikelOeffnenOnRun_, false);
            }
        }

        /// <summary>
        /// Converts the selected inquiries into orders through Duplizieren with convert set.
        /// Answering Yes also sets deleteAfter, so the source inquiries are removed after their
        /// copies have been written.
        /// </summary>
        private void PreisanfrageKonvertieren(IEnumerable<PreisanfrageViewModel> preisanfragen)
        {
            if (!preisanfragen.Any())
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_PreisanfrageKonvertieren_Für_diese_Funktion_muss_mindestens_eine_Preisanfrage_markiert_sein, icon: MessageBoxIcon.Error);
                return;
            }

            if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.PreisanfragenlisteController_PreisanfrageKonvertieren_Soll_die_Preisanfrage_nach_der_Umwandlung_in_eine_Bestellung_gelöscht_werden_, null, MessageBoxButton.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Duplizieren(preisanfragen, true, true);
            }
            else
            {
                Duplizieren(preisanfragen, true);
            }
        }
        #endregion
    }
}
