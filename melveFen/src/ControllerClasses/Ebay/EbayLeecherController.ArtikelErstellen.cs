/*
 * Imports eBay listings as new articles. The loop handles each mapping item still marked new: it
 * builds and inserts the article, and can book the listed quantity as incoming stock. It then
 * links the item to the article, downloads its pictures, turns item specifics into attributes and
 * assigns a category, creating it from the eBay path if needed. Picture downloads retry and
 * collect failures instead of throwing. A failure on one item is recorded, and any article already
 * stored for it is deleted, so the run goes on with the next item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Threading;
using melveFen.Classes.Ebay.EbayLeecher;
using melveFen.Classes.Ebay.EbayLeecher.MarktplatzKategorien;
using melveFen.Forms.Ebay.EbayLeecher;
using melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm;
using melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Bilder;
using prireTec.Ebay;
using CYLATRO.Shared.Threading;
using melveFen.Classes.Ebay.Helper;
using Resources = melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources.AngebotsImportResources;

namespace melveFen.ControllerClasses.Ebay;

public partial class EbayLeecherController : IDisposable
{
    /// <summary>
    /// Returns whether at least one article was inserted, together with every error collected along
    /// the way. Skipped items still advance CountDone. Cancellation is checked after each item, so
    /// an item already started is always finished or rolled back first.
    /// </summary>
    private ArtikelErstellenWorkAsyncResult artikelErstellenAsync(
        List<cylatroEbay_mapitem> ebayMapitemList
      , SiteCategorySettings siteCategorySettings
      , CancellationToken cancellationToken
      , TaskDialogState taskDialogState)
    {
        // Caches category ids by path text for this run only, so several items sharing an eBay
        // category path create or look up that category once.
        Dictionary<string, int> dictCreatedCategories = [];

        _ebayLeecherForm.SuspendRefresh();
        _ebayLeecherForm.UnlinkListViews();
        var foundOneToInsert = false;
        var exceptionMessages = new List<Exception>();
        taskDialogState.CountAll = ebayMapitemList.Count;
        // One incoming-goods id is fetched up front and shared by every stock booking in this run,
        // including those made for variations.
        var wareneingangsId = cylatroWarenlagereingang.GetWareneingangsId();

        foreach (var ebayMapitem in ebayMapitemList)
        {
            taskDialogState.ExpandedInformation = string.Format(AngebotsImportResources.EbayLeecherController_DialogState_Erstelle_Artikel, taskDialogState.CountDone + 1, taskDialogState.CountAll);
            
            // Only items in status Neu are processed; already mapped or otherwise classified items
            // are left untouched.
            if (ebayMapitem.zuordnungsStatus != cylatroEbay_mapitem.ZuordnungsStatus.Neu)
            {
                continue;
            }

            // Declared outside the try so the catch block can reach a partially created article
            // and delete it.
            jallaZa? jallaZaTemp = null;

            try
            {
                var siteInfo = siteCategorySettings.GetSiteInformation(ebayMapitem.SiteID);

                var artikelUndBeschreibung = GetArtikelUndBeschreibung(ebayMapitem);
                jallaZaTemp = artikelUndBeschreibung.Artikel;

                if (ebayMapitem.HasVariations)
                {
                    jallaZaTemp.IstVaterartikel = true;
                }

                jallaZaTemp.IstLagerartikel = _ebayLeecherEinstellungen.BestaendeNeuArbeiten;

                // Overselling is only configured when the article is stock-managed; otherwise the
                // article's own default is kept.
                if (_ebayLeecherEinstellungen.BestaendeNeuArbeiten)
                {
                    jallaZaTemp.IstUeberverkaufMoeglich = _ebayLeecherEinstellungen.BestaendeNeuUeberverkaeufe;
                }

                jallaZaTemp.cBarcode = ebayMapitem.Ean;
                jallaZaTemp.cUPC = ebayMapitem.Upc;
                jallaZaTemp.cISBN = ebayMapitem.Isbn;

                if (!string.IsNullOrEmpty(ebayMapitem.Hersteller))
                {
                    TrySetHersteller(ebayMapitem.Hersteller, jallaZaTemp);
                }

                jallaZaTemp.cHAN = ebayMapitem.Herstellernummer;

                // From here on the catch block treats kArtikel > 0 as the sign that the article
                // reached the database and must be deleted on failure.
                artikelUndBeschreibung.InsertInDb();
                zenreNo.Log(string.Format(AngebotsImportResources.EbayLeecherController_Log_Artikel_Erstellt, jallaZaTemp.cArtNr, jallaZaTemp.kArtikel, ebayMapitem.ItemID));

                // Parent articles get no stock of their own. A booking is made only when stock
                // management is on and eBay reports a positive available quantity; 0 or less books
                // nothing.
                if (_ebayLeecherEinstellungen.BestaendeNeuArbeiten && !jallaZaTemp.IstVaterartikel && ebayMapitem.QuantityAvailable > 0)
                {
                    WarenLagerBestandsBuchung.erzeugeWareneingang(
                        jallaZaTemp.kArtikel,
                        ebayMapitem.QuantityAvailable,
                        WarenlagerNeu.kWarenLagerPlatzOhneLagerVerwaltung,
                        "",
                        null,
                        EbayAngebotsimport,
                        wareneingangsId,
                        0,
                        0,
                        0,
                        GetConvertedPriceToStandardNetto(ebayMapitem),
                        "",
                        null,
                        false,
                        false,
                        1,
                        cylatroBuchungsartBase.Buchungsart.Zulauf,
                        false,
                        0,
                        0,
                        0);
                }

                foundOneToInsert = true;

                // These must be set before the picture and attribute steps, which read kArtikel
                // from the mapping item rather than from the article.
                ebayMapitem.kArtikel = jallaZaTemp.kArtikel;
                ebayMapitem.ArtikelNummer = jallaZaTemp.cArtNr;
                ebayMapitem.ArtikelName = artikelUndBeschreibung.Artikelbeschreibung.cName;

                TrySaveNonSkuArticleMapping(ebayMapitem, jallaZaTemp);

                LadeUndSpeichereArtikelBild(ebayMapitem, exceptionMessages);

                if (_ebayLeecherEinstellungen.ArtikelMerkmaleNeu)
                {
                    SaveKategorieattributeAsArtikelmerkmale(ebayMapitem.ItemSpecificsJSON, jallaZaTemp.kArtikel, ebayMapitem.SiteID, true);
                }


                int kCategory;
                if (siteInfo.CreateEbayCategories)
                {
                    var categoryPfad = ebayMapitem.PrimaryCategoryPfadListJSON;
                    var primaryCategorieText = ebayMapitem.PrimaryCategoryPfadJSON;

                    // When the listing carries no category path, it is rebuilt from the stored
                    // eBay category tree. The reversed name list is then also turned into the text
                    // used as cache key.
                    if (!categoryPfad.Any())
                    {
                        categoryPfad = cylatroEbay_xx_categories
                            .GetPathParentCategoriesAscOrEmpty(ebayMapitem.PrimaryCategoryIdJSON, ebayMapitem.SiteID)
                            .Select(category => category.CategoryName)
                            .ToList();
                        categoryPfad.Reverse();
                        primaryCategorieText = EbayJSONParser.GetPrimaryCategoryPfad(categoryPfad);
                    }

                    // With no path available even from the tree, the site's configured category is
                    // used directly and nothing is cached.
                    if (!categoryPfad.Any())
                    {
                        kCategory = siteInfo.Category;
                    }
                    else if (!dictCreatedCategories.TryGetValue(primaryCategorieText, out kCategory))
                    {
                        // The site's configured category is passed along with the path. The
                        // returned id is cached under the path text, so later items with the same
                        // text reuse it without touching the database.
                        kCategory = insertInDBifNotExisting(categoryPfad, siteInfo.Category, ebayMapitem.SiteID);
                        dictCreatedCategories.Add(primaryCategorieText, kCategory);
                    }
                }
                else
                {
                    kCategory = siteInfo.Category;
                }

                ebayMapitem.kKategorie = kCategory;


                var kategorieArtikel = new cylatroKategorieartikel
                {
                    kKategorie = kCategory,
                    kArtikel = jallaZaTemp.kArtikel
                };
                kategorieArtikel.insertInDB();

                if (ebayMapitem.HasVariations)
                {
                    // Variation errors are collected rather than thrown, so a failing variation
                    // does not roll back the parent article.
                    exceptionMessages.AddRange(erstelleVariationen(ebayMapitem, jallaZaTemp, wareneingangsId));
                }

                // The status changes only after every step succeeded; an exception leaves it as
                // Neu.
                ebayMapitem.zuordnungsStatus = cylatroEbay_mapitem.ZuordnungsStatus.OK_Bestand_Angeboten;
            }
            catch (Exception e)
            {
                var messageDefault = DisplayErrorMessageDefault(ebayMapitem);
                var completeMessage = GetExceptionCustomMessage(messageDefault, e.Message);
                exceptionMessages.Add(new Exception(completeMessage, e));

                // kArtikel > 0 means the article was already inserted. It is deleted and the
                // mapping reset so the item can be imported again.
                if (jallaZaTemp is { kArtikel: > 0 })
                {
                    zenreNo.Log(string.Format(AngebotsImportResources.EbayLeecherController_Log_Artikel_Fehlerhafte_Geloescht, jallaZaTemp.cArtNr, jallaZaTemp.kArtikel, ebayMapitem.ItemID));
                    jallaZaTemp.Delete();
                    ebayMapitem.unsetArtikelZuordnung();
                }
            }

            taskDialogState.CountDone++;

            if (cancellationToken.IsCancellationRequested)
            {
                cancellationToken.ThrowIfCancellationRequested();
            }
        }

        return new ArtikelErstellenWorkAsyncResult(foundOneToInsert, exceptionMessages);
    }

    /// <summary>
    /// Downloads each picture URL one after another, blocking on each. A download that fails after
    /// its retries adds an error to the given collection and is skipped; other pictures are still
    /// saved.
    /// </summary>
    private void LadeUndSpeichereArtikelBild(cylatroEbay_mapitem ebayMapitem, ICollection<Exception> fehlerRunterladenBilder)
    {
        foreach (var pictureUrl in ebayMapitem.PictureURLs)
        {
            var filePath = GetFilePathOrName(pictureUrl);
            // A local copy is captured by the lambda. The lambda is only evaluated when the
            // download finally fails, to build the error title.
            var pictureUrlTemp = pictureUrl;
            var bildData = LadeBild(
                    pictureUrl, 
                    () => DisplayErrorMessageRunterladenBilder(DisplayErrorMessageDefault(ebayMapitem), pictureUrlTemp),
                    fehlerRunterladenBilder)
                .RunSync();

            if (bildData != null)
            {
                SpeichereArtikelBild(bildData, ebayMapitem.kArtikel, ebayMapitem.kEbayuser, filePath);
            }
        }
    }

    /// <summary>
    /// Derives the file name passed to the stored image. URLs up to 500 characters are returned
    /// with any query string cut off. Example: "x/a.jpg?s=1" has '?' at index 7, so the range keeps
    /// the first 7 characters, "x/a.jpg". A '?' at index 0 yields an empty substring, so the full
    /// URL is returned. Longer URLs return their last path segment only if it contains a dot,
    /// otherwise an empty string.
    /// </summary>
    private static string GetFilePathOrName(string url)
    {
        if (string.IsNullOrWhiteSpace(url))
        {
            return string.Empty;
        }

        const int minLengthEbayBild = 500;
        if (url.Length <= minLengthEbayBild)
        {
            try
            {
                if (url.Contains('?'))
                {
                    var substring = url[..^(url.Length - url.IndexOf('?'))];
                    if (!string.IsNullOrEmpty(substring))
                    {
                        return substring;
                    }
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception);
                return url;
            }

            return url;
        }

        try
        {
            var filePath = Path.GetFileName(url);
            if (filePath.Contains('.'))
            {
                return filePath;
            }
        }
        catch (Exception exception)
        {
            Trace.WriteLine(exception);
        }
        return string.Empty;
    }

    

    private void SpeichereArtikelBild(byte[] byteArray, int kArtikel, int kEbayUser, string filePath)
    {
        var bild = new Bild(byteArray, filePath);
        // Pictures reaching MinLengthEbayBild in height or width are stored for the eBay store
        // platform type, all others for the standard platform.
        var plattformTyp = bild.Hoehe >= MinLengthEbayBild || bild.Breite >= MinLengthEbayBild
            ? cylatroPlattform.PlattformTyp.eBay_Store
            : cylatroPlattform.PlattformTyp.Standard;
        var artikelbild = new Artikelbild(bild, new jallaZabildplattform(kArtikel, plattformTyp, kEbayUser));
        artikelbild.Save();
    }

    /// <summary>
    /// Turns eBay item specifics into article attributes. Single-valued specifics matching a
    /// special attribute key set an article field instead of becoming an attribute. Brand and HSN
    /// keys additionally update the manufacturer and cHAN.
    /// </summary>
    private void SaveKategorieattributeAsArtikelmerkmale(ItemSpecifics itemSpecifics, int kArtikel, int siteId, bool newArtikel = false)
    {
        // For a new article no attributes can exist yet, so the database lookup is skipped.
        var artikelmerkmalInActualState = newArtikel
            ? []
            : jallaZamerkmalList.FindByArtikel(kArtikel);

        foreach (var attributes in itemSpecifics)
        {
            // Only single-valued specifics can feed article fields. Specifics with several values
            // always become attributes.
            if (attributes.Value.Count == 1)
            {
                var leaveOut = false;
                foreach (var actionNoMArtikelmerkmal in SpecialKategorieAttribute)
                {
                    // Keys are compared case-insensitively. The first matching special entry wins
                    // and the search stops there.
                    if (!string.Equals(actionNoMArtikelmerkmal.Key, attributes.Key, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    leaveOut = true;
                    var artikel = new jallaZa
                    {
                        kArtikel = kArtikel
                    };
                    var val = attributes.Value.Single();
                    // The site's "not available" marker is stored as an empty string, clearing the
                    // field.
                    if (val == ProduktKennzeichnungsService.GetNichtVorhanden(siteId))
                    {
                        val = string.Empty;
                    }
                    actionNoMArtikelmerkmal.Value(artikel, val);
                    artikel.updateInDB();
                    break;
                }

                if (ProduktKennzeichnungsService.BrandMatch(attributes.Key))
                {
                    // A stub article with only kArtikel is updated here. The update is written
                    // only when TrySetHersteller reports success.
                    var artikel = new jallaZa
                    {
                        kArtikel = kArtikel
                    };

                    if (TrySetHersteller(attributes.Value.First(), artikel))
                    {
                        artikel.updateInDB();
                    }
                }

                if (ProduktKennzeichnungsService.HsnMatch(attributes.Key))
                {
                    var artikel = new jallaZa
                    {
                        kArtikel = kArtikel,
                        cHAN = attributes.Value.First()
                    };

                    artikel.updateInDB();
                }

                // Specifics consumed by a special entry are not stored as attributes. Brand and
                // HSN matches above do not set leaveOut, so they also become attributes.
                if (leaveOut)
                {
                    continue;
                }
            }

            var kMerkmal = AddArtikelMerkmalIfMissing(attributes.Key, out var merkmalNotExisting, siteId);
            foreach (var wertKeyValue in attributes.Value)
            {
                // Values of a freshly created attribute cannot exist yet, so they are added
                // without lookup. Otherwise each value is looked up and added only if missing.
                var kMerkmalWert = merkmalNotExisting
                    ? AddArtikelMerkmalWert(kMerkmal, wertKeyValue, siteId)
                    : AddArtikelMerkmalWertIfMissing(kMerkmal, wertKeyValue, siteId);

                // Skips links the article already had before this call. The list is not updated
                // after inserts.
                if (artikelmerkmalInActualState.All(artikelmerkmal => artikelmerkmal.kMerkmalWert != kMerkmalWert))
                {
                    var artikelMerkmal = new jallaZamerkmal
                    {
                        kArtikel = kArtikel,
                        kMerkmal = kMerkmal,
                        kMerkmalWert = kMerkmalWert
                    };
                    artikelMerkmal.insertInDB();
                }
            }
        }
    }

    /// <summary>
    /// Returns the picture bytes, or null for an empty URL or when every attempt fails.
    /// </summary>
    private async Task<byte[]?> LadeBild(string url, Func<string> displayErrorTitle, ICollection<Exception> fehlerRunterladenBilder)
    {
        if(string.IsNullOrEmpty(url))
        {
            return null;
        }
        string? errorMessage = null;
        // One attempt when the global option is set, otherwise ten. Any exception counts as a
        // failed attempt and only the last one's text is kept.
        for (int i = 1, countAttempts = GlobalOptions.EbayLeecherBilderLadenNur1Versuch ? 1 : 10; i <= countAttempts; i++)
        {
            try
            {
                return await _httpClient.GetByteArrayAsync(url).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                errorMessage = e.ToString();
                // Waits only between attempts, not after the last one.
                if (i < countAttempts)
                {
                    await Task.Delay(MaxCountMerkmalCache).ConfigureAwait(false);
                }
            }
        }
        // The error is added through the dispatcher service, so the collection is written on the
        // dispatcher rather than on the download's thread.
        await this.GetDependencyResolver().GetInstance<IDispatcherService>().InvokeAsync(() =>
        {
            fehlerRunterladenBilder.Add(new Exception(GetExceptionCustomMessage(displayErrorTitle(), errorMessage)));
        }).ConfigureAwait(false);
        return null;
    }
}
