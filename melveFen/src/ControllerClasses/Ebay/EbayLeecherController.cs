/*
 * Handles the eBay listing import window. Long-running steps check each imported listing's JSON,
 * download seller profiles and pick a description search string, and each reports progress through
 * a TaskDialogState by setting its headings, then CountAll, then raising CountDone. SetActions
 * binds the form's commands to handlers that map listings to articles, delete them or show them.
 * All these methods read and change the same in-memory listing collection _dataSource, and batch
 * edits suspend the form's refresh and unlink its list views before touching it. ZuordnungPerCSV
 * matches rows of a chosen CSV file to listings by SKU or item ID, copies the found article's data
 * onto each matched listing, and gathers row errors into one report.
 */
using CYLATRO;
using talteNor;
using talteNor.Actions;
using melveFen.Classes;
using melveFen.Classes.Ebay.EbayLeecher;
using melveFen.Classes.Ebay.EbayLeecher.Einstellungen;
using melveFen.Classes.Ebay.EbayLeecher.SuchStrings;
using melveFen.Classes.Ebay.Helper;
using melveFen.Classes.plattformen.calls.ebay;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Forms.Ebay;
using melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm;
using melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources;
using melveFen.Forms.Ebay.EbayLeecher.Einstellungen;
using melveFen.Properties;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using prireTec.Ebay;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Editors.Contracts;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts;
using CYLATRO.Wawi.Login.Contracts;
using privaNix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using MappingType = melveFen.Classes.Ebay.EbayLeecher.MappingType;

namespace melveFen.ControllerClasses.Ebay
{
    public partial class EbayLeecherController : IDisposable
    {
        #region Methods

        #region TrySetSuchStrings

        /// <summary>
        /// For each listing whose description is not yet extracted, stores the key of the first
        /// search-string pair whose start and end markers enclose non-blank text in the listing's
        /// description. Listings with no hit keep their current key. Progress advances by one step
        /// per listing.
        /// </summary>
        private void TrySetSuchStrings(TaskDialogState taskDialogState)
        {
            taskDialogState.MainInstruction = AngebotsImportResources.EbayLeecherController_DialogState_Artikelbeschreibungen_Extrahiert;
            taskDialogState.Content = AngebotsImportResources.EbayLeecherController_DialogState_Geduld_Haben;
            taskDialogState.ExpandedInformation = AngebotsImportResources.EbayLeecherController_DialogState_Extraktion_Laeuft;

            // Loads every stored search-string pair; their order decides which pair wins when
            // several match the same listing.
            cylatroEbay_mapitemsuchstringsList ebayMapitemsuchstringsList = cylatroEbay_mapitemsuchstringsList.FindAll();

            // With no pairs defined nothing can match, so the method leaves before setting
            // CountAll or touching any listing.
            if (!ebayMapitemsuchstringsList.Any())
            {
                return;
            }

            // Materialised with ToList so the count and the loop work on the same fixed snapshot.
            var ebayMapItemList = _dataSource.Where(ebayMapItem => !ebayMapItem.IstArtikelBeschreibungExtrahiert).ToList();

            taskDialogState.CountAll = ebayMapItemList.Count();

            foreach (cylatroEbay_mapitem ebayMapItem in ebayMapItemList)
            {
                // CountDone + 1 gives the 1-based position shown, e.g. position 3 of 10 while two
                // listings are finished.
                taskDialogState.ExpandedInformation =
                    string.Format(AngebotsImportResources.EbayLeecherController_DialogState_Extrahiere_Artikelbeschreibung, taskDialogState.CountDone + 1, taskDialogState.CountAll);

                foreach (cylatroEbay_mapitemsuchstrings ebayMapitemsuchstrings in ebayMapitemsuchstringsList)
                {
                    // Each pair decides on its own whether to search the raw or the processed
                    // description, so the searched text can differ from pair to pair for the same
                    // listing.
                    string descriptionJson = GetDescriptionJson(ebayMapItem, ebayMapitemsuchstrings);

                    // A pair counts as a hit only if the text between its markers contains more
                    // than whitespace; an empty or whitespace-only result moves on to the next
                    // pair.
                    if (!string.IsNullOrWhiteSpace(EbayLeecherSuchstringTools.GetSubStringSafe(descriptionJson, ebayMapitemsuchstrings.cSuchStringAnfang, ebayMapitemsuchstrings.cSuchStringEnde)))
                    {
                        ebayMapItem.kEbay_mapitemSuchString = ebayMapitemsuchstrings.kEbay_mapitemSuchString;

                        // Stops at the first hit so later pairs cannot override the choice.
                        break;
                    }
                }

                // Raised for every listing, hit or not, so CountDone reaches CountAll at the end.
                taskDialogState.CountDone++;
            }
        }

        #endregion

        #region DownloadEbaySellerProfiles

        /// <summary>
        /// Reports a single-step progress (CountAll of 1) around one call that fetches the given
        /// user's seller profiles; CountDone is raised only after Execute returns, so a throwing
        /// call leaves the step unfinished.
        /// </summary>
        private void DownloadEbaySellerProfiles(cylatroEbay_user ebayUser, TaskDialogState taskDialogState)
        {
            taskDialogState.MainInstruction = AngebotsImportResources.EbayLeecherController_DialogState_Rahmenbedingungen_Herunterladen;
            taskDialogState.Content = AngebotsImportResources.EbayLeecherController_DialogState_Geduld_Rahmenbedingungen;
            taskDialogState.ExpandedInformation = AngebotsImportResources.EbayLeecherController_DialogState_Herunterladen_Laeuft;
            taskDialogState.CountAll = 1;

            CallEbayGetSellerProfiles callEbayGetSellerProfiles = new CallEbayGetSellerProfiles(ebayUser, null);
            callEbayGetSellerProfiles.Execute();

            taskDialogState.CountDone++;
        }

        #endregion

        #region GetDescriptionJson

        private string GetDescriptionJson(cylatroEbay_mapitem ebayMapitem, cylatroEbay_mapitemsuchstrings ebayMapitemsuchstrings)
        {
            // SourceCodeBezogen pairs search DescriptionJSONpure; all others search
            // DescriptionJSONprocessed.
            return ebayMapitemsuchstrings.SourceCodeBezogen ? ebayMapitem.DescriptionJSONpure : ebayMapitem.DescriptionJSONprocessed;
        }

        #endregion

        #region OpenURLsafe

        /// <summary>
        /// Any exception from opening the URL in the default browser is caught and replaced by a
        /// message about a faulty URL, so the command does not throw back into the form.
        /// </summary>
        private void OpenURLsafe(string url)
        {
            try
            {
                url.TryOpenUriWithDefaultBrowser();
            }
            catch (Exception)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(AngebotsImportResources.EbayLeecherController_MessageBox_Fehlerhafte_URL);
            }
        }

        #endregion

        #region SetActions

        /// <summary>
        /// Each line attaches a handler with +=, so calling this method a second time would attach
        /// every handler again and run each command twice.
        /// </summary>
        private void SetActions()
        {
            _ebayLeecherForm.ebayAngeboteLaden.Run += (a, b) => ebayAngeboteLaden();
            // The settings dialog opens on the stock tab and works on the controller's current
            // settings and warehouse list.
            _ebayLeecherForm.einstellungen.RunCompat += (a, b) => new EbayLeecherEinstellungenController().Run(_ebayLeecherEinstellungen, _warenlagerList, EbayLeecherEinstellungenDialog.TabPage.Bestaende, null);
            _ebayLeecherForm.artikelZuordnen.RunCompat += (sender, args) => artikelZuordnen(args.SelectedItem);
            _ebayLeecherForm.artikelErstellen.RunCompat += (sender, args) => artikelErstellen(args.SelectedItems.ToList());
            _ebayLeecherForm.zuordnungPerCSV.Run += (a, b) => ZuordnungPerCSV();
            // Removes the article mapping from each selected listing and also drops the listing
            // from _mappingAngeboteAufVariationsZuordnungen, keeping both in step.
            _ebayLeecherForm.zuordnungenLoeschen.RunCompat += (sender, args) =>
            {
                // Refresh is suspended and the list views unlinked for the whole batch, so the
                // form updates once rather than per listing; both are undone after the loop.
                _ebayLeecherForm.SuspendRefresh();
                _ebayLeecherForm.UnlinkListViews();

                foreach (cylatroEbay_mapitem ebayMapitem in args.SelectedItems)
                {
                    ebayMapitem.unsetArtikelZuordnung();
                    _mappingAngeboteAufVariationsZuordnungen.Remove(ebayMapitem);
                }

                _ebayLeecherForm.ResumeRefresh();
                _ebayLeecherForm.LinkListViews();
            };
            // Removes the selected listings from the in-memory collection only after the user
            // confirms with OK.
            _ebayLeecherForm.markierteAngeboteLoeschen.RunCompat += (sender, args) =>
            {
                if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(AngebotsImportResources.EbayLeecherController_MessageBox_Markierte_Loeschen, null, MessageBoxButton.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    _ebayLeecherForm.SuspendRefresh();
                    _ebayLeecherForm.UnlinkListViews();

                    foreach (cylatroEbay_mapitem ebayMapitem in args.SelectedItems)
                    {
                        _dataSource.Remove(ebayMapitem);
                    }

                    _ebayLeecherForm.ResumeRefresh();
                    _ebayLeecherForm.LinkListViews();
                }
            };
            // Unlike the selection delete, this asks once and, unless the user cancels, empties
            // the entire ebay_mapitem table regardless of selection or filter, then clears the
            // collection and updates the shown total.
            _ebayLeecherForm.alleAngeboteAusDbLoeschen.Run += (a, b) =>
            {
                if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(AngebotsImportResources.EbayLeecherController_MessageBox_Angebote_Angebotsimport, null, MessageBoxButton.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }

                DB.executeCommandSQL(string.Format("TRUNCATE TABLE {0}", "[ebay_mapitem]"));
                _dataSource.CompleteClear();
                UpdateGesamtAnzahlEbayMapItems();
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(AngebotsImportResources.EbayLeecherController_MessageBox_Angebote_Geloescht, throwException: false);
            };
            _ebayLeecherForm.artikelBeschreibungExtrahieren.Run += (a, b) => ArtikelBeschreibungExtrahieren();
            // Shows the extracted description of the selected listing in a browser window under a
            // fixed title.
            _ebayLeecherForm.artikelBeschreibungAnzeigen.Run += (a, b) => showHTMLinWebBrowser(getArtikelBeschreibungExtrahiert(_ebayLeecherForm.SelectedEbayMapItem), AngebotsImportResources.EbayLeecherController_String_Extrahierte_Artikelbeschreibung);
            _ebayLeecherForm.angebotAnzeigenLokal.RunCompat += (a, b) => showHTMLinWebBrowser(_ebayLeecherForm.SelectedEbayMapItem.DescriptionJSONprocessed, string.Format(AngebotsImportResources.EbayLeecherController_String_Angebot, _ebayLeecherForm.SelectedEbayMapItem.Title));
            _ebayLeecherForm.angebotAnzeigenWeb.RunCompat += (a, b) => OpenURLsafe(_ebayLeecherForm.SelectedEbayMapItem.ViewItemURL);
            _ebayLeecherForm.artikelBearbeiten.Run += (a, b) =>
            {
                int kArtikel = _ebayLeecherForm.SelectedEbayMapItem.kArtikel;

                // An article key of 0 or less means the listing is unmapped, so the command then
                // does nothing.
                if (kArtikel > 0)
                {
                    ArtikelDetailsController.Edit(kArtikel, ArtikeldetailsTabPage.Details, false, true);
                }
            };
            _ebayLeecherForm.ebayAngeboteSpeichern.RunCompat += (sender, args) =>
            {
                ebayAngeboteSpeichern(args.SelectedItems.ToList());

                // After saving, listings that are no longer running are hidden again.
                EbayHelper.RefreshHidingNichtLaufendeAngebote();
            };
            // Cancelling deletes every search-string entry held in _suchStringsNew.
            _ebayLeecherForm.abbrechen.Run += (a, b) => _suchStringsNew.ForEach(suchStrings => suchStrings.Delete());
            _ebayLeecherForm.uebersetzungsverwaltung.Run += (a, b) => EbayLeecherUebersetzungsVerwaltungController.Run();
        }

        #endregion

        #region UpdateGesamtAnzahlEbayMapItems

        private void UpdateGesamtAnzahlEbayMapItems()
        {
            _ebayLeecherForm.GesamtAnzahlEbayMapItems = GesamtAnzahlEbayMapItems;
        }

        #endregion

        #region ZuordnungPerCSV

        /// <summary>
        /// Asks for a CSV file and whether existing mappings should be overwritten: Yes takes every
        /// listing, No only unmapped listings, Cancel stops before anything changes.
        /// </summary>
        private void ZuordnungPerCSV()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog { Title = talteNor.Properties.Resources.EbayLeecherController_SetActions_CSV_Datei_wählen, Filter = talteNor.Properties.Resources.EbayLeecherController_ZuordnungPerCSV_CSV_Dateien____csv____csv_ })
            {
                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                DialogResult dialogResult = DiContainer.Instance.GetInstance<IMessageWindowService>()
                    .ShowMessage(talteNor.Properties.Resources.EbayLeecherController_ZuordnungPerCSV_Vorhandene_Zuordnungen_überschreiben_, null,
                        MessageBoxButton.YesNoCancel, MessageBoxIcon.Exclamation);

                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }

                _ebayLeecherForm.Cursor = Cursors.WaitCursor;

                // Both branches build a new list, so removing matched listings later does not
                // change _dataSource.
                List<cylatroEbay_mapitem> ebayMapItems = dialogResult == DialogResult.Yes ? new List<cylatroEbay_mapitem>(_dataSource) : _dataSource.Where(ebayMapitem => !ebayMapitem.IstZugeordnet).ToList();
                List<Exception> exceptions = new List<Exception>();

                try
                {
                    using (EbayLeecherCsvReader ebayLeecherCsvReader = new EbayLeecherCsvReader(openFileDialog.FileName))
                    {
                        // The reader's MappingType picks the key: SKU when it is Sku, otherwise
                        // the eBay item ID.
                        Func<cylatroEbay_mapitem, string> getKey = ebayLeecherCsvReader.MappingType == MappingType.Sku ? (Func<cylatroEbay_mapitem, string>)(a => a.SKU) : (a => a.ItemID);

                        // Reading stops early once every candidate listing has been handled, even
                        // if rows remain; each listing is processed at most once, by the first row
                        // naming it.
                        while (ebayMapItems.Any() && ebayLeecherCsvReader.ReadNextRecord())
                        {
                            // Matching ignores case under the current culture, e.g. abc-1 matches
                            // ABC-1, and several listings sharing a key all take the same row. The
                            // filtered result is copied because the loop body removes from
                            // ebayMapItems.
                            foreach (cylatroEbay_mapitem ebayMapitem in new List<cylatroEbay_mapitem>(ebayMapItems.Where(ebayMapitem => String.Equals(getKey(ebayMapitem), ebayLeecherCsvReader.CurrentEbayValue, StringComparison.CurrentCultureIgnoreCase))))
                            {
                                try
                                {
                                    // Removed before the checks run, so a listing whose row fails
                                    // is not retried with a later row for the same key.
                                    ebayMapItems.Remove(ebayMapitem);

                                    // Looks up the article by the article number from the CSV row;
                                    // kArtikel stays 0 when no article is found.
                                    jallaZa ebayArtikel = new jallaZa { cArtNr = ebayLeecherCsvReader.CurrentArtikelNummerWawi };
                                    ebayArtikel.fillByChangedProperties();

                                    if (ebayArtikel.kArtikel == 0)
                                    {
                                        throw new Exception(AngebotsImportResources.EbayLeecherController_Exception_Artikel_Nicht_Gefunden);
                                    }

                                    // A non-null result is the reason the article cannot be used,
                                    // and it becomes the row's error.
                                    string exceptionMessage = EbayValidationHelper.IsArticleValidForCreatingTemplate(new ArtikelKey(ebayArtikel.kArtikel));

                                    if (exceptionMessage != null)
                                    {
                                        throw new Exception(exceptionMessage);
                                    }
                                    // A listing without variations may not point to a parent
                                    // article, while a listing with variations needs its
                                    // variations mapped automatically with the result
                                    // TryMarkVariationenAsMapped.
                                    if (!ebayMapitem.HasVariations && ebayArtikel.IstVaterartikel)
                                    {
                                        throw new Exception(AngebotsImportResources.EbayLeecherController_Exception_Nicht_Variation_Nicht_Vaterartikel);
                                    }
                                    if (ebayMapitem.HasVariations && TryMapVarsAndKombis(ebayMapitem, ebayArtikel.kArtikel, MapVarsAndKombisOptions.Automatically) != MapVarsAndKombisResult.TryMarkVariationenAsMapped)
                                    {
                                        throw new Exception(AngebotsImportResources.EbayLeecherController_Exception_Variationsname_Werte_Fehlen);
                                    }
                                    if (ebayArtikel.IstTeilmengenArtikel)
                                    {
                                        throw new Exception("Teilmengenartikel können nicht zugeordnet werden (" + ebayArtikel.cArtNr + ").");
                                    }

                                    // The mapping fields are written only after every check above
                                    // has passed.
                                    ebayMapitem.kArtikel = ebayArtikel.kArtikel;
                                    ebayMapitem.ArtikelNummer = ebayArtikel.cArtNr;
                                    // The name comes from the article description preferred for
                                    // eBay in the standard language.
                                    ebayMapitem.ArtikelName = jallaZabeschreibung.GetPreferredArtikelBeschreibungForEbay(ebayArtikel.kArtikel, kSpracheStandard).cName;

                                    TrySaveNonSkuArticleMapping(ebayMapitem, ebayArtikel);

                                    // Takes the category of the article's first category entry.
                                    ebayMapitem.kKategorie = ebayArtikel.KategorieArtikel[0].kKategorie;
                                    ebayMapitem.istArtikelAktiv = ebayArtikel.IstAktiv;
                                    ebayMapitem.kVaterArtikel = ebayArtikel.kVaterArtikel;
                                    // Parent activity is read only when a parent exists, i.e.
                                    // kVaterArtikel above 0.
                                    if (ebayMapitem.kVaterArtikel > 0)
                                    {
                                        ebayMapitem.istVaterArtikelAktiv = ebayArtikel.VaterArtikel.IstAktiv;
                                    }

                                    ebayMapitem.zuordnungsStatus = cylatroEbay_mapitemBase.ZuordnungsStatus.Einzelzuordnung;
                                }
                                catch (Exception ex)
                                {
                                    // The error names the row by its eBay value and article
                                    // number, e.g. 12345/A-100.
                                    string csvWerte = $"{ebayLeecherCsvReader.CurrentEbayValue}/{ebayLeecherCsvReader.CurrentArtikelNummerWawi}";

                                    string exceptionCustomMessage = GetExceptionCustomMessage(csvWerte, ex.Message);

                                    // The original exception is kept as the inner exception so its
                                    // details stay available in the report.
                                    exceptions.Add(new Exception(exceptionCustomMessage, ex));
                                }
                            }
                        }

                        // Row errors are shown together in one window after the whole file has
                        // been processed.
                        if (exceptions.Any())
                        {
                            _messageWindowService.ShowMultipleErrors(new AggregateException(exceptions));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure to open or read the file is shown and also added to the list,
                    // which suppresses the success message below.
                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(String.Format(AngebotsImportResources.EbayLeecherController_MessageBox_Fehler_Beim_Oeffnen, ex));
                    exceptions.Add(ex);
                }

                // Refreshes the list and restores the cursor whether or not the file could be
                // read.
                _ebayLeecherForm.RefreshDataObjectList();
                _ebayLeecherForm.Cursor = Cursors.Default;

                // The success message is skipped whenever row errors were listed or the file
                // could not be read.
                if (!exceptions.Any())
                {
                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(talteNor.Properties.Resources.EbayLeecherController_ZuordnungPerCSV_Zuordnung_per_CSV_abgeschlossen_, throwException: false);
                }
            }
        }

        #endregion

        #region CheckJSONparsingAsync

        /// <summary>
        /// Forces each listing's JSON to be parsed and removes listings whose parse throws, so
        /// later steps only see parsable listings. The loop runs directly on the calling thread,
        /// and all errors are shown together at the end.
        /// </summary>
        private void CheckJSONparsingAsync(TaskDialogState taskDialogState)
        {
            taskDialogState.MainInstruction = AngebotsImportResources.EbayLeecherController_DialogState_eBay_Angebote_analysiert;
            taskDialogState.Content = AngebotsImportResources.EbayLeecherController_DialogState_Bitte_Geduld_eBay;
            taskDialogState.ExpandedInformation = AngebotsImportResources.EbayLeecherController_DialogState_Analyse_Laeuft;

            List<Exception> exceptions = new List<Exception>();

            // Counted before any removal, so CountAll is the original number of listings.
            taskDialogState.CountAll = _dataSource.Count;

            // Iterates over a copy because failing listings are removed from _dataSource inside
            // the loop.
            foreach (cylatroEbay_mapitem ebayMapitem in new List<cylatroEbay_mapitem>(_dataSource))
            {
                taskDialogState.ExpandedInformation = string.Format(AngebotsImportResources.EbayLeecherController_Analysiere_Angebot, taskDialogState.CountDone + 1, taskDialogState.CountAll);

                try
                {
                    // Reading JObject is what triggers the parse; the value itself is discarded.
                    _ = ebayMapitem.JObject;
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                    // Only the failing listing is dropped; the loop continues with the rest.
                    _dataSource.Remove(ebayMapitem);
                    taskDialogState.ExpandedInformation = AngebotsImportResources.EbayLeecherController_DialogState_Analyse_Fehlgeschlagen;
                }

                // Raised for failed listings too, so the progress still reaches CountAll.
                taskDialogState.CountDone++;
            }
            
            // Nothing is shown when every listing parsed.
            if (exceptions.Any())
            {
                _messageWindowService.ShowMultipleErrors(new AggregateException(exceptions));
            }
        }

        #endregion

        #endregion
    }

}
