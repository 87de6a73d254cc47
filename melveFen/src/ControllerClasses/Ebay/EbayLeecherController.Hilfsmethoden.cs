/*
 * These are the controller's helpers for importing marketplace listings as articles. They turn a
 * child article's variation combination into property-name/value-name pairs, using the parent
 * article's property and value rows read from the database. They also collect the marketplace's
 * variation names with their distinct values, and find or create attribute rows and their language
 * rows through caches shared across calls. Other helpers convert listing prices into the standard
 * currency as gross or net, and keep a progress dialog updated while a task runs. Whenever the
 * site language differs from kSpracheStandard, the attribute helpers write a second copy of each
 * language row in the standard language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using melveFen.Classes.Ebay.EbayLeecher;
using melveFen.Classes.Tools;
using melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.Ebay;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services;

namespace melveFen.ControllerClasses.Ebay;

public partial class EbayLeecherController : IDisposable
{
    /// <summary>
    /// For each combination value of the article, finds the property key with the same kEigenschaft
    /// and, in that key's list, the value with the same kEigenschaftWert, then adds the property
    /// name mapped to the value name. If any property or value is unmatched or has an empty name,
    /// the result is VariationsWertKonstellation.Empty rather than a partial set. For example,
    /// values (Color, Red) and (Size, M) give {Color: Red, Size: M}.
    /// </summary>
    private VariationsWertKonstellation getVariationsWertKonstellation(jallaZa artikel, Dictionary<cylatroEigenschaftsprache, List<cylatroEigenschaftwertsprache>> wawiVariationNameValues)
    {
        var variationsWertKonstellation = new VariationsWertKonstellation();

        foreach (cylatroEigenschaftkombiwert eigenschaftkombiwert in artikel.EigenschaftkombiWerte)
        {
            // SingleOrDefault throws if two keys share the same kEigenschaft, so the dictionary
            // must hold at most one row per property.
            cylatroEigenschaftsprache? es = wawiVariationNameValues.Keys.SingleOrDefault(es => es.kEigenschaft == eigenschaftkombiwert.kEigenschaft);

            if (es == null)
            {
                return VariationsWertKonstellation.Empty;
            }

            string? key = es.cName;

            if (string.IsNullOrEmpty(key))
            {
                return VariationsWertKonstellation.Empty;
            }

            cylatroEigenschaftwertsprache? ews = wawiVariationNameValues[es].SingleOrDefault(ews => ews.kEigenschaftWert == eigenschaftkombiwert.kEigenschaftWert);

            if (ews == null)
            {
                return VariationsWertKonstellation.Empty;
            }

            string? value = ews.cName;

            if (string.IsNullOrEmpty(value))
            {
                return VariationsWertKonstellation.Empty;
            }

            variationsWertKonstellation.Add(key, value);
        }

        return variationsWertKonstellation;
    }

    /// <summary>
    /// Runs two queries for the parent article in the given language: one for its property language
    /// rows and one for its value language rows, each with the owning kEigenschaft as an extra
    /// column. It then groups the values under their property row.
    /// </summary>
    private Dictionary<cylatroEigenschaftsprache, List<cylatroEigenschaftwertsprache>> getWawiVariationNameValues(int kVaterArtikel, int kSpracheUsed)
    {
        // Kindartikel haben kArtikel <> kVaterArtikel, doch den selben Ebay_MapItem wert.
        // Wir holen uns die Variantion und die Wert aller Kindartikel dieses mapitems
        var wawiEigenschaftSprache = new cylatroEigenschaftspracheList();
        wawiEigenschaftSprache.fillListFromDB(
            "\r\n" +
                "SELECT DISTINCT dbo.tEigenschaftSprache.*\r\n" +
            "FROM dbo.tArtikel \r\n" +
            "JOIN dbo.teigenschaft ON teigenschaft.kArtikel = tArtikel.kArtikel\r\n" +
            "JOIN dbo.tEigenschaftSprache ON tEigenschaftSprache.kEigenschaft = dbo.teigenschaft.kEigenschaft\r\n" +
            "WHERE dbo.tArtikel.kArtikel = @kVaterArtikel AND dbo.tEigenschaftSprache.kSprache = @kSpracheUsed\r\n"
            + "",
            false,
            new pelriTix("@kVaterArtikel", kVaterArtikel),
            new pelriTix("kSpracheUsed", kSpracheUsed));
        var eigenschaftwertspracheList = new cylatroEigenschaftwertspracheList();
        eigenschaftwertspracheList.fillListFromDB(
            "\r\n" +
                "SELECT DISTINCT dbo.tEigenschaftWertSprache.*, dbo.teigenschaft.kEigenschaft \r\n" +
            "FROM dbo.tArtikel \r\n" +
            "JOIN dbo.teigenschaft ON teigenschaft.kArtikel = tArtikel.kArtikel\r\n" +
            "JOIN dbo.teigenschaftwert ON teigenschaftwert.kEigenschaft = teigenschaft.kEigenschaft\r\n" +
            "JOIN dbo.tEigenschaftWertSprache ON tEigenschaftWertSprache.kEigenschaftWert = dbo.teigenschaftwert.kEigenschaftWert\r\n" +
            "WHERE dbo.tArtikel.kArtikel = @kVaterArtikel AND dbo.tEigenschaftWertSprache.kSprache = @kSpracheUsed\r\n"
            + "",
            true,
            new pelriTix("@kVaterArtikel", kVaterArtikel),
            new pelriTix("kSpracheUsed", kSpracheUsed));

        // Values are matched to properties through the extra kEigenschaft column, with 0 used when
        // it is missing. A property with no values in this language maps to an empty list.
        return wawiEigenschaftSprache.ToDictionary(es => es, es => eigenschaftwertspracheList.Where(ews => ews.GetInt32OrDefault("kEigenschaft", 0) == es.kEigenschaft).ToList());
    }

    /// <summary>
    /// Takes the specific names from the first variation and, for each name, collects the distinct
    /// values across all variations. For example, {Size: M}, {Size: L}, {Size: M} give {Size: [M,
    /// L]}. Values are read by indexer, so every variation must carry each name the first one has.
    /// </summary>
    private Dictionary<string, List<string>> GetEbayVariationNameValues(List<Variation> ebayVariationList)
    {
        // An empty list returns an empty dictionary here, because the index [0] below would
        // otherwise throw.
        if (!ebayVariationList.Any())
        {
            return new Dictionary<string, List<string>>();
        }

        return ebayVariationList[0].VariationSpecifics.Keys.ToDictionary(
            key => key,
            key => new HashSet<string>(ebayVariationList.Select(variation => variation.VariationSpecifics[key])).ToList());
    }

    private class ArtikelBeschreibungExtrahierenDesktop
    {
        public IEnumerable<cylatroEbay_mapitem> EbayMapitemsAnfang;
        public IEnumerable<cylatroEbay_mapitem> EbayMapitemsEnde;
        public string SuchStringAnfang;
        public string SuchStringEnde;
    }

    /// <summary>
    /// Result of the article-creation work: whether at least one article was created, plus the
    /// exceptions gathered along the way. The list passed in is stored as is.
    /// </summary>
    private class ArtikelErstellenWorkAsyncResult
    {
        public readonly List<Exception> Exceptions;
        public readonly bool Mindestens1ArtikelErstellt;

        public ArtikelErstellenWorkAsyncResult(bool mindestens1ArtikelErstellt, List<Exception> fehlerRunterladenBilder)
        {
            Mindestens1ArtikelErstellt = mindestens1ArtikelErstellt;
            Exceptions = fehlerRunterladenBilder;
        }
    }

    private partial class ArtikelUndBeschreibung(jallaZa artikel, jallaZabeschreibung artikelbeschreibung)
    {
        /// <summary>
        /// Both properties are taken from the primary constructor and can only be reassigned inside
        /// the class.
        /// </summary>
        public jallaZa Artikel { get; private set; } = artikel;
        public jallaZabeschreibung Artikelbeschreibung { get; private set; } = artikelbeschreibung;
    }

    /// <summary>
    /// The EXISTS query returns 1 when any article has exactly this cArtNr and 0 otherwise. The
    /// scalar result comes back as text and is parsed before comparing.
    /// </summary>
    private bool ExistsArticleNumberInDb(string articleNumber)
    {
        var select =
            "\r\n" +
            "SELECT CASE WHEN EXISTS\r\n" +
            "(\r\n" +
            "\tSELECT dbo.tArtikel.kArtikel \r\n" +
            "\tFROM dbo.tArtikel \r\n" +
            "\tWHERE dbo.tArtikel.cArtNr = @articleNumber\r\n" +
            ") THEN 1 ELSE 0 END\r\n" +
            "";
        
        return int.Parse(DB.getScalar(select, new pelriTix("@articleNumber", articleNumber))) == 1;
    }
    /// <summary>
    /// Builds "info, detail, url". A given variation value takes precedence over the picture flag.
    /// With picture true and no variation value, the detail is "(Hauptbild)". With neither, an
    /// ArgumentException is thrown. For example, ("Shirt (Nr. 5)", "u", variationsWert: "Red")
    /// gives "Shirt (Nr. 5), Red, u".
    /// </summary>
    private string DisplayErrorMessageRunterladenBilder(string ebayMapItemInfo, string url, bool picture = false, string? variationsWert = null)
    {
        string variationsWert2;

        if (variationsWert != null)
        {
            variationsWert2 = variationsWert;
        }
        else if (picture)
        {
            variationsWert2 = "(Hauptbild)";
        }
        else
        {
            throw new ArgumentException(AngebotsImportResources.EbayLeecherController_Exception_Fehlermeldung_Nicht_Ausreichend);
        }

        return string.Format("{0}, {1}, {2}", ebayMapItemInfo, variationsWert2, url);
    }
    /// <summary>
    /// Formats a listing as its title followed by "(Nr. ItemID)".
    /// </summary>
    private string DisplayErrorMessageDefault(cylatroEbay_mapitem ebayMapitem)
    {
        return string.Format("{0} (Nr. {1})", ebayMapitem.Title, ebayMapitem.ItemID);
    }
    /// <summary>
    /// Creates a progress object from the dialog state and hands the task to the message window
    /// service, using default texts when the state has none. A background loop copies the state
    /// into the progress object every 200 ms while the task runs.
    /// </summary>
    private void TaskDialog(Task task, TaskDialogState taskDialogState, CancellationTokenSource? cancellationTokenSource = null, bool forceShowDetails = true)
    {
        EbayLeecherProgress progress = new EbayLeecherProgress();

        progress.UpdateFromTaskDialogState(taskDialogState);

        // Start a background task to update the dialog
        _ = Task.Run(async () =>
        {
            while (!task.IsCompleted && !task.IsCanceled)
            {
                progress.UpdateFromTaskDialogState(taskDialogState);
                await Task.Delay(200); // Update every 200ms
                // The cancellation check comes after the delay and ends the polling early, but the
                // final update below still runs.
                if (cancellationTokenSource?.IsCancellationRequested ?? false) break;
            }
            // Final update before closing the dialog
            progress.UpdateFromTaskDialogState(taskDialogState);
        });

        _messageWindowService.HandleTask(task, taskDialogState.MainInstruction ?? "Verarbeitung läuft...", taskDialogState.Content ?? "Bitte warten Sie, während der Vorgang ausgeführt wird.", true, cancellationTokenSource, progress, true);
    }
    /// <summary>
    /// Looks up an attribute language row by name, ignoring case, in the site language: first in
    /// the cache, then in the database. If none is found, it inserts a new attribute and its
    /// language rows and sets missing to true. In both cases it returns the attribute's kMerkmal.
    /// </summary>
    private int AddArtikelMerkmalIfMissing(string name, out bool missing, int siteId)
    {
        missing = false;

        // Inserts a new attribute with a fixed type and sort 0, and caches it. The key is read
        // from the object after insertInDB.
        int addMerkmal()
        {
            var merkmal = new cylatroMerkmal { cTyp = talteNor.Properties.Resources.EbayLeecherController_artikelErstellenWorkAsync_TEXT, nVerwendungszweck = cylatroMerkmal.MerkmalVerwendungszweck.ProductAttribute, nSort = 0, nGlobal = 0 };
            merkmal.insertInDB();
            _merkmalCache.TryAdd(merkmal);
            return merkmal.kMerkmal;
        }

        cylatroMerkmalsprache? merkmalSprache = _merkmalSpracheCache.Get(
            merkmalSpracheTemp => string.Equals(merkmalSpracheTemp.cName, name, StringComparison.OrdinalIgnoreCase) && merkmalSpracheTemp.kSprache == GetOrInsertSpracheUsed(siteId),
            () => cylatroMerkmalspracheList.FindByNameUndSprache(name, GetOrInsertSpracheUsed(siteId)).FirstOrDefault());

        if (merkmalSprache == null)
        {
            missing = true;
            var kMerkmal = addMerkmal();
            merkmalSprache = new()
            {
                kMerkmal = kMerkmal,
                kSprache = GetOrInsertSpracheUsed(siteId),
                cName = name
            };
            merkmalSprache.insertInDB();

            // A standard-language copy is written only when the site language differs, so no
            // duplicate row appears when both are the same.
            if (GetOrInsertSpracheUsed(siteId) != kSpracheStandard)
            {
                var merkmalSpracheStandard = new cylatroMerkmalsprache { kMerkmal = kMerkmal, kSprache = kSpracheStandard, cName = name };
                merkmalSpracheStandard.insertInDB();
            }
            // Only the site-language row is cached; the standard-language copy is not.
            _merkmalSpracheCache.TryAdd(merkmalSprache);
        }

        return merkmalSprache.kMerkmal;
    }

    /// <summary>
    /// Collects the value ids of this attribute from the cache or the database. It then looks for a
    /// language row with this text in the site language whose kMerkmalWert belongs to this
    /// attribute, so the same text under another attribute does not count. If none is found, a new
    /// value and its language rows are created.
    /// </summary>
    private int AddArtikelMerkmalWertIfMissing(int kMerkmal, string wert, int siteId)
    {
        var merkmalwertList = _merkmalWertCache.Get(kMerkmal,
                () => cylatroMerkmalwertList.FindByMerkmal(kMerkmal).ToList())
            .Select(merkmalwert => merkmalwert.kMerkmalWert).ToList();

        // The lambda is called at once with the site language, and when it returns null, the ??
        // falls through to creating the value.
        cylatroMerkmalwertsprache? merkmalwertsprache = (new Func<int, cylatroMerkmalwertsprache?>(kSprache => _merkmalWertSpracheCache.Get(new WertUndSprache(wert, kSprache),
                () => cylatroMerkmalwertspracheList.FindByWertUndSprache(wert, kSprache).ToList())
            .FirstOrDefault(merkmalwertspracheTemp => merkmalwertList.Contains(merkmalwertspracheTemp.kMerkmalWert))))(GetOrInsertSpracheUsed(siteId)) ??
                                     AddArtikelMerkmalWertSprache(AddArtikelMerkmalWert(kMerkmal), GetOrInsertSpracheUsed(siteId), wert);

        return merkmalwertsprache.kMerkmalWert;
    }

    /// <summary>
    /// Always creates a new value and its language rows, without checking whether the text already
    /// exists.
    /// </summary>
    private int AddArtikelMerkmalWert(int kMerkmal, string wert, int siteId)
    {
        int kMerkmalWert = AddArtikelMerkmalWert(kMerkmal);
        AddArtikelMerkmalWertSprache(kMerkmalWert, GetOrInsertSpracheUsed(siteId), wert);
        return kMerkmalWert;
    }

    private int AddArtikelMerkmalWert(int kMerkmal)
    {
        var merkmalwert = new cylatroMerkmalwert()
        {
            kMerkmal = kMerkmal,
            nSort = 0
        };
        merkmalwert.insertInDB();
        // The new value goes into the cache under its kMerkmal, so later lookups in this run see
        // it without going back to the database.
        _merkmalWertCache.TryAdd(kMerkmal, merkmalwert);
        return merkmalwert.kMerkmalWert;
    }

    /// <summary>
    /// Inserts the language row, plus a standard-language copy when kSprache differs, and caches
    /// only the row for the requested language under (wert, kSprache).
    /// </summary>
    private cylatroMerkmalwertsprache AddArtikelMerkmalWertSprache(int kMerkmalWert, int kSprache, string wert)
    {
        var merkmalWertSprache = new cylatroMerkmalwertsprache()
        {
            kMerkmalWert = kMerkmalWert,
            kSprache = kSprache,
            cWert = wert
        };
        merkmalWertSprache.insertInDB();

        if (kSprache != kSpracheStandard)
        {
            var merkmalWertSpracheStandard = new cylatroMerkmalwertsprache()
            {
                kMerkmalWert = kMerkmalWert,
                kSprache = kSpracheStandard,
                cWert = wert
            };
            merkmalWertSpracheStandard.insertInDB();
        }
        _merkmalWertSpracheCache.TryAdd(new WertUndSprache(wert, kSprache), merkmalWertSprache);

        return merkmalWertSprache;
    }

    private string GetExceptionCustomMessage(string customInfo, string exceptionMessage)
    {
        return string.Format(AngebotsImportResources.EbayLeecherController_Fehler_Bei, customInfo, exceptionMessage);
    }

    /// <summary>
    /// Any existing mapping for the ItemID is deleted first. A new row is written only when the
    /// listing's SKU differs from cArtNr, so when they match, no mapping row remains.
    /// </summary>
    private void TrySaveNonSkuArticleMapping(cylatroEbay_mapitem ebayMapitem, jallaZa artikel)
    {
        // Remove old mapping if it exists
        new cylatroEbay_mapitemartikelzuordnungen
        {
            ItemID = ebayMapitem.ItemID
        }.Delete();

        // Only save, if the artikel does not have the same number as the article (SKU) of the marketplace
        if (ebayMapitem.SKU != artikel.cArtNr)
        {
            new cylatroEbay_mapitemartikelzuordnungen
            {
                ItemID = ebayMapitem.ItemID,
                kArtikel = artikel.kArtikel
            }.insertInDB();
        }
    }

    private CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services.IMarketplaceTaxService GetTaxService()
    {
        // The tax service is resolved on the first call and then reused from the field.
        return _marketplaceTaxService ??= (this).GetInstanceResolver().GetInstance<IMarketplaceTaxService>();
    }

    private bool TrySetHersteller(string herstellerName, jallaZa artikel)
    {
        // Matches the name exactly and case-sensitively. SingleOrDefault throws if two
        // manufacturers share the name. On no match, kHersteller is left unchanged and false is
        // returned.
        cylatroHersteller? hersteller = HerstellerList.SingleOrDefault(h => h.cName == herstellerName);

        if (hersteller != null)
        {
            artikel.kHersteller = hersteller.kHersteller;
            return true;
        }

        return false;
    }

    private double GetConvertedPriceToStandardBrutto(cylatroEbay_mapitem ebayMapitem, Variation? variation = null)
    {
        // A variation's StartPrice takes precedence over the listing's CurrentPrice.
        double price = variation != null ? (double)variation.StartPrice : ebayMapitem.CurrentPrice;
        // Exactly one currency must have a cEAMapping equal to the listing currency; otherwise
        // Single throws.
        decimal faktor = (decimal)_waehrungList.Single(waehrung => waehrung.cEAMapping == ebayMapitem.Currency).fFaktor;

        return (double)WaehrungsConverter.GetConvertedPriceToStandard((decimal)price, faktor);
    }

    private double GetConvertedPriceToStandardNetto(cylatroEbay_mapitem ebayMapitem, Variation? variation = null, int kSteuerklasse = 0)
    {
        double price = variation != null ? (double)variation.StartPrice : ebayMapitem.CurrentPrice;
        int kFirma = ebayMapitem.EbayUser.kFirma;

        // A kSteuerklasse of 0 means the standard tax class is used.
        if (kSteuerklasse == 0)
        {
            kSteuerklasse = GetTaxService().SteuerermittlungService.GetStandardSteuerklasse().kSteuerklasse;
        }

        decimal faktor = (decimal)_waehrungList.Single(waehrung => waehrung.cEAMapping == ebayMapitem.Currency).fFaktor;

        // The net amount is computed first, for the company of the listing's user, and only then
        // converted into the standard currency.
        decimal netAmount = GetTaxService().GetTaxCalculationServiceByCompanyCountry().GetNetAmount(new CYLATRO.Data.Contracts.Keys.FirmaKey(kFirma), new CYLATRO.Data.Contracts.Keys.SteuerklasseKey(kSteuerklasse), (decimal)price);
        return (double)WaehrungsConverter.GetConvertedPriceToStandard(netAmount, faktor);
    }


    /// <summary>
    /// Disposes the form and the HTTP client, skipping either one that is null.
    /// </summary>
    public void Dispose()
    {
        _ebayLeecherForm?.Dispose();
        _httpClient?.Dispose();
    }
}
