/*
 * Saves imported eBay listings as offers and templates, and provides the dialogs used to mark
 * where an item description starts and ends. ebayAngeboteSpeichern filters the map items and then
 * runs a background task with three steps in order: DeleteExpiredOffers, CheckExistingOffers and
 * SaveEbayOffersForMapItemCollection. For each item, the save step calls TryUpdateExistingItem and
 * then CreateEbayOfferFromMapItem, which gets its template from AssignAndGetOfferTemplate. The
 * methods share _dataSource, _ebayLeecherForm.SelectedEbayMapItem and _ebayLeecherEinstellungen.
 * Each processed map item is removed from _dataSource, and _dataSource is synced at the end or
 * when the run is cancelled.
 */
using CYLATRO.Wawi.Contracts.Windows;
using prireTec;
using prireTec.Collections;
using prireTec.Ebay;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.Ebay.ChangeTracking;
using melveFen.Classes;
using melveFen.Classes.Ebay.EbayLeecher;
using melveFen.Classes.Ebay.EbayLeecher.Einstellungen;
using melveFen.Forms.Ebay.EbayLeecher;
using melveFen.Forms.Ebay.EbayLeecher.Resources;
using melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources;
using melveFen.Properties;
using privaNix;
using CYLATRO.Framework.Core.ErrorHandling.Extensions;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Classes.Ebay.Helper;
using melveFen.Forms.Modules;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Ebay;

public partial class EbayLeecherController : IDisposable
{
    /// <summary>
    /// Returns the items for description extraction. If overwriting is chosen, the result is the
    /// whole _dataSource. Otherwise the list is built once and stored through the ref parameter,
    /// and later calls return that stored list unchanged.
    /// </summary>
    private IEnumerable<cylatroEbay_mapitem> ArtikelBeschreibungExtrahierenGetEbayMapItemsSource(
        ArtikelBeschreibungExtrahierenForm artikelBeschreibungExtrahierenForm, 
        ref List<cylatroEbay_mapitem> ebayMapItemsSource)
    {
        if (artikelBeschreibungExtrahierenForm.VorhandeneArtikelBeschreibungenUeberschreiben)
        {
            return _dataSource;
        }

        // The ref list works as a cache, so it is rebuilt only when the caller passes null.
        // Changes made to _dataSource afterwards are not seen until the caller resets the list to
        // null.
        if (ebayMapItemsSource == null)
        {
            // Example: the data source holds A (already extracted), B and C, and A is selected, so
            // the result is B, C, A. If B were selected, the result would be B, C, because B is
            // matched by ItemID.
            ebayMapItemsSource = _dataSource
                .Where(ebayMapItem => !ebayMapItem.IstArtikelBeschreibungExtrahiert)
                .ToList();
            // wenn das ausgewählte Ebay_mapitem Teil von einem der ungespeicherten Ebay_mapitems in der dataSource ist, würde dieses doppelt bearbeitet werden
            // => ausgewähltes Ebay_mapitem füge nur hinzu, wenn es nicht schon enthalten ist
            if (ebayMapItemsSource.All(ebayMapItem => ebayMapItem.ItemID != _ebayLeecherForm.SelectedEbayMapItem.ItemID))
            {
                ebayMapItemsSource.Add(_ebayLeecherForm.SelectedEbayMapItem);
            }
        }

        return ebayMapItemsSource;
    }

    /// <summary>
    /// Wires four display actions. The plain actions show the rendered description
    /// (DescriptionJSONprocessed), and the source actions show the raw description
    /// (DescriptionJSONpure). The start actions write the chosen text into AnfangText and the end
    /// actions into EndeText. Each action passes the same field as the window text and as the
    /// header text.
    /// </summary>
    private void ArtikelBeschreibungExtrahierenSetAnzeigeActions(
        ArtikelBeschreibungExtrahierenForm artikelBeschreibungExtrahierenForm)
    {
        artikelBeschreibungExtrahierenForm.AnzeigenAnfangPlain.Run += delegate
        {
            artikelBeschreibungMarkierenPlain(
                _anfangArtikelBeschreibungMarkieren,
                _anfangArtikelBeschreibungMarkieren,
                ArtikelBeschreibungResources.String_Anfang_Makieren,
                str => artikelBeschreibungExtrahierenForm.AnfangText = str);
        };
        artikelBeschreibungExtrahierenForm.AnzeigenAnfangSource.Run += delegate
        {
            artikelBeschreibungMarkierenSource(
                _quellTextVorArtikelBeschreibungMarkieren,
                _quellTextVorArtikelBeschreibungMarkieren,
                ArtikelBeschreibungResources.String_Quelltext_Markieren,
                str => artikelBeschreibungExtrahierenForm.AnfangText = str);
        };
        artikelBeschreibungExtrahierenForm.AnzeigenEndePlain.Run += delegate
        {
            artikelBeschreibungMarkierenPlain(
                _endeArtikelBeschreibungMarkieren,
                _endeArtikelBeschreibungMarkieren,
                ArtikelBeschreibungResources.String_Ende_Markieren,
                str => artikelBeschreibungExtrahierenForm.EndeText = str);
        };
        artikelBeschreibungExtrahierenForm.AnzeigenEndeSource.Run += delegate
        {
            artikelBeschreibungMarkierenSource(
                _quellTextNachArtikelBeschreibungMarkieren,
                _quellTextNachArtikelBeschreibungMarkieren,
                ArtikelBeschreibungResources.String_Quelltext_Ende_Markieren,
                str => artikelBeschreibungExtrahierenForm.EndeText = str);
        };
    }

    /// <summary>
    /// Shows the selected map item's processed description in a modal browser form. The OK click
    /// handler captures the selected plain text, and after the dialog closes with OK that text is
    /// passed to processSelectedText.
    /// </summary>
    private void artikelBeschreibungMarkierenPlain(
        string formText,
        string dialogHeaderText,
        string dialogHeaderDescription,
        Action<string> processSelectedText)
    {
        using HtmlSelectionWebBrowserForm htmlSelectionWebBrowserForm = new HtmlSelectionWebBrowserForm
        {
            DocumentText = _ebayLeecherForm.SelectedEbayMapItem.DescriptionJSONprocessed,
            FormText = formText,
            DialogHeaderText = dialogHeaderText,
            DialogHeaderDescription = dialogHeaderDescription
        };

        // The click handler sets this captured variable, and the code reads it after ShowDialog
        // returns. It stays null unless the OK handler ran.
        string selectedText = null;
        htmlSelectionWebBrowserForm.SetButtons(cylatroFooterType.Ok, cylatroFooterType.Cancel);
        htmlSelectionWebBrowserForm.GetButton(cylatroFooterType.Ok).Click += (_, _) =>
        {
            // A null selection becomes an empty string so Trim does not throw. A selection of only
            // whitespace trims to empty and is rejected below.
            selectedText = htmlSelectionWebBrowserForm.SelectedPlainText ?? "";
            selectedText = selectedText.Trim();

            if (string.IsNullOrEmpty(selectedText))
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                    string.Format(talteNor.Properties.Resources.EbayLeecherController_artikelBeschreibungMarkierenPlain_Auswahl_leer_));

                // Setting DialogResult back to None keeps the modal form open, so the user can
                // make a new selection instead of returning empty text.
                htmlSelectionWebBrowserForm.DialogResult = DialogResult.None;
            }
        };

        if (htmlSelectionWebBrowserForm.ShowDialog() == DialogResult.OK)
        {
            processSelectedText(selectedText);
        }
    }

    /// <summary>
    /// Shows the raw description in a text box dialog with a minimum size of 600 by 200. On OK, the
    /// dialog's SelectedText is passed to the callback as it is, with no trimming or empty check.
    /// </summary>
    private void artikelBeschreibungMarkierenSource(
        string dialogText,
        string dialogHeaderText,
        string dialogHeaderDescription,
        Action<string> processSelectedText)
    {
        using SelectionTextBoxDialog selectionTextBoxDialog = new SelectionTextBoxDialog
        {
            TextboxText = _ebayLeecherForm.SelectedEbayMapItem.DescriptionJSONpure,
            Text = dialogText,
            DialogHeaderText = dialogHeaderText,
            DialogHeaderDescription = dialogHeaderDescription,
            InitialSize = cylatroDialog.MaxInitialDialogSize,
            MinimumSize = new Size(600, 200)
        };

        if (selectionTextBoxDialog.ShowDialog() == DialogResult.OK)
        {
            processSelectedText(selectionTextBoxDialog.SelectedText);
        }
    }

    /// <summary>
    /// Shows the given HTML in a read-only dialog that has only a Close button. The capture value
    /// is used as both the window text and the header text.
    /// </summary>
    private void showHTMLinWebBrowser(string documentText, string capture)
    {
        using HtmlSelectionWebBrowserForm htmlAnzeigeForm = new HtmlSelectionWebBrowserForm
        {
            DocumentText = documentText,
            FormText = capture,
            DialogHeaderText = capture
        };

        htmlAnzeigeForm.SetButtons(cylatroFooterType.Close);
        htmlAnzeigeForm.ShowDialog();
    }

    /// <summary>
    /// Removes every offer whose EndTime is before the current local time from both _dataSource and
    /// the given collection. It does nothing when the global option blocks deletion or the
    /// collection is empty.
    /// </summary>
    private void DeleteExpiredOffers(ICollection<cylatroEbay_mapitem> mapItemCollection)
    {
        if (GlobalOptions.EbayLeecherVergangeneAngeboteLoeschenUnterbinden || !mapItemCollection.Any())
        {
            return;
        }

        // ToArray takes a snapshot first, so items can be removed from the collection without
        // changing the sequence being enumerated.
        foreach (cylatroEbay_mapitem expiredItem in mapItemCollection
            .Where(item => item.EndTime < DateTime.Now)
            .ToArray())
        {
            _dataSource.Remove(expiredItem);
            mapItemCollection.Remove(expiredItem);
        }
    }

    /// <summary>
    /// Loads the stored eBay items that share a key with the map items, through one connection,
    /// using FactorizeInSetsOf over the collection. What happens next depends on
    /// AngeboteErstellenStyle: skipping drops the matching map items, and delete-and-log deletes
    /// the stored items. Any other style changes neither.
    /// </summary>
    private void CheckExistingOffers(ICollection<cylatroEbay_mapitem> mapItemCollection)
    {
        if (!mapItemCollection.Any())
        {
            return;
        }

        ICollection<cylatroEbay_item> existingOffers;
        using (SqlConnection connection = DB.ConnectionFactory())
        {
            existingOffers = mapItemCollection
                .FactorizeInSetsOf(item => cylatroEbay_item.GetEbayItemsWithSameKeyByMapItems(item, connection))
                .ToList();
        }

        if (_ebayLeecherEinstellungen.AngeboteErstellenStyle == EbayLeecherEinstellungen.AngeboteErstellenStyles.ExistierendeUeberspringen)
        {
            // Example: stored keys are K1, K1 and K2, and the map items have keys K1 and K3. Only
            // the K3 item stays to be saved.
            List<string> existingOfferKeyCollection = existingOffers
                .Select(item => item.Key)
                .Distinct()
                .ToList();

            foreach (cylatroEbay_mapitem mapItemToRemove in mapItemCollection
                .Where(mapItem => existingOfferKeyCollection.Contains(mapItem.EbayItemKey))
                .ToArray())
            {
                mapItemCollection.Remove(mapItemToRemove);
            }
        }
        else if (_ebayLeecherEinstellungen.AngeboteErstellenStyle == EbayLeecherEinstellungen.AngeboteErstellenStyles.ExistierendeLoeschenUndLoggen)
        {
            // The stored offers are deleted and logged with this reason text, so the imported
            // listing then replaces them.
            cylatroEbay_item.deleteByKeyAndLog(existingOffers, "neu erstellt durch eBay Angebotsimport");
        }
    }

    /// <summary>
    /// Entry point for saving. It keeps only items that have an assigned article and are not in
    /// _dataSource.DeletedItems, and then does the work on a background task so the progress dialog
    /// stays responsive.
    /// </summary>
    private void ebayAngeboteSpeichern(List<cylatroEbay_mapitem> mapItemCollection)
    {
        if (!EbayMetadataHelper.MessageMetadataMissing())
        {
            return;
        }

        // A null collection becomes an empty list. Example: an item with kArtikel 0 is dropped
        // here and never reaches the save loop.
        mapItemCollection = mapItemCollection?.Where(item => item.kArtikel > 0 && !_dataSource.DeletedItems.Contains(item)).ToList() ?? [];

        if (!mapItemCollection.Any())
        {
            return;
        }

        CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        TaskDialogState taskDialogState = new TaskDialogState
        {
            MainInstruction = AngebotsImportResources.EbayLeecherController_DialogState_Vorlagen_Laufende_Angebote,
            Content = AngebotsImportResources.EbayLeecherController_DialogState_Geduld_Vorlagen_Erstellt,
            ExpandedInformation = AngebotsImportResources.EbayLeecherController_DialogState_Erstellen_Laeuft
        };

        // Refresh is paused while the background task changes _dataSource. The continuation
        // resumes it after the task completes, cancelled or faulted included.
        _ebayLeecherForm.SuspendRefresh();
        Task fileTask = Task.Run(() =>
        {
            // Order matters: expired listings are dropped first, so only the offers that an
            // imported listing replaces are skipped or deleted, and only the rest are saved.
            DeleteExpiredOffers(mapItemCollection);
            CheckExistingOffers(mapItemCollection);
            SaveEbayOffersForMapItemCollection(mapItemCollection, taskDialogState, cancellationTokenSource.Token);
        }, cancellationTokenSource.Token);

        // The continuation uses the default options and CancellationToken.None, so it runs after
        // cancellation and faults as well. It sets the form's result to Abort in those cases and
        // to OK otherwise.
        Task uploadTask = fileTask.ContinueWith(task =>
        {
            HandlePossibleTaskExceptions(task);
            _ebayLeecherForm.ResumeRefresh();
            _ebayLeecherForm.DialogResult = task.IsCanceled || task.IsFaulted ? DialogResult.Abort : DialogResult.OK;
        }, CancellationToken.None);

        // TaskDialog gets the continuation task, the shared progress state and the same token
        // source the save loop checks, so cancelling through it ends the loop after the current
        // item.
        TaskDialog(uploadTask, taskDialogState, cancellationTokenSource, true);
    }

    /// <summary>
    /// Processes each map item in two steps: it updates the assigned article and then creates the
    /// offer. A failure is wrapped and collected so the remaining items still run. After each item,
    /// the loop checks for cancellation, and at the end _dataSource is synced once.
    /// </summary>
    private void SaveEbayOffersForMapItemCollection(
        List<cylatroEbay_mapitem> mapItemCollection,
        TaskDialogState taskDialogState,
        CancellationToken token)
    {
        List<Exception> exceptionCollection = new List<Exception>();
        // Templates created or found in this run are kept here for AssignAndGetOfferTemplate, so
        // later items for the same article, site and user can reuse them.
        List<cylatroEbay_item> existingOfferTemplateCollection = new List<cylatroEbay_item>();

        taskDialogState.CountAll = mapItemCollection.Count;
        taskDialogState.CountDone = 0;

        foreach (cylatroEbay_mapitem mapItem in mapItemCollection)
        {
            try
            {
                // Example: with CountDone 0 and CountAll 5, the text reads "Verarbeite Angebot
                // 1/5".
                taskDialogState.ExpandedInformation = $"Verarbeite Angebot {taskDialogState.CountDone + 1}/{taskDialogState.CountAll}";

                TryUpdateExistingItem(mapItem, exceptionCollection);
                CreateEbayOfferFromMapItem(mapItem, existingOfferTemplateCollection);
            }
            catch (Exception exception)
            {
                // The new exception carries an item-specific message and keeps the original as its
                // inner exception.
                string logDisplayMessage = DisplayErrorMessageDefault(mapItem);
                string logMessage        = GetExceptionCustomMessage(logDisplayMessage, exception.Message);
                taskDialogState.Content = "Es ist ein Fehler bei Angebot " + mapItem.ItemID + " aufgetreten!";
                exceptionCollection.Add(new Exception(logMessage, exception));
            }

            // The counter also grows after a failed item, so the progress reaches CountAll.
            taskDialogState.CountDone++;

            if (token.IsCancellationRequested)
            {
                // Changes to _dataSource from the items processed so far are passed to
                // SyncToDatabase before the loop stops.
                _dataSource.SyncToDatabase();

                try
                {
                    // Throwing through the token produces an OperationCanceledException tied to
                    // it, which puts the task into the Canceled state. Catching it first lets the
                    // collected errors be attached before the rethrow.
                    token.ThrowIfCancellationRequested();
                }
                catch (OperationCanceledException e)
                {
                    foreach (Exception exception in exceptionCollection)
                    {
                        // Each collected error is stored in the exception's Data under its
                        // ExceptionId, with its debug text as the value.
                        e.Data.Add(ExceptionId.GetId(exception), ExceptionDebugOutput.ToDebugString(exception));
                    }
                        
                    throw;
                }
            }
        }
            
        _dataSource.SyncToDatabase();
    }

    /// <summary>
    /// Items without an article assignment are skipped. For the rest, the article and its parent
    /// are activated, item specifics are optionally saved as features, stock is set, and
    /// descriptions are inserted for the item and each variation, with overwriting controlled by
    /// ArtikelbeschreibungUeberschreiben.
    /// </summary>
    private void TryUpdateExistingItem(cylatroEbay_mapitem mapItem, ICollection<Exception> exceptionCollection)
    {
        // Angebote, die keine Artikel zugeordnet haben, übergehen
        if (mapItem.zuordnungsStatus == cylatroEbay_mapitem.ZuordnungsStatus.keineArtikelZuordnung)
        {
            return;
        }

        aktiviereArtikel(mapItem);

        if (_ebayLeecherEinstellungen.ArtikelMerkmaleExistierend)
        {
            SaveKategorieattributeAsArtikelmerkmale(
                mapItem.ItemSpecificsJSON,
                mapItem.kArtikel,
                mapItem.SiteID,
                false);
        }

        SetzeBestandFuerExistierendenArtikel(mapItem, new jallaZa(mapItem.kArtikel));
        GetArtikelBeschreibung(mapItem).TryInsertArtikelBeschreibungForEbay(_ebayLeecherEinstellungen.ArtikelbeschreibungUeberschreiben);

        foreach (Variation variation in mapItem.EbayVariationListJSON)
        {
            GetArtikelBeschreibung(mapItem, variation).TryInsertArtikelBeschreibungForEbay(_ebayLeecherEinstellungen.ArtikelbeschreibungUeberschreiben);
        }

        if (_ebayLeecherEinstellungen.ErgaenzeBilderFuerExistierendeArtikel)
        {
            LadeUndSpeichereArtikelBild(mapItem, exceptionCollection);

            // One dictionary is created per map item and passed to every variation picture call
            // for that item.
            Dictionary<string, byte[]> pictureUrlToPictureMap = new Dictionary<string, byte[]>();
            foreach (Variation variation in mapItem.EbayVariationListJSON)
            {
                LadeUndSpeichereArtikelBild(
                    mapItem,
                    variation,
                    pictureUrlToPictureMap,
                    exceptionCollection, 
                    _mappingAngeboteAufVariationsZuordnungen[mapItem][variation]);
            }
        }
    }

    /// <summary>
    /// Returns the kItem of the template the new offer is linked to. With
    /// MaxOneTemplatePerArticleAndSite set, a template from this run that matches article, site and
    /// user is reused first, and otherwise the standard template in the database is used. A new
    /// template is created when the setting is off or nothing is found.
    /// </summary>
    private int AssignAndGetOfferTemplate(cylatroEbay_mapitem mapItem, ICollection<cylatroEbay_item> existingOfferTemplateCollection)
    {
        int existingOfferTemplateItemId = -1;

        cylatroEbay_item existingOfferTemplate = _ebayLeecherEinstellungen.MaxOneTemplatePerArticleAndSite
            ? existingOfferTemplateCollection.FirstOrDefault(template =>
                template.kArtikel == mapItem.kArtikel &&
                template.SiteID == mapItem.SiteID &&
                template.kEbayuser == mapItem.kEbayuser)
            : null;

        if (existingOfferTemplate != null)
        {
            existingOfferTemplateItemId = existingOfferTemplate.kItem;
        }
        else
        {
            cylatroEbay_itemList ebayItemList = new cylatroEbay_itemList();
            // The SQL uses parameters for the article, site and user. The standard template filter
            // comes from EbayHelper.cSqlFilterAngebotsVorlagenStandard.
            ebayItemList.fillListFromDB(@$"SELECT kItem FROM ebay_item WHERE kArtikel = @kArtikel AND SiteID = @SiteID AND kEbayuser = @kEbayuser AND {EbayHelper.cSqlFilterAngebotsVorlagenStandard}",
                false,
                new pelriTix("@kArtikel", mapItem.kArtikel),
                new pelriTix("@SiteID", mapItem.SiteID),
                new pelriTix("@kEbayuser", mapItem.kEbayuser));

            cylatroEbay_item existingOfferTemplateInDatabase = ebayItemList.FirstOrDefault();

            // When the setting is off, a template found in the database is ignored and a new
            // template is created for every map item.
            if (!_ebayLeecherEinstellungen.MaxOneTemplatePerArticleAndSite || existingOfferTemplateInDatabase == null)
            {
                existingOfferTemplateInDatabase = insertEbayItemInDB(
                    mapItem,
                    ebayItem => ebayItem.makeVorlage());
                zenreNo.Log(
                    $"eBay-Vorlage erstellt (interne Nr. = {existingOfferTemplateInDatabase.kItem}) für Artikel mit Art.Nr. = {mapItem.ArtikelNummer} und interner Nr. = {mapItem.kArtikel} durch eBay Angebotsimport",
                    zenreNoBase.Typ.ebayRefresh);

                _dataSource.Remove(mapItem);
            }

            existingOfferTemplateItemId = existingOfferTemplateInDatabase.kItem;
            // Example: two map items have the same article, site and user, and the setting is on.
            // The first creates or finds a template, and the second reuses it from this collection
            // without querying the database.
            existingOfferTemplateCollection.Add(existingOfferTemplateInDatabase);
        }

        return existingOfferTemplateItemId;
    }

    /// <summary>
    /// Inserts the running offer linked to the template, flags it for change tracking where the SKU
    /// differs, logs the creation and removes the map item from _dataSource.
    /// </summary>
    private void CreateEbayOfferFromMapItem(cylatroEbay_mapitem mapItem, ICollection<cylatroEbay_item> existingOfferTemplateCollection)
    {
        int ebayOfferTemplateItemId = AssignAndGetOfferTemplate(mapItem, existingOfferTemplateCollection);

        cylatroEbay_item insertedEbayOffer = insertEbayItemInDB(
            mapItem,
            ebayItem => ebayItem.makeAngebot(),
            ebayOfferTemplateItemId);

        ChangeGroup changeGroup = ChangeGroup.None;

        // Variations with different SKUs take precedence. Otherwise an item-level SKU that differs
        // from the article number is tracked, for example SKU "A-1" against article number "A1".
        if (mapItem.IsMappedToVariationsWithDifferentSkus)
        {
            changeGroup |= ChangeGroup.NoFieldNeededForItemOrCommonStockOnly | ChangeGroup.SKU;
        }
        else if (mapItem.SKU != mapItem.ArtikelNummer)
        {
            changeGroup |= ChangeGroup.OneFieldNeededForItemOrCommonStock;
        }

        if (changeGroup != ChangeGroup.None)
        {
            cylatroEbay_geaenderte_laufende_angebote.TrackChangesForEbayItem(insertedEbayOffer.kItem, changeGroup);
        }


        zenreNo.Log(
            $"laufendes eBay-Angebot erstellt (Angebots-Nr. = {insertedEbayOffer.ItemID}, interne Nr. = {insertedEbayOffer.kItem}) für eBay-Vorlage mit interner Nr. {ebayOfferTemplateItemId} durch eBay Angebotsimport",
            zenreNoBase.Typ.ebayRefresh);

        _dataSource.Remove(mapItem);
    }

    /// <summary>
    /// Only faults show error messages. A cancelled task shows nothing here.
    /// </summary>
    private void HandlePossibleTaskExceptions(Task task)
    {
        if (task.IsFaulted)
        {
            _messageWindowService.ShowMultipleErrors(task.Exception);
        }
    }

    /// <summary>
    /// Sets IstAktiv on the article and on its parent article when the map item reports them as
    /// inactive. Each update writes a new jallaZa object that has only kArtikel and IstAktiv set.
    /// </summary>
    private void aktiviereArtikel(cylatroEbay_mapitem ebayMapitem)
    {
        if (!ebayMapitem.istArtikelAktiv)
        {
            jallaZa artikel = new jallaZa();
            artikel.kArtikel = ebayMapitem.kArtikel;
            artikel.IstAktiv = true;
            artikel.updateInDB();
        }

        // A null value means there is no parent state to check, so the parent is left untouched.
        if (ebayMapitem.istVaterArtikelAktiv.HasValue)
        {
            if (!ebayMapitem.istVaterArtikelAktiv.Value)
            {
                // Hier ist nur istVaterAktiv == false, wenn es einen Vater gibt.
                jallaZa vaterArtikel = new jallaZa();
                vaterArtikel.kArtikel = ebayMapitem.kVaterArtikel;
                vaterArtikel.IstAktiv = true;
                vaterArtikel.updateInDB();
            }
        }
    }
}
