/*
 * Saves a batch of shop products as jallaZa article records, one product at a time. For each
 * product, the manufacturer is saved first, and then the article with its parts list, shop
 * availability, downloads, media, prices, attributes, variations, descriptions and categories.
 * Products with a MasterProductId are Varkombi children: their parent is looked up, and their
 * variations become a combination of the parent's variations. Lookup lists are loaded once when
 * the object is built. The article key and number lists grow as articles are saved, so later
 * products in the same run see them. SetManufacturerSaver must be called before Save, because Save
 * calls the manufacturer saver without checking it.
 */
using melveFen.ConnectorClasses.Abgleich.Models;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses.ConnectorListClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.Steuern;
using cyteVo;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public partial class ProductSaver : EntitySaver
    {
        #region Members

        /// <summary>
        /// Parent products met during Save, added when a child refers to a parent and when a saved
        /// article is itself a parent.
        /// </summary>
        private readonly List<Product> _alleVarkombiVäter = new List<Product>();

        /// <summary>
        /// This list and the lookup lists that follow are loaded when the object is constructed and
        /// act as snapshots for every later Save call.
        /// </summary>
        private readonly jallaZadownloadList _artikelDownloads = jallaZadownloadList.FindAll();

        /// <summary>
        /// Known article keys. Save appends each newly seen kArtikel, so the list also covers
        /// articles created earlier in this run.
        /// </summary>
        private readonly List<int> _artikelKeys = ConnectorArtikelList.GetAllKeys();

        /// <summary>
        /// Article numbers, appended together with _artikelKeys so both lists grow in step.
        /// </summary>
        private readonly List<string> _artikelNummern = ConnectorArtikelList.GetAllSKUs();

        private readonly jallaZashopList _artikelshops = jallaZashopList.FindAll();

        private readonly cylatroDownloadspracheList _downloadSprachen = cylatroDownloadspracheList.FindAll();

        private readonly cylatroDownloadList _downloads = cylatroDownloadList.FindAll();

        private readonly cylatroEigenschaftkombiwertList _kombinationen = cylatroEigenschaftkombiwertList.FindAll();

        private readonly cylatroLieferstatusList _lieferstatus = cylatroLieferstatusList.FindAll();

        private readonly cylatroMasseinheitList _maßeinheiten = cylatroMasseinheitList.FindAll();

        private readonly cylatroMediendateispracheList _medienDateiSprachen = cylatroMediendateispracheList.FindAll();

        private readonly cylatroMediendateiList _medienDateien = cylatroMediendateiList.FindAll();

        private readonly cylatroSteuersatzList _steuersätze = cylatroSteuersatzList.FindAll();

        private readonly cylatroEinheitspracheList _verkaufseinheitsprachen = cylatroEinheitspracheList.FindAll();

        /// <summary>
        /// The first currency flagged as standard, resolved once at construction.
        /// </summary>
        private readonly cylatroWaehrung _wawiWährung = cylatroWaehrungList.FindByStandard(true).FirstOrEmpty();

        private AttributeSaver _attributeSaver;

        /// <summary>
        /// The ISO code of the shop's standard language, set at the start of Save and used when
        /// variations are refilled for pull.
        /// </summary>
        private string _defaultLanguageISO;

        /// <summary>
        /// The tax zone key, resolved at the start of Save from the shipping country, or from the
        /// company country when that lookup gives no zone.
        /// </summary>
        private int _kSteuerzone;

        /// <summary>
        /// Assigned through SetManufacturerSaver; Save uses it for every product.
        /// </summary>
        private ManufacturerSaver _manufacturerSaver;

        /// <summary>
        /// Refreshed from the shop's connector currency on each Save call.
        /// </summary>
        private cylatroWaehrung _shopWährung;

        private IDatabaseConnection _connection;

        /// <summary>
        /// Loaded lazily by SaveInDefaultCategory and then reused for the lifetime of this saver.
        /// </summary>
        private cylatroKategorie _defaultKategorie;

        #endregion Members

        public ProductSaver()
        {
            // Wraps the connection manager's current database connection once per saver instance.
            _connection = new CYLATRO.Database.DatabaseConnection(CYLATRO.Database.DbConnectionManager.Current.GetDbConnection(), true);
        }

        public void SetManufacturerSaver(ManufacturerSaver manufacturerSaver)
        {
            _manufacturerSaver = manufacturerSaver;
        }

        #region Save

        /// <summary>
        /// Goes through the products in order; invalid ones are skipped with a warning rather than
        /// ending the batch. The returned AckData gets host keys only for products whose Id.HostId
        /// was 0, plus variation checksums for new parents. The exceptions list starts out empty.
        /// </summary>
        internal AckData Save(List<Product> products, out List<Exception> exceptions)
        {
            var result = new AckData();
            exceptions = new List<Exception>();

            #region init local variables

            // Shop-dependent state is reset here, so one saver can be reused for several Save
            // calls on the same shop.
            _shopWährung = _shop.ConnectorWährung;

            // The tax zone comes from the first shop configuration's shipping country. If that
            // gives kSteuerzone 0 or less, for example because no zone matches that country, the
            // company's country is tried next.
            _kSteuerzone = cylatroSteuerzonelandList.FindByISO(_shop.Konfiguration.FirstOrEmpty().cVersandlandISO)
                                                .FirstOrEmpty().kSteuerzone;

            if (_kSteuerzone <= 0)
            {
                _kSteuerzone = cylatroSteuerzonelandList.FindByISO(_shop.Firma.cLandISO)
                                                    .FirstOrEmpty().kSteuerzone;
            }

            // The first shop language flagged as standard sets the default ISO code used later for
            // variation pull data.
            _defaultLanguageISO =
                _shop.Sprachen.FirstOrEmpty(item => item.IstStandard)
                    .Sprache.cISO;

            var standardland = cylatroLand.StandardLand;

            // The tax determination is built for the shop's company, with the standard country as
            // both delivery and shipping country and an empty invoice country, customer VAT ID and
            // state codes. The instance is not kept, so anything it does happens in its
            // constructor.
            new Steuerermittlung(new CYLATRO.Data.Contracts.TransferObjects.Verkauf.SteuerermittlungParameter
            {
                FirmaKey = new CYLATRO.Data.Contracts.Keys.FirmaKey(_shop.kFirma),
                LieferlandIso = standardland.cISO,
                VersandlandIso = standardland.cISO,
                LieferbundeslandKuerzel = string.Empty,
                RechnungslandIso = string.Empty,
                KundeUstId = string.Empty,
                RechnungbundeslandKuerzel = string.Empty,
                Steuersonderbehandlung = CYLATRO.Data.Contracts.TransferObjects.Verkauf.Steuersonderbehandlung.Keine
            }, null);

            #endregion init local variables

            // Filled through ref by StringLengthsAreValid with the name of the field that is too
            // long, for the warning text.
            string invalidProductField = null;

            foreach (var product in products)
            {
                // The manufacturer is saved before any validity check, so it is stored even for
                // products that are skipped below. The result is passed on to SaveProductData.
                var manufacturerResult = _manufacturerSaver.Save(new List<Manufacturer>() { product.Manufacturer });

                #region Artikel Felder Länge prüfen

                // A length violation only logs a warning; the product is still imported.
                if (!product.StringLengthsAreValid(ref invalidProductField))
                {
                    Warn($"Artikel {product.Sku} - {invalidProductField}");
                }

                #endregion Artikel Felder Länge prüfen

                #region Varkombi

                // A Varkombi child with no variations cannot form a combination, so it is skipped.
                if (!string.IsNullOrEmpty(product.MasterProductId.EndpointId) &&
                    !product.Variations.Any())
                {
                    Warn($"Das Varkombi-Kind '{product.Sku}' hat keine Variationen. Import kann nicht durchgeführt werden.");
                    continue;
                }

                #endregion Varkombi

                // Times each product separately; the elapsed time is only logged once the product
                // has been fully processed.
                _stopwatch.Reset();
                _stopwatch.Start();

                // The SKU is trimmed before any lookup or save, so padded and unpadded numbers
                // match.
                if (product.Sku != null)
                {
                    product.Sku = product.Sku.Trim();
                }

                Product vater = null;

                #region check parent in varkombi / variationen

                // Children need their parent resolved from MasterProductId; if no parent is found,
                // the child is skipped.
                if (!string.IsNullOrEmpty(product.MasterProductId.EndpointId))
                {
                    vater = GetParent(product.MasterProductId);
                    if (vater == null)
                    {
                        Warn($"Varkombi-Kind ohne Vater: '{product.Sku}' kann nicht importiert werden.");
                        continue;
                    }
                }

                #endregion check parent in varkombi / variationen

                // A parent product without variations is only warned about; the else branch is
                // skipped, so nothing for it is saved or acknowledged.
                if (product.IsMasterProduct &&
                    !product.Variations.Any())
                {
                    Warn($"Varkombi-Vater ohne Variationen: '{product.Sku}' kann nicht importiert werden!");
                }
                else
                {
                    #region Artikel speichern

                    var isNewProduct = false;
                    // SaveProductData reports isNewProduct itself. neuerArtikel is worked out
                    // separately: true when the article has no database key yet.
                    var artikel = SaveProductData(product, manufacturerResult, out isNewProduct);
                    var neuerArtikel = (artikel.kArtikel <= 0);
                    // An existing article stored as a child that arrives without a parent stops
                    // all further processing for that product, including categories, notifications
                    // and the acknowledgement.
                    if (!neuerArtikel && artikel.IstKindArtikel && vater == null)
                    {
                        Warn($"Varkombi-Kind ohne Vater: '{product.Sku}' ist in der Warenwirtschaft als Varkombi-Kind angelegt, im Shop jedoch ein normaler Artikel.");
                    }
                    else
                    {
                        // Detail data is only saved for existing articles, or when the shop
                        // configuration allows merging. A new product without merging skips
                        // straight to the category step, which runs only if kArtikel is already
                        // positive.
                        if (!isNewProduct || _shop.Konfiguration.FirstOrEmpty().ArtikelMergen)
                        {
                            if (string.IsNullOrEmpty(artikel.cArtNr))
                            {
                                // Articles without a number get a generated one for this shop, and
                                // a warning names the number given.
                                artikel.cArtNr = CreateArtikelnummer(_shop);
                                Warn(
                                    $"Artikel mit der Shop-ID '{product.Id.EndpointId}' hat keine Artikelnummer, es wird automatisch die Nummer '{artikel.cArtNr}' vergeben.");
                            }

                            #region Stückliste

                            if (product.PartsListId != null &&
                                !string.IsNullOrEmpty(product.PartsListId.EndpointId))
                            {
                                // A new parts-list key is taken from the stored procedure
                                // spGetAndUpdatePK for tStueckliste, and int.Parse throws if the
                                // result is not numeric. This happens before artikel.Save so that
                                // kStueckliste is stored with the article.
                                artikel.kStueckliste =
                                    int.Parse(StoredProcedures.GetScalar("spGetAndUpdatePK",
                                        new object[] { "tStueckliste" }));
                                SaveStücklisteTemp(artikel.kStueckliste, product.PartsListId.EndpointId);
                            }

                            #endregion Stückliste

                            #region register connector article for sync

                            // This Save gives a new article its kArtikel. Every step below writes
                            // rows keyed by that value.
                            artikel.SetDefinitionNull();
                            artikel.Save();

                            if (!string.IsNullOrEmpty(product.Epid))
                            {
                                // One EPID link is stored per known eBay site, each with the same
                                // EPID.
                                foreach (var site in cylatroEbay_xx_sitesList.FindAll())
                                {
                                    var link = new jallaZaepid();
                                    link.kArtikel = artikel.kArtikel;
                                    link.kSiteId = site.SiteID;
                                    link.cEpid = product.Epid;
                                    link.Save();
                                }
                            }

                            #endregion register connector article for sync

                            #region Stücklisten Kinder (temporär)

                            if (product.PartsLists.Any())
                            {
                                SaveStücklistenKinderTemp(artikel.kArtikel, product.PartsLists);
                            }

                            #endregion Stücklisten Kinder (temporär)

                            #region Verfügbarkeit

                            // Inactive products get no shop availability unless they are parents.
                            if (product.IsActive || product.IsMasterProduct)
                            {
                                SaveArtikelShop(artikel);
                            }

                            #endregion Verfügbarkeit

                            #region Downloads

                            if (product.FileDownloads.Any())
                            {
                                SaveFileDownloads(product.FileDownloads, artikel);
                            }

                            #endregion Downloads

                            #region kategorieSichtbarkeitEinstellungen

                            if (product.Invisibilities.Any())
                            {
                                SaveInvisibilities(product.Invisibilities, artikel);
                            }

                            #endregion kategorieSichtbarkeitEinstellungen

                            #region medien

                            if (product.MediaFiles.Any())
                            {
                                SaveMediaFiles(product.MediaFiles, artikel);
                            }

                            #endregion medien

                            #region DefaultPreis

                            // Prices are saved only when more than one is sent, and then only
                            // those with a customer group. A product with a single price saves no
                            // prices here.
                            if (product.Prices.Count > 1)
                            {
                                SavePrices(product.Prices.Where(item => item.CustomerGroupId != null),
                                    artikel,
                                    neuerArtikel);
                            }

                            #endregion DefaultPreis

                            #region Attributes

                            //Attribute, Attribute I18n
                            if (product.Attributes.Any())
                            {
                                // The default language ISO falls back to the standard used
                                // language when the shop has no standard language. Attributes that
                                // do not fit this language are removed before saving.
                                var language =
                                    _shop.Sprachen.FirstOrDefault(item => item.IstStandard);

                                var defaultLanguageIso = language == null
                                    ? cylatroSpracheusedList.FindByStandard(true).FirstOrEmpty()
                                        .cISO
                                    : language.Sprache.cISO;

                                product.RemoveInconsistentAttributes(defaultLanguageIso);

                                SaveAttributes(product.Attributes, artikel);
                            }

                            #endregion Attributes

                            #region SpecialPrices

                            // When no special prices are sent, SaveEmptySpecialPrice is called for
                            // the article instead.
                            if (product.SpecialPrices.Any())
                            {
                                SaveSpecialPrices(product.SpecialPrices, artikel, neuerArtikel);
                            }
                            else
                            {
                                SaveEmptySpecialPrice(artikel);
                            }

                            #endregion SpecialPrices

                            #region Specifics

                            if (product.Specifics.Any())
                            {
                                SaveSpecifics(product.Specifics, artikel);
                            }

                            #endregion Specifics

                            #region Variationen

                            // Only non-children save their variations directly; a child's
                            // variations go into the combination below.
                            if (product.Variations.Any() &&
                                string.IsNullOrEmpty(product.MasterProductId.EndpointId))
                            {
                                SaveVariations(product.Variations,
                                    artikel,
                                    neuerArtikel,
                                    product.Vat);
                            }

                            #endregion Variationen

                            #region Artikel Beschreibungen

                            // Descriptions: a child uses its own texts when any of them has a
                            // name, otherwise its parent's texts, otherwise a warning. Other
                            // products use their own texts or get a warning.
                            if (!string.IsNullOrEmpty(product.MasterProductId.EndpointId))
                            {
                                if (vater != null)
                                {
                                    #region Varkombi Kind Name

                                    if (product.I18ns.Any(item => !string.IsNullOrEmpty(item.Name)))
                                    {
                                        SaveI18ns(product.I18ns, artikel, neuerArtikel);
                                    }
                                    else
                                    {
                                        if (vater.I18ns.Any())
                                        {
                                            Warn(
                                                $"Varkombi-Kind '{artikel.cArtNr}' hat keine Beschreibung. Es wird die Beschreibung des Vaterartikels übernommen.");

                                            SaveI18ns(vater.I18ns, artikel, neuerArtikel);
                                        }
                                        else
                                        {
                                            Warn($"Artikel '{artikel.cArtNr}' hat keine Beschreibung.");
                                        }
                                    }

                                    #endregion Varkombi Kind Name

                                    // Prevents the same parent object being listed again for each
                                    // of its children.
                                    if (!_alleVarkombiVäter.Contains(vater))
                                    {
                                        _alleVarkombiVäter.Add(vater);
                                    }

                                    #region Variations

                                    // The parent's variations and the child's chosen values are
                                    // turned into a combination key, which the current
                                    // kEigenschaftKombi is passed in for and which is stored back
                                    // on the article.
                                    artikel.kEigenschaftKombi = SaveVarCombination(
                                        vater.Variations,
                                        product.Variations,
                                        artikel.kEigenschaftKombi);

                                    #endregion Variations

                                    // This second Save stores the parent link and the combination
                                    // key, which were only set after the first Save.
                                    artikel.kVaterArtikel = vater.Id.HostId;
                                    artikel.Save();
                                }
                            }
                            else
                            {
                                #region Artikel Name

                                if (product.I18ns.Any())
                                {
                                    SaveI18ns(product.I18ns, artikel, neuerArtikel);
                                }
                                else
                                {
                                    Warn($"Artikel '{artikel.cArtNr}' hat keine Beschreibung.");
                                }

                                #endregion Artikel Name
                            }

                            #endregion Artikel Beschreibungen
                        }

                        #region Sorting & MergeActions

                        // Categories are only written for articles that have a key. Children take
                        // their parent's categories when any of them has a host key above 0;
                        // otherwise the default category is used.
                        if (artikel.kArtikel > 0)
                        {
                            if (artikel.IstKindArtikel)
                            {
                                #region Set kategorie from vater

                                if (vater.Categories.Any(
                                    c => c.CategoryId.HostId > 0))
                                {
                                    SaveCategories(vater.Categories, artikel);
                                }
                                else
                                {
                                    SaveInDefaultCategory(artikel);
                                }

                                #endregion Set kategorie from vater
                            }
                            else
                            {
                                #region Categories

                                if (product.Categories.Any(
                                    c => c.CategoryId.HostId > 0))
                                {
                                    SaveCategories(product.Categories, artikel);
                                }
                                else
                                {
                                    SaveInDefaultCategory(artikel);
                                }

                                #endregion Categories
                            }
                        }

                        #endregion Sorting & MergeActions

                        #region Produkt Aktionen

                        // Parent articles are recorded here as well.
                        if (artikel.IstVaterartikel)
                        {
                            _alleVarkombiVäter.Add(product);
                        }

                        #region merge Checks (Artikel existiert nicht, ExecutionActions)

                        // HostId 0 means the shop product was not yet linked. The receiver is
                        // notified with 1, the product gets the article key, and the pair is
                        // acknowledged. Already linked products notify with 2 instead.
                        if (product.Id.HostId == 0)
                        {
                            cyteVo.cyteVo.NotifyReceiver(artikel, 1, NotifyArguments.Standard);

                            product.Id.HostId = artikel.kArtikel;
                            result.Add(product.EntityType, artikel.kArtikel, product.Id.EndpointId);

                            //ExecutionActions
                            if (!isNewProduct || _shop.Konfiguration.FirstOrEmpty().ArtikelMergen)
                            {
                                // For a parent with variations, a temporary Product with the
                                // article's identity is filled from the stored variations after
                                // resetting them. Its checksums are then added to the
                                // acknowledgement.
                                if (product.Variations.Any() &&
                                    string.IsNullOrEmpty(product.MasterProductId.EndpointId))
                                {
                                    var kindArtikel = new Product();
                                    kindArtikel.Id = new Identity(artikel.kArtikel, product.Id.EndpointId);
                                    artikel.ResetVariationseigenschaften();
                                    kindArtikel.FillVariationsForPull(artikel,
                                        _shop,
                                        _defaultLanguageISO);

                                    kindArtikel.LoadChecksums();
                                    result.Checksums.AddRange(new List<IChecksum>(kindArtikel.Checksums));
                                }

                                // An initial goods receipt is booked only for a new article that
                                // is neither a parts list nor a parent, and that has stock
                                // tracking on and a stock level above zero. The first receipt
                                // found for the article is then sent to the receiver.
                                if (neuerArtikel &&
                                    !artikel.IstStückliste &&
                                    !artikel.IstVaterartikel &&
                                    product.ConsiderStock &&
                                    product.StockLevel != null &&
                                    product.StockLevel.StockLevel > 0.0m)
                                {
                                    BucheWareneingang(artikel, product);

                                    var wel =
                                        cylatroWarenlagereingangList.FindByArtikel(artikel)
                                            .FirstOrDefault();
                                    if (wel != null) cyteVo.cyteVo.NotifyReceiver(wel, 1, NotifyArguments.Standard);
                                }
                            }
                        }
                        else
                        {
                            cyteVo.cyteVo.NotifyReceiver(artikel, 2, NotifyArguments.Standard);
                        }

                        // Raised once for each product that reaches this point, with no sender or
                        // arguments.
                        OnEntitySaved(null, null);

                        // The key check keeps the key list and the number list free of duplicates
                        // for articles that were already known.
                        if (!_artikelKeys.Contains(artikel.kArtikel))
                        {
                            _artikelKeys.Add(artikel.kArtikel);
                            _artikelNummern.Add(artikel.cArtNr);
                        }

                        #endregion merge Checks (Artikel existiert nicht, ExecutionActions)

                        #endregion Produkt Aktionen

                        _stopwatch.Stop();
                        // Logs the article number with the time measured since the stopwatch
                        // started for this product.
                        Debug($"Product '{artikel.cArtNr}' imported ({_stopwatch.Elapsed.TotalMilliseconds} milliseconds)");

                        // Only articles that had no key before this product are reported to the
                        // mapping delegate, with their key, number, parent flag and active flag.
                        if (neuerArtikel)
                        {
                            AmazonMappingServiceDelegate.ArtikelInsertion(
                                artikel.kArtikel,
                                artikel.cArtNr,
                                artikel.IstVaterartikel,
                                artikel.IstAktiv);
                        }
                    }

                    #endregion Artikel speichern
                }
            }

            return result;
        }

        /// <summary>
        /// Links the article to the default category when it is not already linked, so repeated
        /// imports add no duplicate rows. The default category is looked up only on first use.
        /// </summary>
        private void SaveInDefaultCategory(jallaZa artikel)
        {
            if (_defaultKategorie == null)
            {
                _defaultKategorie = GetDefaultCategory();
            }

            if (artikel.KategorieArtikel.FirstOrDefault(item => item.kKategorie == _defaultKategorie.kKategorie) == null)
            {
                var katArtikel = new cylatroKategorieartikel();
                katArtikel.kKategorie = _defaultKategorie.kKategorie;
                katArtikel.kArtikel = artikel.kArtikel;
                katArtikel.Save();
            }
        }

        #endregion Save
    }
}
