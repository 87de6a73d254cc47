/*
 * Turns imported eBay listings into articles and lets the user pull article descriptions out of
 * listing text. For a listing with variations, erstelleVariationen builds one child article per
 * variation under the parent article, books its opening stock, stores its pictures and writes the
 * property, value and combination rows that describe it. Variations of one listing share a picture
 * cache and a property-name map, so repeated URLs and names are handled once per listing. The
 * description dialog shares one ArtikelBeschreibungExtrahierenDesktop between its handlers: either
 * preview stores search strings and matching listings there, and apply reads them back. Apply is
 * only enabled once a preview has produced a non-empty extract.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.Ebay.EbayLeecher.SuchStrings;
using melveFen.Forms.Ebay.EbayLeecher;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.Ebay;
using prireTec.Tools;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using EbayLeecherForm = melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm;

namespace melveFen.ControllerClasses.Ebay
{
    public partial class EbayLeecherController : IDisposable
    {
        /// <summary>
        /// Returns the picture errors collected while building the variations, or an empty list at
        /// once when the listing has no variations. Each variation passes through the same steps in
        /// order: reserve a combination key, build and insert the child article, link its category,
        /// book stock, store pictures, then write its property and value rows.
        /// </summary>
        private IEnumerable<Exception> erstelleVariationen(cylatroEbay_mapitem ebayMapitem, jallaZa vaterArtikel, int sessionId)
        {
            // LadeUndSpeichereArtikelBild adds download errors to this list, and the list is
            // handed back to the caller instead of being thrown.
            List<Exception> fehlerAbfa = new List<Exception>();

            if (!ebayMapitem.HasVariations)
            {
                return fehlerAbfa;
            }

            // Maps each property-name row created in this call to the value rows already created
            // under it. The map lives for one listing only, so properties are never shared between
            // listings.
            Dictionary<cylatroEigenschaftsprache, List<cylatroEigenschaftwertsprache>> eigenschaftspracheMapping = new Dictionary<cylatroEigenschaftsprache, List<cylatroEigenschaftwertsprache>>();

            // Caches downloaded picture bytes by URL for all variations of this listing. A URL
            // used by several variations, such as every size of one colour, is downloaded once but
            // stored for each child article.
            Dictionary<string, byte[]> mappingUrlsAufByteArrays = new Dictionary<string, byte[]>();

            foreach (Variation variation in ebayMapitem.EbayVariationListJSON)
            {
                // A new combination key is reserved for each variation before its child article is
                // built. Every cylatroEigenschaftkombiwert row for this variation is written under
                // this key.
                variation.kEigenschaftKombi = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", "tEigenschaftKombi")!);

                ArtikelUndBeschreibung artikelUndBeschreibung = GetArtikelUndBeschreibung(ebayMapitem, variation);

                jallaZa kindArtikel = artikelUndBeschreibung.Artikel;
                kindArtikel.kVaterArtikel = vaterArtikel.kArtikel;
                // The stock-managed flag always follows the setting. The overselling flag is only
                // set when stock is managed; otherwise it keeps whatever GetArtikelUndBeschreibung
                // gave it.
                kindArtikel.IstLagerartikel = _ebayLeecherEinstellungen.BestaendeNeuArbeiten;
                if (_ebayLeecherEinstellungen.BestaendeNeuArbeiten)
                {
                    kindArtikel.IstUeberverkaufMoeglich = _ebayLeecherEinstellungen.BestaendeNeuUeberverkaeufe;
                }
                kindArtikel.cBarcode = variation.EAN;
                kindArtikel.cUPC = variation.UPC;
                kindArtikel.cISBN = variation.ISBN;

                // kArtikel is read only after this insert, by the category link, the variation,
                // the stock booking and the picture storage below.
                artikelUndBeschreibung.InsertInDb();

                cylatroKategorieartikel kategorieartikel = new cylatroKategorieartikel();
                kategorieartikel.kKategorie = ebayMapitem.kKategorie;
                kategorieartikel.kArtikel = artikelUndBeschreibung.Artikel.kArtikel;
                kategorieartikel.insertInDB();
                // The variation keeps its child article key alongside its combination key.
                variation.kArtikel = artikelUndBeschreibung.Artikel.kArtikel;

                // A goods receipt is booked only when stock is managed and the quantity is
                // positive; a quantity of 0 books nothing. It goes to the storage place without
                // warehouse management, under the import document number and at the listing price
                // converted to standard net.
                if (_ebayLeecherEinstellungen.BestaendeNeuArbeiten && variation.QuantityAvailable > 0)
                {

                    int kArt = kindArtikel.kArtikel;
                    double fAnzahl = variation.QuantityAvailable;
                    int kLagerplatz = WarenlagerNeu.kWarenLagerPlatzOhneLagerVerwaltung;
                    string cLadeEinheit = "";
                    string belegNr = EbayAngebotsimport;
                    double fVkNetto = GetConvertedPriceToStandardNetto(ebayMapitem, variation);
                    WarenLagerBestandsBuchung.erzeugeWareneingang(kArt, fAnzahl, kLagerplatz, cLadeEinheit, belegNr: belegNr, sessionId: sessionId, fVkNetto_orig: fVkNetto);
                }

                // Runs before the property rows, so picture errors for a variation are collected
                // even if its properties come later.
                LadeUndSpeichereArtikelBild(ebayMapitem, variation, mappingUrlsAufByteArrays, fehlerAbfa, kindArtikel);

                foreach (KeyValuePair<string, string> kvp in variation.VariationSpecifics)
                {
                    // Properties are matched by name only within this listing, so each distinct
                    // specific name creates exactly one cylatroEigenschaft on the parent. The mapping
                    // keeps names unique, which keeps SingleOrDefault from throwing.
                    cylatroEigenschaftsprache eigenschaftsprache = eigenschaftspracheMapping.Keys.SingleOrDefault(eigenschaftspracheTemp => eigenschaftspracheTemp.cName == kvp.Key);
                    List<cylatroEigenschaftwertsprache> eigenschaftwertsprachen;
                    // The first time a specific name appears, a property is created on the parent
                    // article. A name row is added in the listing site's language, plus a copy in
                    // the standard language when that differs, so the property is named in both.
                    if (eigenschaftsprache == null)
                    {
                        cylatroEigenschaft eigenschaft = new cylatroEigenschaft
                        {
                            kArtikel = vaterArtikel.kArtikel
                        };
                        eigenschaft.SetStandardValues();
                        eigenschaft.insertInDB();

                        eigenschaftsprache = new cylatroEigenschaftsprache
                        {
                            kEigenschaft = eigenschaft.kEigenschaft,
                            kSprache = GetOrInsertSpracheUsed(ebayMapitem.SiteID),
                            cName = kvp.Key
                        };
                        eigenschaftsprache.insertInDB();
                        if (eigenschaftsprache.kSprache != kSpracheStandard)
                        {
                            // The copy keeps the same kEigenschaft and name and differs only in
                            // kSprache.
                            cylatroEigenschaftsprache eigenschaftspracheStandardsprache = ExtensionMethods.getCopy(eigenschaftsprache);
                            eigenschaftspracheStandardsprache.kSprache = kSpracheStandard;
                            eigenschaftspracheStandardsprache.insertInDB();
                        }

                        // The assignment inside Add registers an empty value list for the new
                        // property and also hands that list to the code below.
                        eigenschaftspracheMapping.Add(eigenschaftsprache, eigenschaftwertsprachen = new List<cylatroEigenschaftwertsprache>());
                    }
                    else
                    {
                        eigenschaftwertsprachen = eigenschaftspracheMapping[eigenschaftsprache];
                    }

                    // Values are looked up only under their own property. The same value text
                    // under two different properties creates two separate cylatroEigenschaftwert rows.
                    cylatroEigenschaftwertsprache eigenschaftwertsprache = eigenschaftwertsprachen.SingleOrDefault(eigenschaftwertspracheTemp => eigenschaftwertspracheTemp.cName == kvp.Value);
                    if (eigenschaftwertsprache == null)
                    {
                        // The value is created under the property found or created above, so its
                        // kEigenschaft always matches eigenschaftsprache.
                        cylatroEigenschaftwert eigenschaftwert = new cylatroEigenschaftwert
                        {
                            kEigenschaft = eigenschaftsprache.kEigenschaft
                        };
                        eigenschaftwert.setStandardValues();
                        // For one-dimensional variations the surcharge is the variation price
                        // minus the listing price. Example: StartPrice 12.50 and CurrentPrice
                        // 10.00 give fAufpreis 2.50, and StartPrice 9.00 gives -1.00. Only the
                        // first variation carrying a value sets it, because later ones reuse the
                        // row.
                        if (variation.isOneDimensional)
                        {
                            eigenschaftwert.fAufpreis = (double)variation.StartPrice - ebayMapitem.CurrentPrice;
                        }
                        eigenschaftwert.insertInDB();

                        eigenschaftwertsprache = new cylatroEigenschaftwertsprache
                        {
                            kEigenschaftWert = eigenschaftwert.kEigenschaftWert,
                            kSprache = GetOrInsertSpracheUsed(ebayMapitem.SiteID),
                            cName = kvp.Value
                        };
                        eigenschaftwertsprache.insertInDB();
                        // As with property names, a second name row in the standard language is
                        // written only when the site language differs from it.
                        if (eigenschaftwertsprache.kSprache != kSpracheStandard)
                        {
                            cylatroEigenschaftwertsprache eigenschaftwertspracheStandardsprache = ExtensionMethods.getCopy(eigenschaftwertsprache);
                            eigenschaftwertspracheStandardsprache.kSprache = kSpracheStandard;
                            eigenschaftwertspracheStandardsprache.insertInDB();
                        }

                        // Later variations with the same value text under this property find this
                        // row and reuse its kEigenschaftWert.
                        eigenschaftwertsprachen.Add(eigenschaftwertsprache);
                    }

                    // One combination row per specific ties this variation's key to a property and
                    // a value. A variation with colour and size gets two rows under the same
                    // kEigenschaftKombi.
                    cylatroEigenschaftkombiwert eigenschaftkombiwert = new cylatroEigenschaftkombiwert
                    {
                        kEigenschaftKombi = variation.kEigenschaftKombi,
                        kEigenschaft = eigenschaftsprache.kEigenschaft,
                        kEigenschaftWert = eigenschaftwertsprache.kEigenschaftWert
                    };
                    eigenschaftkombiwert.insertInDB();
                }
            }

            // Records which property the variation pictures belong to. Single needs exactly one
            // created property named VariationsName, and it throws if no variation carried that
            // specific.
            if (ebayMapitem.EbayVariationenPictureInfoObject.HasPictures)
            {
                ebayMapitem.kEigenschaft = eigenschaftspracheMapping.Keys.Single(eigenschaftsprache => eigenschaftsprache.cName == ebayMapitem.EbayVariationenPictureInfoObject.VariationsName).kEigenschaft;
            }

            return fehlerAbfa;
        }

        /// <summary>
        /// Reads this variation's value for the picture property and stores every URL mapped to
        /// that value on the child article. It does nothing when the listing has no variation
        /// pictures, when the variation lacks that specific, or when its value has no URLs.
        /// </summary>
        private void LadeUndSpeichereArtikelBild(cylatroEbay_mapitem ebayMapitem, Variation variation, Dictionary<string, byte[]> mappingUrlsAufByteArrays, ICollection<Exception> fehlerRunterladenBilder, jallaZa kindArtikel)
        {
            if (ebayMapitem.EbayVariationenPictureInfoObject.HasPictures && variation.VariationSpecifics.TryGetValue(ebayMapitem.EbayVariationenPictureInfoObject.VariationsName, out string wert) && ebayMapitem.EbayVariationenPictureInfoObject.MappingWerteAufUrls.TryGetValue(wert, out List<string> url))
            {
                foreach (string item in url)
                {
                    // The file path or name is taken from the URL for each variation, whether the
                    // bytes come from the cache or from a download.
                    string filepathOrName = GetFilePathOrName(item);
                    if (!mappingUrlsAufByteArrays.TryGetValue(item, out byte[] imageData))
                    {
                        // The download runs synchronously. Its error callback shows a message
                        // naming the listing, the URL and the picture value, and failures go into
                        // fehlerRunterladenBilder. A null result is not cached, so the next
                        // variation with the same URL tries again.
                        imageData = LadeBild(item, () => DisplayErrorMessageRunterladenBilder(DisplayErrorMessageDefault(ebayMapitem), item, false, wert), fehlerRunterladenBilder).RunSync();
                        if (imageData != null)
                        {
                            mappingUrlsAufByteArrays.Add(item, imageData);
                        }
                    }

                    // Cached bytes are still stored once per child article, so every variation
                    // showing the same picture gets its own copy.
                    if (imageData != null)
                    {
                        SpeichereArtikelBild(imageData, kindArtikel.kArtikel, ebayMapitem.kEbayuser, filepathOrName);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the extraction dialog modally and connects its four buttons. The two previews fill
        /// the shared desktop object, and the two apply buttons read from it in plain or source
        /// mode.
        /// </summary>
        private void ArtikelBeschreibungExtrahieren()
        {
            using (ArtikelBeschreibungExtrahierenForm form = new ArtikelBeschreibungExtrahierenForm())
            {
                ArtikelBeschreibungExtrahierenSetAnzeigeActions(form);

                // Passed by reference to ArtikelBeschreibungExtrahierenGetEbayMapItemsSource, so
                // whatever that helper stores here persists across every preview click in this
                // dialog.
                List<cylatroEbay_mapitem> ebayMapItemsSource = null;

                IEnumerable<cylatroEbay_mapitem> GetEbayMapitemsSource() =>
                    ArtikelBeschreibungExtrahierenGetEbayMapItemsSource(form, ref ebayMapItemsSource);

                // A single instance per dialog: previews write search strings and matched listings
                // into it, and apply reads them.
                ArtikelBeschreibungExtrahierenDesktop artikelBeschreibungExtrahierenDesktop =
                    new ArtikelBeschreibungExtrahierenDesktop();

                form.VorschauPlain.Run += (o, e) =>
                    ArtikelBeschreibungExtrahierenVorschauPlain(form, GetEbayMapitemsSource,
                        artikelBeschreibungExtrahierenDesktop);

                form.VorschauSource.Run += (o, e) =>
                    ArtikelBeschreibungExtrahierenVorschauSource(artikelBeschreibungExtrahierenDesktop, form,
                        GetEbayMapitemsSource);

                // The flag picks the text used on apply: false extracts from the processed
                // description, true from the raw source.
                form.AnwendenPlain.Run += (o, e) =>
                    ArtikelBeschreibungExtrahierenAnwenden(form, artikelBeschreibungExtrahierenDesktop, false);

                form.AnwendenSource.Run += (o, e) =>
                    ArtikelBeschreibungExtrahierenAnwenden(form, artikelBeschreibungExtrahierenDesktop, true);

                // The hint is raised on Shown so it appears over the visible dialog. The key
                // identifies this hint to the message service for its auto-hide setting.
                form.Shown += (o, e) =>
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_MessageBox_Im_Nicht_Expertenmodus,
                        EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_MessageBox_Hinweis_zur_Extraktion,
                        MessageBoxButton.Ok, MessageBoxIcon.Information, DialogResult.Ok,
                        MessageBoxAutoHideMode.Close, new MessageBoxAutoHideKey("EbayLeecherController_ExtractionHint_HideKey"));
                };
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Saves the previewed start and end strings as a new search-string row, adds it to the new
        /// and cached lists, and records an extract for every listing matched by both strings.
        /// </summary>
        private void ArtikelBeschreibungExtrahierenAnwenden(ArtikelBeschreibungExtrahierenForm artikelBeschreibungExtrahierenForm,
            ArtikelBeschreibungExtrahierenDesktop artikelBeschreibungExtrahierenDesktop, bool expertenModus)
        {
            artikelBeschreibungExtrahierenForm.Cursor = Cursors.WaitCursor;

            // Refreshing of the main form is suspended while the extraction map and the listings'
            // search-string keys change, and resumed after the loop.
            _ebayLeecherForm.SuspendRefresh();

            cylatroEbay_mapitemsuchstrings suchStrings = new cylatroEbay_mapitemsuchstrings
            {
                cSuchStringAnfang = artikelBeschreibungExtrahierenDesktop.SuchStringAnfang,
                cSuchStringEnde = artikelBeschreibungExtrahierenDesktop.SuchStringEnde,
                SourceCodeBezogen = expertenModus
            };
            suchStrings.insertInDB();
            _suchStringsNew.Add(suchStrings);
            _suchStringsCached.Add(suchStrings);

            // Only listings present in both the start set and the end set are processed. For
            // source previews these sets are deferred queries, so their Contains tests run here
            // against the form texts as they are now.
            foreach (cylatroEbay_mapitem ebayMapItem in artikelBeschreibungExtrahierenDesktop.EbayMapitemsAnfang.Intersect(artikelBeschreibungExtrahierenDesktop.EbayMapitemsEnde))
            {
                // If the extract is empty or whitespace, the listing keeps its earlier
                // search-string key and any extract it already had.
                string newDescription = (expertenModus ? ebayMapItem.DescriptionJSONpure : ebayMapItem.DescriptionJSONprocessed).GetSubStringSafe(suchStrings.cSuchStringAnfang, suchStrings.cSuchStringEnde);
                if (!string.IsNullOrWhiteSpace(newDescription))
                {
                    ebayMapItem.kEbay_mapitemSuchString = suchStrings.kEbay_mapitemSuchString;
                    // The indexer replaces an earlier extract for the same listing instead of
                    // adding a second one.
                    _mappingAngeboteAufArtikelBeschreibungExtrahiert[ebayMapItem] = newDescription;
                }
            }

            _ebayLeecherForm.ResumeRefresh();

            artikelBeschreibungExtrahierenForm.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Source preview uses the typed texts exactly as entered against the raw description. A
        /// ticked starts-with or ends-with box lets every listing qualify on that side. The desktop
        /// is written before the check below, so it changes even when the warning is shown.
        /// </summary>
        private void ArtikelBeschreibungExtrahierenVorschauSource(ArtikelBeschreibungExtrahierenDesktop artikelBeschreibungExtrahierenDesktop,
            ArtikelBeschreibungExtrahierenForm artikelBeschreibungExtrahierenForm, Func<IEnumerable<cylatroEbay_mapitem>> getEbayMapitemsSource)
        {
            artikelBeschreibungExtrahierenDesktop.SuchStringAnfang = artikelBeschreibungExtrahierenForm.AnfangText;
            artikelBeschreibungExtrahierenDesktop.SuchStringEnde = artikelBeschreibungExtrahierenForm.EndeText;

            // Where is deferred, so the lambda reads AnfangText and EndeText when the set is
            // enumerated, not now.
            artikelBeschreibungExtrahierenDesktop.EbayMapitemsAnfang = artikelBeschreibungExtrahierenForm.QuelltextStartetMitBeschreibung
                ? getEbayMapitemsSource()
                : getEbayMapitemsSource().Where(ebayMapItem => ebayMapItem.DescriptionJSONpure.Contains(artikelBeschreibungExtrahierenForm.AnfangText));
            artikelBeschreibungExtrahierenDesktop.EbayMapitemsEnde = artikelBeschreibungExtrahierenForm.QuelltextEndetMitBeschreibung
                ? getEbayMapitemsSource()
                : getEbayMapitemsSource().Where(ebayMapItem => ebayMapItem.DescriptionJSONpure.Contains(artikelBeschreibungExtrahierenForm.EndeText));

            // Only the selected listing is previewed; the other listings are matched by the
            // Contains filters alone.
            string substring = _ebayLeecherForm.SelectedEbayMapItem.DescriptionJSONpure.GetSubStringSafe(artikelBeschreibungExtrahierenForm.AnfangText, artikelBeschreibungExtrahierenForm.EndeText);
            if (string.IsNullOrWhiteSpace(substring))
            {
                Trace.WriteLine(EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_Exception_Leere_Beschreibung_Extrahiert);
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_MessageBox_Artikelbeschreibung_Nicht_Extrahiert, null, MessageBoxButton.Ok, MessageBoxIcon.Warning);
                return;
            }

            showHTMLinWebBrowser(substring, EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_String_Vorschau_Extrahierte_Artikelbeschreibung);

            // Apply is only enabled after a non-empty preview; the empty case returns before
            // reaching this line.
            artikelBeschreibungExtrahierenForm.SetAnwendenEnabled(true);
        }

        /// <summary>
        /// Plain preview works on the processed description. It derives start and end search
        /// strings from the selected listing and the typed texts, each result carrying a search
        /// string and the listings it matches. A ticked box yields an empty string and all listings
        /// instead.
        /// </summary>
        private void ArtikelBeschreibungExtrahierenVorschauPlain(ArtikelBeschreibungExtrahierenForm artikelBeschreibungExtrahierenForm,
            Func<IEnumerable<cylatroEbay_mapitem>> getEbayMapitemsSource, ArtikelBeschreibungExtrahierenDesktop artikelBeschreibungExtrahierenDesktop)
        {
            string beschreibung = _ebayLeecherForm.SelectedEbayMapItem.DescriptionJSONprocessed;
            Func<cylatroEbay_mapitem, string> getBeschreibung = ebayMapItem => ebayMapItem.DescriptionJSONprocessed;

            artikelBeschreibungExtrahierenForm.Cursor = Cursors.WaitCursor;

            EbayLeecherSuchstringTools.MaximizeSuchStringResult ergebnisAnfang = artikelBeschreibungExtrahierenForm.QuelltextStartetMitBeschreibung
                ? new EbayLeecherSuchstringTools.MaximizeSuchStringResult(string.Empty, getEbayMapitemsSource())
                : EbayLeecherSuchstringTools.MaximizeSuchStringAnfang(
                    EbayLeecherSuchstringTools.GetSuchStringAnfang(beschreibung, Regex.Replace(artikelBeschreibungExtrahierenForm.AnfangText, @"\s+", " "), 1, lengthSuchStrings),
                    getEbayMapitemsSource(), getBeschreibung);

            EbayLeecherSuchstringTools.MaximizeSuchStringResult ergebnisEnde = artikelBeschreibungExtrahierenForm.QuelltextEndetMitBeschreibung
                ? new EbayLeecherSuchstringTools.MaximizeSuchStringResult(string.Empty, getEbayMapitemsSource())
                : EbayLeecherSuchstringTools.MaximizeSuchStringEnde(
                    EbayLeecherSuchstringTools.GetSuchStringEnde(beschreibung, Regex.Replace(artikelBeschreibungExtrahierenForm.EndeText, @"\s+", " "), 1, lengthSuchStrings),
                    getEbayMapitemsSource(), getBeschreibung);

            Action zeigeFehlermeldung = () =>
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_MessageBox_Artikelbeschreibung_Nicht_Extrahiert, null, MessageBoxButton.Ok, MessageBoxIcon.Warning);

            // An empty derived string is a failure only when the matching box is unticked; with
            // the box ticked it is the expected value.
            if (!artikelBeschreibungExtrahierenForm.QuelltextStartetMitBeschreibung && string.IsNullOrEmpty(ergebnisAnfang.SuchString))
            {
                Trace.WriteLine("Anfangs-SuchString leer.");
                zeigeFehlermeldung();
            }
            else if (!artikelBeschreibungExtrahierenForm.QuelltextEndetMitBeschreibung && string.IsNullOrEmpty(ergebnisEnde.SuchString))
            {
                Trace.WriteLine("End-SuchString leer.");
                zeigeFehlermeldung();
            }
            else
            {
                // Unlike the source preview, the desktop is updated only after this extract is
                // found non-empty, so a failed plain preview leaves earlier values in place.
                string substring = beschreibung.GetSubStringSafe(ergebnisAnfang.SuchString, ergebnisEnde.SuchString);
                if (string.IsNullOrWhiteSpace(substring))
                {
                    Trace.WriteLine(EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_Exception_Leere_Beschreibung_Extrahiert);
                    zeigeFehlermeldung();
                }
                else
                {
                    artikelBeschreibungExtrahierenDesktop.SuchStringAnfang = ergebnisAnfang.SuchString;
                    artikelBeschreibungExtrahierenDesktop.SuchStringEnde = ergebnisEnde.SuchString;
                    artikelBeschreibungExtrahierenDesktop.EbayMapitemsAnfang = ergebnisAnfang.EbayMapitems;
                    artikelBeschreibungExtrahierenDesktop.EbayMapitemsEnde = ergebnisEnde.EbayMapitems;

                    showHTMLinWebBrowser(substring, EbayLeecherForm.Resources.AngebotsImportResources.EbayLeecherController_String_Vorschau_Extrahierte_Artikelbeschreibung);

                    artikelBeschreibungExtrahierenForm.SetAnwendenEnabled(true);
                }
            }

            // Reached on every branch, so the wait cursor set above is always reset once the
            // preview finishes without an exception.
            artikelBeschreibungExtrahierenForm.Cursor = Cursors.Default;
        }
    }
}
