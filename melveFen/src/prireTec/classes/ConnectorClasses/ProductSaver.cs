/*
 * Imports a list of shop products into the local item tables. Save handles one product at a time:
 * it finds or creates the item record, copies the master data onto it through SaveProductData, and
 * then passes the item to private helpers. These helpers write shop links, prices, special prices,
 * texts, variations, combinations, media, downloads, attributes, specifics and categories. The
 * lookup lists loaded at construction serve as in-memory caches for the whole run, and the helpers
 * append each row they create so that later products reuse it. _alleVarkombiVäter collects parent
 * products so that a child later in the list can find its parent. SetManufacturerSaver and the
 * _shop field must be set before Save runs. Save returns an AckData that maps endpoint ids to the
 * new host keys and carries checksums for variations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Entities;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using prireTec.classes.solsaTec;
using cyteVo;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses.ConnectorListClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.Properties;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using Microsoft.Data.SqlClient;
using StoredProcedures = CYLATRO.Entities.StoredProcedures;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// Artikelabgleich
    /// </summary>
    public class ProductSaver : EntitySaver
    {
        /// <summary>
        /// Created on the first call to SaveAttributes and reused for every later product.
        /// </summary>
        private AttributeSaver _attributeSaver;
        /// <summary>
        /// Parent products of variation combinations seen during this saver's lifetime. GetParent
        /// searches it by endpoint id. GetParent and Save add to it, so a child can resolve a
        /// parent that was imported or loaded earlier in the same run.
        /// </summary>
        private readonly List<Product> _alleVarkombiVäter = new List<Product>();
        /// <summary>
        /// The lists from here through _verkaufseinheitsprachen are each loaded once, when the
        /// saver is constructed. The helpers search them before saving and add the rows they
        /// create, so later products in the run find those rows without reading the database again.
        /// </summary>
        private readonly jallaZadownloadList    _artikelDownloads   = jallaZadownloadList.FindAll();
        /// <summary>
        /// Keys and numbers of connector items. Save appends every item key it has not yet seen,
        /// together with its number. CreateArtikelnummer checks generated numbers only against
        /// _artikelNummern.
        /// </summary>
        private readonly List<int> _artikelKeys = ConnectorArtikelList.GetAllKeys();
        private readonly List<string> _artikelNummern = ConnectorArtikelList.GetAllSKUs();
        private readonly jallaZashopList _artikelshops = jallaZashopList.FindAll();
        private readonly cylatroDownloadspracheList _downloadSprachen = cylatroDownloadspracheList.FindAll();
        private readonly cylatroDownloadList _downloads = cylatroDownloadList.FindAll();
        /// <summary>
        /// Property and value rows of variation combinations. SaveVarCombination reads them to
        /// decide whether a child's current combination can be kept, and adds the rows it writes.
        /// </summary>
        private readonly cylatroEigenschaftkombiwertList      _kombinationen      = cylatroEigenschaftkombiwertList.FindAll();
        private readonly cylatroLieferstatusList _lieferstatus = cylatroLieferstatusList.FindAll();
        private readonly cylatroMasseinheitList _maßeinheiten = cylatroMasseinheitList.FindAll();
        private readonly cylatroMediendateispracheList _medienDateiSprachen = cylatroMediendateispracheList.FindAll();
        private readonly cylatroMediendateiList _medienDateien = cylatroMediendateiList.FindAll();
        /// <summary>
        /// Tax rates per zone. SaveProductData picks the tax class whose zone is _kSteuerzone and
        /// whose rate equals the product's Vat.
        /// </summary>
        private readonly cylatroSteuersatzList      _steuersätze        = cylatroSteuersatzList.FindAll();
        private readonly cylatroEinheitspracheList _verkaufseinheitsprachen = cylatroEinheitspracheList.FindAll();
        /// <summary>
        /// Set at the start of every Save call, from the shop's shipping country or else the
        /// company's country.
        /// </summary>
        private int _kSteuerzone;
        private ManufacturerSaver _manufacturerSaver;
        /// <summary>
        /// The currency flagged as standard. GetPriceForWawiCurrency compares its mapping code with
        /// that of _shopWährung to decide whether to convert a price.
        /// </summary>
        private readonly cylatroWaehrung _wawiWährung = cylatroWaehrungList.FindByStandard(true).FirstOrEmpty();
        /// <summary>
        /// Taken from the shop's connector currency at the start of every Save call.
        /// </summary>
        private cylatroWaehrung _shopWährung;
        /// <summary>
        /// ISO code of the shop language flagged as standard. Save sets it, and it is used when
        /// variations are read back and when SaveI18ns picks a fallback text.
        /// </summary>
        private string _defaultLanguageISO;
        /// <summary>
        /// Passed to Product.Load when GetParent builds a parent from an existing item.
        /// </summary>
        private IDatabaseConnection _connection;
        /// <summary>
        /// Filled on the first call to SaveInDefaultCategory and reused for the rest of the saver's
        /// lifetime.
        /// </summary>
        private cylatroKategorie _defaultKategorie;

        /// <summary>
        /// Resolved in the constructor. Save uses it to create the tax determination that GetParent
        /// needs for parent tax rates.
        /// </summary>
        private readonly ISteuerermittlungService _steuerermittlungService;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ProductSaver"/> Klasse.
        /// </summary>
        public ProductSaver()
        {
            // Wraps the connection returned by the current DbConnectionManager. GetParent is the
            // only code that uses it.
            _connection = new DatabaseConnection(DbConnectionManager.Current.GetDbConnection(), true);
            _steuerermittlungService = this.GetDependencyResolver().GetInstance<ISteuerermittlungService>();
        }

        /// <summary>
        /// Sets the <see cref="ManufacturerSaver" />.
        /// </summary>
        /// <param name="manufacturerSaver">The manufacturer saver.</param>
        public void SetManufacturerSaver(ManufacturerSaver manufacturerSaver)
        {
            // Save calls _manufacturerSaver.Save for every product without checking it, so this
            // must be called before Save.
            _manufacturerSaver = manufacturerSaver;
        }

        /// <summary>
        /// Speichert eine Artikelliste.
        /// </summary>
        /// <param name="products">Die zu speichernde Artikelliste.</param>
        /// <param name="exceptions">Die aufgetretenen Exceptions.</param>
        internal AckData Save(List<Product> products, out List<Exception> exceptions)
        {
            // Products are handled strictly in list order. A child can find its parent only if the
            // parent was handled earlier in this run or already exists as a parent item. A product
            // is skipped with a warning in any of these cases: it is a child without variations,
            // its parent cannot be found, it is a parent without variations, or its item is stored
            // as a child but the shop sends no parent. The exceptions list starts empty.
            var result = new AckData();
            exceptions = new List<Exception>();
            // The shop currency is read again on each call, so a reused saver picks up the current
            // shop's currency.
            _shopWährung = _shop.ConnectorWährung;

            // The tax zone comes from the shipping country in the first shop configuration. If
            // that gives no positive key, the company's country is used instead.
            _kSteuerzone = cylatroSteuerzonelandList.FindByISO(_shop.Konfiguration.FirstOrEmpty().cVersandlandISO).FirstOrEmpty().kSteuerzone;
            if (_kSteuerzone <= 0)
            {
                _kSteuerzone = cylatroSteuerzonelandList.FindByISO(_shop.Firma.cLandISO).FirstOrEmpty().kSteuerzone;
            }

            // Read once per call and stored in a field, because several helpers use it.
            _defaultLanguageISO = _shop.Sprachen.FirstOrEmpty(item => item.IstStandard).Sprache.cISO;

            // The tax determination is built for the standard country as both delivery and
            // shipping country, with regular taxation and no special treatment. It is used only to
            // look up the parent's tax rate in GetParent.
            var land = cylatroLand.StandardLand;
            var steuerParameter = new SteuerermittlungParameter
            {
                FirmaKey = new FirmaKey(_shop.kFirma),
                Steuerbezug = TaxReference.Regelsteuer,
                LieferadresseLandIso = land.cISO,
                VersandlandIso = land.cISO,
                LieferadresseBundeslandKuerzel = string.Empty,
                RechnungsadresseLandIso = string.Empty,
                RechnungsadresseBundeslandKuerzel = string.Empty,
                Steuersonderbehandlung = Steuersonderbehandlung.Keine
            };
            var steuerermittlung = _steuerermittlungService.CreateSteuerermittlung(steuerParameter);

            // Resolved once per call and passed to SaveUeberverkaufe for each saved item.
            var ueberverkaeufeService = this.GetDependencyResolver().GetInstance<IUeberverkaeufeService>();

            // Passed by ref to every product's length check. A failing check fills it with the
            // message used in the warning.
            string lengthError = null;

            foreach (var product in products)
            {
                // The manufacturer is saved before any check, so it is written even for products
                // that are skipped below. The result lets SaveProductData set kHersteller when the
                // product carries no manufacturer host key.
                var savedManufacturer = _manufacturerSaver.Save(new List<Manufacturer> { product.Manufacturer });
                // A length violation only logs a warning; the product is still imported.
                if (!product.StringLengthsAreValid(ref lengthError))
                {
                    Warn(string.Format("Artikel {0} - {1}", product.Sku, lengthError));
                }

                // A product with a master endpoint id is a child. Without variations it cannot get
                // a combination, so it is skipped.
                if (!string.IsNullOrEmpty(product.MasterProductId.EndpointId) && !product.Variations.Any())
                {
                    Warn(string.Format("Das Varkombi-Kind '{0}' hat keine Variationen. Import kann nicht durchgeführt werden.", product.Sku));
                    continue;
                }

                // Times each product separately; the elapsed time is logged after the product is
                // saved.
                _stopwatch.Reset();
                _stopwatch.Start();

                // The number is trimmed before TryGetArtikel searches by it, so " A1 " matches an
                // existing "A1".
                if (product.Sku != null)
                {
                    product.Sku = product.Sku.Trim();
                }

                Product parent = null;

                if (!string.IsNullOrEmpty(product.MasterProductId.EndpointId))
                {
                    // Null means the parent is neither in the cache list nor an existing parent
                    // item.
                    parent = GetParent(product.MasterProductId, steuerermittlung);
                    if (parent == null)
                    {
                        Warn(string.Format("Varkombi-Kind ohne Vater: '{0}' kann nicht importiert werden.", product.Sku));
                        continue;
                    }
                }

                if(product.IsMasterProduct && !product.Variations.Any())
                {
                    Warn(string.Format("Varkombi-Vater ohne Variationen: '{0}' kann nicht importiert werden!", product.Sku));
                    continue;
                }

                // SaveProductData returns the found or new item with the product's fields copied
                // onto it but not yet saved. A key ≤ 0 therefore marks an item that is new in this
                // run.
                var artikel = SaveProductData(product, savedManufacturer, out bool doppelteArtikelnummer);
                var neuerArtikel = artikel.kArtikel <= 0;

                // An existing item stored as a child, while the shop sends it without a master,
                // would lose its parent link if saved, so it is skipped.
                if(!neuerArtikel && artikel.IstKindArtikel && parent == null)
                {
                    Warn(string.Format("Varkombi-Kind ohne Vater: '{0}' ist in der CYLATRO-Wawi als Varkombi-Kind angelegt, im Shop jedoch ein normaler Artikel.", product.Sku));
                    continue;
                }

                // A number that belongs to a different item blocks all writes to the item unless
                // merging is configured. Without merging, the item found by that number is still
                // returned. Its key then goes into the ack and it gets categories, so the shop
                // product is linked to the existing item and its data is not overwritten.
                if (!doppelteArtikelnummer || _shop.Konfiguration.FirstOrEmpty().ArtikelMergen)
                {
                    // For example, if "1-X" and "2-X" are already known for shop type X, the item
                    // gets "3-X".
                    if (string.IsNullOrEmpty(artikel.cArtNr))
                    {
                        artikel.cArtNr = CreateArtikelnummer(_shop);
                        Warn(string.Format("Artikel mit der Shop-ID '{0}' hat keine Artikelnummer, es wird automatisch die Nummer '{1}' vergeben.", product.Id.EndpointId, artikel.cArtNr));
                    }

                    if (product.PartsListId != null && !string.IsNullOrEmpty(product.PartsListId.EndpointId))
                    {
                        // The new parts-list key is drawn from spGetAndUpdatePK for tStueckliste
                        // before the item is saved, so the item is saved with it. The shop's
                        // parts-list endpoint id is then recorded in the temporary link table.
                        artikel.kStueckliste = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", "tStueckliste"));
                        SaveStücklisteTemp(artikel.kStueckliste, product.PartsListId.EndpointId);
                    }

                    artikel.SetDefinitionNull();
                    // This first save assigns kArtikel to a new item. Every helper below uses
                    // artikel.kArtikel, so this save must come before them.
                    artikel.Save();

                    if (!string.IsNullOrEmpty(product.Epid))
                    {
                        // One row with the product's Epid is written for each site returned by the
                        // sites list.
                        foreach (var site in cylatroEbay_xx_sitesList.FindAll())
                        {
                            var artikelepid = new jallaZaepid();
                            artikelepid.kArtikel = artikel.kArtikel;
                            artikelepid.kSiteId = site.SiteID;
                            artikelepid.cEpid = product.Epid;
                            artikelepid.Save();
                        }
                    }

                    // Sets the overselling flag for this shop to the product's
                    // PermitNegativeStock.
                    SaveUeberverkaufe(new ArtikelKey(artikel.kArtikel), ueberverkaeufeService, product.PermitNegativeStock);

                    if (product.PartsLists.Any())
                    {
                        SaveStücklistenKinderTemp(artikel.kArtikel, product.PartsLists);
                    }

                    // Only active products and parents are linked to the shop; an inactive simple
                    // product gets no shop link.
                    if (product.IsActive || product.IsMasterProduct)
                    {
                        SaveArtikelShop(artikel);
                    }

                    if (product.FileDownloads.Any())
                    {
                        SaveFileDownloads(product.FileDownloads, artikel);
                    }

                    if (product.Invisibilities.Any())
                    {
                        SaveInvisibilities(product.Invisibilities, artikel);
                    }

                    if (product.MediaFiles.Any())
                    {
                        SaveMediaFiles(product.MediaFiles, artikel);
                    }

                    // Runs only when the product carries more than one price. Prices without a
                    // customer group are filtered out, because the first of them already became
                    // fVKNetto in SaveProductData.
                    if (product.Prices.Count > 1)
                    {
                        // neuerArtikel is passed as the global flag. New items get global prices
                        // (kShop 0); existing items get prices tied to this shop.
                        SavePrices(product.Prices.Where(item => item.CustomerGroupId != null), artikel, neuerArtikel);
                    }

                    if (product.Attributes.Any())
                    {
                        // Attribute consistency is checked in the shop's standard language. If the
                        // shop has none, the language flagged as standard among the used languages
                        // is taken.
                        var standardShopsprache = _shop.Sprachen.FirstOrDefault(item => item.IstStandard);
                        var language = standardShopsprache == null ? cylatroSpracheusedList.FindByStandard(true).FirstOrEmpty().cISO : standardShopsprache.Sprache.cISO;
                        product.RemoveInconsistentAttributes(language);
                        SaveAttributes(product.Attributes, artikel);
                    }

                    if (product.SpecialPrices.Any())
                    {
                        SaveSpecialPrices(product.SpecialPrices, artikel, neuerArtikel);
                    }
                    else
                    {
                        // An item without special prices still gets one inactive special-price
                        // header, unless it already has one.
                        SaveEmptySpecialPrice(artikel);
                    }

                    if (product.Specifics.Any())
                    {
                        SaveSpecifics(product.Specifics, artikel);
                    }

                    // Only non-children get their own variation properties. Children are instead
                    // tied to a combination of the parent's values further down.
                    if (product.Variations.Any() && string.IsNullOrEmpty(product.MasterProductId.EndpointId))
                    {
                        SaveVariations(product.Variations, artikel, neuerArtikel, product.Vat);
                    }

                    if (!string.IsNullOrEmpty(product.MasterProductId.EndpointId))
                    {
                        if (parent != null)
                        {
                            // A child keeps its own texts if any of them has a name. Otherwise it
                            // inherits the parent's texts, and a warning is logged.
                            if (product.I18ns.Any(item => !string.IsNullOrEmpty(item.Name)))
                            {
                                SaveI18ns(product.I18ns, artikel, neuerArtikel);
                            }
                            else if (parent.I18ns.Any())
                            {
                                Warn(string.Format("Varkombi-Kind '{0}' hat keine Beschreibung. Es wird die Beschreibung des Vaterartikels übernommen.", artikel.cArtNr));
                                SaveI18ns(parent.I18ns, artikel, neuerArtikel);
                            }
                            else
                            {
                                Warn(string.Format("Artikel '{0}' hat keine Beschreibung.", artikel.cArtNr));
                            }

                            if (!_alleVarkombiVäter.Contains(parent))
                            {
                                _alleVarkombiVäter.Add(parent);
                            }

                            // Needs the parent's variation names and host keys, which GetParent or
                            // the parent's own import filled in. The item is saved a second time
                            // to store the combination key and the parent key.
                            artikel.kEigenschaftKombi = SaveVarCombination(parent.Variations, product.Variations, artikel.kEigenschaftKombi);
                            artikel.kVaterArtikel = parent.Id.HostId;
                            artikel.Save();
                        }
                    }
                    else if (product.I18ns.Any())
                    {
                        SaveI18ns(product.I18ns, artikel, neuerArtikel);
                    }
                    else
                    {
                        Warn(string.Format("Artikel '{0}' hat keine Beschreibung.", artikel.cArtNr));
                    }
                }

                // Categories are written only when the item has a key. A child takes its parent's
                // categories. If no category with a host key > 0 is present, the shop's default
                // category is used.
                if (artikel.kArtikel > 0)
                {
                    if (artikel.IstKindArtikel)
                    {
                        if (parent.Categories.Any(c => c.CategoryId.HostId > 0))
                        {
                            SaveCategories(parent.Categories, artikel);
                        }
                        else
                        {
                            SaveInDefaultCategory(artikel);
                        }
                    }
                    else
                    {
                        if (product.Categories.Any(c => c.CategoryId.HostId > 0))
                        {
                            SaveCategories(product.Categories, artikel);
                        }
                        else
                        {
                            SaveInDefaultCategory(artikel);
                        }
                    }
                }

                // Parents from this run are added so that later children with this endpoint id can
                // be resolved by GetParent.
                if (artikel.IstVaterartikel)
                {
                    _alleVarkombiVäter.Add(product);
                }

                // A host id of 0 means the shop product was not yet mapped. The new key is written
                // back onto the product and recorded in the ack together with the endpoint id.
                if (product.Id.HostId == 0)
                {
                    cyteVo.cyteVo.NotifyReceiver(artikel, DispatchType.Insert);
                    product.Id.HostId = artikel.kArtikel;
                    result.Add(product.EntityType, artikel.kArtikel, product.Id.EndpointId);

                    if (!doppelteArtikelnummer || _shop.Konfiguration.FirstOrEmpty().ArtikelMergen)
                    {
                        // For a parent or simple item with variations, the variation ids just
                        // saved are read back into a temporary Product, and their checksums are
                        // returned in the ack.
                        if (product.Variations.Any() && string.IsNullOrEmpty(product.MasterProductId.EndpointId))
                        {
                            var tempProduct = new Product();
                            tempProduct.Id = new Identity(artikel.kArtikel, product.Id.EndpointId);
                            artikel.ResetVariationseigenschaften();
                            tempProduct.FillVariationsForPull(artikel, _shop, _defaultLanguageISO);
                            tempProduct.LoadChecksums();
                            result.Checksums.AddRange(new List<IChecksum>(tempProduct.Checksums));
                        }

                        // Initial stock is booked as a goods receipt only for items that are new,
                        // not a parts list, not a parent, that consider stock, and whose stock
                        // level is above 0.
                        if (neuerArtikel && !artikel.IstStückliste && !artikel.IstVaterartikel && product.ConsiderStock && product.StockLevel != null && product.StockLevel.StockLevel > 0.00M)
                        {
                            BucheWareneingang(artikel, product);
                            var wareneingang = cylatroWarenlagereingangList.FindByArtikel(artikel).FirstOrDefault();
                            if (wareneingang != null)
                            {
                                cyteVo.cyteVo.NotifyReceiver(wareneingang, DispatchType.Insert);
                            }
                        }
                    }
                }
                else
                {
                    // An already mapped product is reported as an edit, even when its writes were
                    // skipped for a duplicate number.
                    cyteVo.cyteVo.NotifyReceiver(artikel, DispatchType.Edit);
                }

                OnEntitySaved(null, null);

                // Keeping the number cache current lets CreateArtikelnummer avoid numbers given to
                // earlier products in this run.
                if (!_artikelKeys.Contains(artikel.kArtikel))
                {
                    _artikelKeys.Add(artikel.kArtikel);
                    _artikelNummern.Add(artikel.cArtNr);
                }

                _stopwatch.Stop();

                Debug(string.Format("Product '{0}' imported ({1} milliseconds)", artikel.cArtNr, _stopwatch.Elapsed.TotalMilliseconds));

                if (neuerArtikel)
                {
                    // Reported only for items that had no key before this run.
                    AmazonMappingServiceDelegate.ArtikelInsertion(artikel.kArtikel, artikel.cArtNr, artikel.IstVaterartikel, artikel.IstAktiv);
                }
            }

            return result;
        }

        private void SaveUeberverkaufe(ArtikelKey artikelKey, IUeberverkaeufeService ueberverkaeufeService, bool hatUeberverkauf)
        {
            // Reads the overselling entries of all platforms for the item. The entry whose shop
            // key matches _shop.kShop gets the flag, and then the whole list is written back.
            var ustPlattformUeberverkaeufe = ueberverkaeufeService.GetArtikelPlattformUeberverkaeufeList(artikelKey);
            ustPlattformUeberverkaeufe.FirstOrDefault(u => u.ShopKey.kShop == _shop.kShop).UeberverkaufMoeglich = hatUeberverkauf;
            ueberverkaeufeService.SavePlattformUeberverkaeufeAmeise(artikelKey, ustPlattformUeberverkaeufe);
        }

        /// <summary>
        /// Speichert den Artikel im Defaultkategorie-Ordner
        /// </summary>
        /// <param name="artikel">Der zu speichernde Artikel.</param>
        private void SaveInDefaultCategory(jallaZa artikel)
        {
            // Resolved on first use and then kept in _defaultKategorie for all further items.
            if (_defaultKategorie == null)
            {
                _defaultKategorie = GetDefaultCategory();
            }

            // The link is written only when the item is not yet in the default category, so
            // repeated imports add no duplicate rows.
            if (artikel.KategorieArtikel.FirstOrDefault(item => item.kKategorie == _defaultKategorie.kKategorie) == null)
            {
                var kategorieArtikel = new cylatroKategorieartikel();
                kategorieArtikel.kKategorie = _defaultKategorie.kKategorie;
                kategorieArtikel.kArtikel = artikel.kArtikel;
                kategorieArtikel.Save();
            }
        }

        /// <summary>
        /// Sucht die Defaultkategorie des Shops oder legt sie bei Bedarf an.
        /// </summary>
        private cylatroKategorie GetDefaultCategory()
        {
            // A dummy category stored in the first shop configuration is reused when its key is >
            // 0. Otherwise a new active category with sort 0 is created below the shop's category.
            var shopConfiguration = _shop.Konfiguration.FirstOrEmpty();
            var kategorie = shopConfiguration.Dummykategorie;
            if (kategorie.kKategorie > 0)
            {
                return kategorie;
            }

            kategorie = new cylatroKategorie
            {
                kOberKategorie = _shop.kKategorie,
                istAktiv = true,
                nSort = 0
            };
            kategorie.Save();

            // The name is written only in the standard language, as the resource text followed by
            // the shop name in brackets.
            var kategorieSprachen = new cylatroKategoriesprache
            {
                kKategorie = kategorie.kKategorie,
                kSprache = cylatroSpracheusedList.Standard.kSprache,
                kPlattform = 1,
                kShop = 0,
                cName = prireTecResources.Connector_Product_Default_Category_Name + " (" + _shop.cName + ")"
            };
            kategorieSprachen.Save();

            // Storing the key in the configuration lets later runs find the category instead of
            // creating a new one.
            shopConfiguration.kDummyKategorie = kategorie.kKategorie;
            shopConfiguration.Save();

            return kategorie;
        }

        /// <summary>
        /// Setzt einen Artikel auf die unteren Hierarchieebenen von Stücklisten.
        /// </summary>
        /// <param name="kStückliste">Der Key der Stückliste des zu setzenden Artikels.</param>
        /// <param name="endpointID">Die Endpoint-ID des Vaterartikels.</param>
        private void SaveStücklisteTemp(int kStückliste, string endpointID)
        {
            // Only one temporary row is written per parts-list key, even when the same parts list
            // is imported again.
            if (!cylatroConnectorstuecklistetempList.FindByStueckliste(kStückliste).Any())
            {
                var tempStückliste = new cylatroConnectorstuecklistetemp();
                tempStückliste.kStueckliste = kStückliste;
                tempStückliste.cVaterID = endpointID;
                tempStückliste.Save();
            }

            // Afterwards the rows for this parent endpoint id are updated with the parts-list key
            // through UpdateByVaterID.
            cylatroConnectorstuecklistetempList.UpdateByVaterID(endpointID, kStückliste);
        }

        /// <summary>
        /// Setzt Kinder von Artikeln auf die niedrigste Hierarchieebene von Stücklisten.
        /// </summary>
        /// <param name="kArtikel">Der Key des zu ändernden Artikels.</param>
        /// <param name="partsLists">Die Stücklisten-Kinder.</param>
        private void SaveStücklistenKinderTemp(int kArtikel, IEnumerable<ProductPartsList> partsLists)
        {
            // Delegates entirely to ConnectorStücklistenSaver.
            ConnectorStücklistenSaver.SaveStücklistenKinderTemp(kArtikel, partsLists);
        }

        /// <summary>
        /// Speichert ProductFilesDownloads.
        /// </summary>
        /// <param name="fileDownloads">Die zu speichernden Downloads.</param>
        /// <param name="artikel">Der Artikel, für den die Downloads gespeichert werden sollen.</param>
        private void SaveFileDownloads(IEnumerable<ProductFileDownload> fileDownloads, jallaZa artikel)
        {
            foreach (var fileDownload in fileDownloads)
            {
                // Downloads are matched by path only. A known path reuses the existing row and
                // leaves its count, days, sort and date unchanged.
                var download = _downloads.FirstOrDefault(item => item.cPfad == fileDownload.Path);
                if (download == null)
                {
                    download = new cylatroDownload();
                    download.cPfad = fileDownload.Path;
                    download.nAnzahl = fileDownload.MaxDownloads;

                    // A negative sort is not copied, so the new row keeps its default sort.
                    if (fileDownload.Sort >= 0)
                    {
                        download.nSort = fileDownload.Sort;
                    }

                    download.nTage = fileDownload.MaxDays;
                    if (fileDownload.CreationDate.HasValue)
                    {
                        // An out-of-range creation date falls back to the current time; see
                        // GetDateTime.
                        download.dErstellt = GetDateTime(fileDownload.CreationDate);
                    }

                    download.Save();

                    // Each new download is linked to the current shop once, when it is created.
                    var downloadShop = new cylatroDownloadshop();
                    downloadShop.kDownload = download.kDownload;
                    downloadShop.kShop = _shop.kShop;
                    downloadShop.Save();

                    _downloads.Add(download);
                }

                // Texts are passed on for both new and reused downloads. SaveDownloadI18Ns adds
                // only languages that are missing.
                if (fileDownload.I18ns.Any())
                {
                    SaveDownloadI18Ns(fileDownload.I18ns, download);
                }

                // Each item–download pair is written once. The cached _artikelDownloads list
                // prevents a second row when the same download comes again.
                var artikelDownload = _artikelDownloads.FirstOrDefault(item => item.kArtikel == artikel.kArtikel && item.kDownload == download.kDownload);

                if (artikelDownload == null)
                {
                    artikelDownload = new jallaZadownload();
                    artikelDownload.kArtikel = artikel.kArtikel;
                    artikelDownload.kDownload = download.kDownload;
                    artikelDownload.Save();

                    _artikelDownloads.Add(artikelDownload);
                }
            }
        }

        /// <summary>
        /// Speichert ProductFilesDownloadI18N.
        /// </summary>
        /// <param name="i18Ns">Die lokalisierten Texte.</param>
        /// <param name="download">Das Objekt, mit dem die lokalisierten Texte verknüpft werden sollen.</param>
        private void SaveDownloadI18Ns(IEnumerable<ProductFileDownloadI18n> i18Ns, cylatroDownload download)
        {
            var result = i18Ns.ToList();

            foreach (var item in result)
            {
                // The language key is resolved with the full text list passed as context. Texts
                // whose language yields no key > 0 are ignored.
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(item.LanguageISO, result);

                if (kSprache > 0)
                {
                    var i18N = _downloadSprachen.FirstOrDefault(s => s.kSprache == kSprache && s.kDownload == download.kDownload);

                    // Only missing language rows are inserted. An existing text for the language
                    // keeps its name and description.
                    if (i18N == null)
                    {
                        i18N = new cylatroDownloadsprache();
                        i18N.kDownload = download.kDownload;
                        i18N.kSprache = kSprache;
                        i18N.cBeschreibung = item.Description;
                        i18N.cName = item.Name;
                        i18N.Save();

                        _downloadSprachen.Add(i18N);
                    }
                }
            }
        }

        /// <summary>
        /// Erstellt eine Artikelnummer, wenn bei Artikel der <see cref="Product.Sku"/> null ist.
        /// </summary>
        /// <param name="shop">Der aktuelle Shopverbindungsmanager.</param>
        /// <returns>Die erstellte Artikelnummer.</returns>
        private string CreateArtikelnummer(drameTor shop)
        {
            // Counts up from 1 until "count-shop type" is not among the known numbers. Numbers
            // created elsewhere after the saver was constructed are not in _artikelNummern.
            var count = 1;
            var result = string.Format("{0}-{1}", count, shop.ConnectorShoptypName);

            while (_artikelNummern.Any(item => item == result))
            {
                result = string.Format("{0}-{1}", ++count, shop.ConnectorShoptypName);
            }

            return result;
        }

        /// <summary>
        /// Bucht den Lagerbestand eines neuen Artikels als Wareneingang im Standardlager.
        /// </summary>
        /// <param name="artikel">Der gespeicherte Artikel.</param>
        /// <param name="product">Das <see cref="Product"/>-Objekt mit dem Lagerbestand.</param>
        private void BucheWareneingang(jallaZa artikel, Product product)
        {
            int? rueckgabe = 0;
            // A fresh receipt id is drawn for each booking.
            var wareneingangsId = cylatroWarenlagereingang.GetWareneingangsId();

            // Books the product's stock level on the storage place of the first active standard
            // warehouse, under the logged-in user and with the new receipt id. All other arguments
            // are fixed values or empty.
            StoredProcedures.spWarenlagerEingangSchreiben(
                null,
                artikel.kArtikel,
                cylatroWarenlagerList.FindAllAktivStandardLager().FirstOrEmpty().kWarenLagerPlatzOhneLagerVerwaltung,
                0,
                BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer,
                product.StockLevel.StockLevel,
                0.0M,
                null,
                null,
                DateTime.MinValue,
                DateTime.MinValue,
                null,
                0,
                0,
                wareneingangsId,
                10,
                0,
                0,
                0,
                ref rueckgabe,
                null);
        }

        /// <summary>
        /// Sucht nach dem Vater eines Kindartikels.
        /// </summary>
        /// <param name="identity">ProductIdentity des Artikels.</param>
        /// <param name="steuerermittlung">Die Steuerermittlung.</param>
        /// <returns><see cref="Product"/> des Vaterartikels.</returns>
        private Product GetParent(IIdentity identity, ISteuerermittlung steuerermittlung)
        {
            // The cache is searched first, by endpoint id. Parents imported earlier in this run
            // are therefore found even if the shop sends no host id.
            var result = _alleVarkombiVäter.FirstOrDefault(item => item.Id.EndpointId == identity.EndpointId);

            if (result == null)
            {
                // Falls back to loading the item with the identity's host id. Only an existing
                // item flagged as parent is turned into a Product; otherwise null is returned.
                var vater = new jallaZa(identity.HostId);

                if (vater.kArtikel > 0 && vater.IstVaterartikel)
                {
                    var eigenschaftList = ConnectorEigenschaftList.ConnectorFindComplete(new List<int> { vater.kArtikel });
                    var kategorieShopList = cylatroKategorieshopList.FindByShop(_shop);

                    result = new Product();
                    // The parent's tax rate comes from its tax class through the tax
                    // determination, and 0 is used when no rate is found.
                    result.Load(
                        vater, 
                        _shop, 
                        steuerermittlung.GetSteuersatzOnly(new SteuerklasseKey(vater.kSteuerklasse)) ?? 0, 
                        eigenschaftList, 
                        kategorieShopList, 
                        null, 
                        _connection);
                    // Fills the parent's variations with host keys and names in the shop's default
                    // language. SaveVarCombination needs them to map the child's values.
                    result.FillVariationsForPull(vater, _shop, _defaultLanguageISO);
                    // The host key is set to the item's key while the requested endpoint id is
                    // kept, so later lookups in _alleVarkombiVäter match.
                    result.Id = new Identity(vater.kArtikel, identity.EndpointId);
                    _alleVarkombiVäter.Add(result);
                }
            }

            return result;
        }

        /// <summary>
        /// Speichert Variationskombi.
        /// </summary>
        /// <param name="parentVariations">Variationen aus Vaterartikel.</param>
        /// <param name="childVariations">Variationen aus Kindartikel.</param>
        /// <param name="kEigenschaftKombi">Eigenschaftkombo des Artikels.</param>
        /// <returns>Eigenschaftkombo des Artikels.</returns>
        private int SaveVarCombination(IEnumerable<ProductVariation> parentVariations, IEnumerable<ProductVariation> childVariations, int kEigenschaftKombi)
        {
            var standardSpracheISO = cylatroSpracheusedList.Standard.cISO;
            // A new combination key is always drawn first. If the child's existing combination is
            // reused, this drawn key stays unused. For a child with no variations, All is true and
            // the drawn key is returned without any rows being written.
            var result = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", "tEigenschaftKombi"));
            var list = parentVariations.ToList();
            var childList = childVariations.ToList();

            foreach (var variation in childList)
            {
                // Fills the child's variations and values with the parent's host keys, matched by
                // standard-language names. The checks below compare only these host keys.
                variation.FillByNamesFromParent(list, standardSpracheISO);
            }

            // The existing key is kept only when every property and value is already linked to the
            // child's current combination.
            var bestehend = childList.All(variation => variation.Values.All(value => _kombinationen.Any(item => item.kEigenschaft == variation.Id.HostId && item.kEigenschaftKombi == kEigenschaftKombi && item.kEigenschaftWert == value.Id.HostId)));

            foreach (var variation in childList)
            {
                foreach (var value in variation.Values)
                {
                    // A value row is written only once per property and new key. The existing key
                    // is used instead when all properties and values are already linked to the
                    // child's current combination.
                    if (!_kombinationen.Any(item => item.kEigenschaft == variation.Id.HostId && item.kEigenschaftKombi == result))
                    {
                        if (!bestehend)
                        {
                            var eigenschaftKombiWert = new cylatroEigenschaftkombiwert();
                            eigenschaftKombiWert.kEigenschaft = variation.Id.HostId;
                            eigenschaftKombiWert.kEigenschaftWert = value.Id.HostId;
                            eigenschaftKombiWert.kEigenschaftKombi = result;
                            eigenschaftKombiWert.Save();
                            _kombinationen.Add(eigenschaftKombiWert);
                        }
                        else
                        {
                            // Example: a child already linked to combination 17 with Color=Red and
                            // Size=M sends the same values. Every check then finds existing rows,
                            // so 17 is returned and nothing is written. If Size changes to L, one
                            // row per property is written under the newly drawn key, and that key
                            // is returned.
                            result = kEigenschaftKombi;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Speichert die Variationen eines Artikels.
        /// </summary>
        /// <param name="variations">Die zu speichernden Variationen.</param>
        /// <param name="artikel">Der Artikel, für den die Variationen gespeichert werden sollen.</param>
        /// <param name="globalPreiseErzeugen"> Flag ob Variationsaufpreise global erzeugt werden. </param>
        /// <param name="steuersatz"> Der Steuersatz des Artikels. </param>
        private void SaveVariations(IEnumerable<ProductVariation> variations, jallaZa artikel, bool globalPreiseErzeugen, decimal steuersatz)
        {
            // Variation properties are matched to the item's existing properties by their name in
            // the standard language.
            var kStandardSprache = cylatroSpracheusedList.Standard.kSprache;
            var standardSpracheISO = cylatroSpracheusedList.Standard.cISO;

            var variationenList = variations.ToList();

            // When any two variations share a sort value, all of them are renumbered from 0 in
            // sort order. For example, 1, 1, 3 becomes 0, 1, 2, and tied items keep their list
            // order.
            if (variationenList.GroupBy(item => item.Sort).Any(group => group.Count() > 1))
            {
                var sortNumber = 0;

                foreach (var item in variationenList.OrderBy(item => item.Sort))
                {
                    item.Sort = sortNumber++;
                }
            }

            foreach (var variation in variationenList)
            {
                // Variations without any texts are skipped completely.
                if (variation.I18ns.Any())
                {
                    var variationName = variation.I18ns.Where(item => item.LanguageISO == standardSpracheISO).FirstOrEmpty().Name;

                    var eigenschaft = artikel.Variationseigenschaften.FirstOrDefault(item => item.Sprachen.FirstOrEmpty(sprache => sprache.kSprache == kStandardSprache).cName == variationName);
                    if (eigenschaft == null)
                    {
                        // A property not found by name is created for this item as selectable and
                        // active.
                        eigenschaft = new cylatroEigenschaft();
                        eigenschaft.kArtikel = artikel.kArtikel;
                        eigenschaft.IstWaehlbar = true;
                        eigenschaft.IstAktiv = true;
                    }

                    // Sort and type are overwritten on every import, for new and existing
                    // properties alike.
                    eigenschaft.nSort = variation.Sort;
                    eigenschaft.cTyp = ConnectorSpecialValueGetter.Instance.GetVariationTypeFromEntpoint(variation.Type);
                    eigenschaft.Save();

                    SaveVariationI18Ns(variation.I18ns, eigenschaft);
                    if (variation.Values.Any())
                    {
                        // The item's tax rate is passed on so that the gross surcharge of each
                        // value can be computed.
                        SaveVariationValues(variation.Values, eigenschaft, globalPreiseErzeugen, steuersatz);
                    }
                }
            }
        }

        /// <summary>
        /// Speichert Artikelshop.
        /// </summary>
        /// <param name="artikel">Der Artikel, der dem Shop zugeordnet werden soll.</param>
        private void SaveArtikelShop(jallaZa artikel)
        {
            // The shop link is created once, with Upload false and cDelInet "N". An existing link
            // is left as it is.
            var artikelShop = _artikelshops.FirstOrDefault(item => item.kShop == _shop.kShop && item.kArtikel == artikel.kArtikel);

            if (artikelShop == null)
            {
                artikelShop = new jallaZashop();
                artikelShop.kArtikel = artikel.kArtikel;
                artikelShop.kShop = _shop.kShop;
                artikelShop.Upload = false;
                artikelShop.cDelInet = "N";
                artikelShop.Save();
                _artikelshops.Add(artikelShop);
            }
        }

        /// <summary>
        /// Speichert Variationswerte.
        /// </summary>
        /// <param name="values">Die zu speichernden Variationswerte.</param>
        /// <param name="eigenschaft">Das Eigenschaft-Objekt mit welchem die Variationswerte verknüft werden.</param>
        /// <param name="globalPreiseErzeugen">Flag ob Aufpreise ebenso global erstellt werden sollen.</param>
        /// <param name="steuersatz"> Der Steuersatz des Artikels. </param>
        private void SaveVariationValues(List<ProductVariationValue> values, cylatroEigenschaft eigenschaft, bool globalPreiseErzeugen, decimal steuersatz)
        {
            // Works in three passes. First, a value row is created for each qualifying value and
            // filtered by SQL against names that already exist on the property. Second, the
            // surviving or matching rows are mapped back onto the values, and their surcharges and
            // visibilities are saved. Third, the texts of all mapped values are written.
            var kStandardSprache = cylatroSpracheusedList.Standard.kSprache;
            var standardSpracheISO = cylatroSpracheusedList.Standard.cISO;
            var dctValues = new Dictionary<string, int>();
            var insertRecords = new List<XElement>();

            // Same renumbering as in SaveVariations: duplicate sort values lead to a renumbering
            // from 0 in sort order.
            if(values.GroupBy(item => item.Sort).Any(group => group.Count() > 1))
            {
                var sortNumber = 0;

                foreach(var item in values.OrderBy(item => item.Sort))
                {
                    item.Sort = sortNumber++;
                }
            }

            // Only values that have an endpoint id and a non-empty name in the standard language
            // take part. Others are ignored by every step below.
            foreach (var value in values.Where(item => item.Id.EndpointId != null && item.I18ns.Any(i18n => i18n.LanguageISO == standardSpracheISO && !string.IsNullOrEmpty(i18n.Name))))
            {
                // An endpoint id that appears twice in the list produces only one row.
                if (!dctValues.ContainsKey(value.Id.EndpointId))
                {
                    var eigenschaftwert = new cylatroEigenschaftwert();
                    eigenschaftwert.kEigenschaft = eigenschaft.kEigenschaft;
                    // The row is saved empty so that it gets a key. The temp-table statement below
                    // then fills it in or deletes it again.
                    eigenschaftwert.Save();
                    dctValues.Add(value.Id.EndpointId, eigenschaftwert.kEigenschaftWert);

                    // to XML
                    insertRecords.Add(new XElement("ConnectorEigenschaftWert",
                                        new XElement("kEigenschaftWert", eigenschaftwert.kEigenschaftWert),
                                        new XElement("kEigenschaft", eigenschaft.kEigenschaft),
                                        new XElement("fAufpreis", ((decimal)value.ExtraCharges.FirstOrEmpty(item => item.CustomerGroupId == null || string.IsNullOrEmpty(item.CustomerGroupId.EndpointId)).ExtraChargeNet * (1 + 0.01M * steuersatz))),
                                        new XElement("fAufpreisNetto", value.ExtraCharges.FirstOrEmpty(item => item.CustomerGroupId == null || string.IsNullOrEmpty(item.CustomerGroupId.EndpointId)).ExtraChargeNet),
                                        new XElement("fGewichtDiff", value.ExtraWeight),
                                        new XElement("cArtNr", value.Sku ?? ""),
                                        new XElement("nSort", value.Sort),
                                        new XElement("fLagerbestand", value.StockLevel),
                                        new XElement("cBarcode", value.Ean),
                                        new XElement("cAktiv", "Y"),
                                        new XElement("cInet", "Y"),
                                        new XElement("StandardName", value.I18ns.FirstOrEmpty(item => item.LanguageISO == standardSpracheISO).Name)
                                      )
                    );
                }
            }

            // Die Ameise-Benutzer dürfen keine Z-Tabellen für gemeinsam von Wawi/ Ameise benutzte Tabellen anlegen.
            // Deswegen wird hier eine temporäre Tabelle genutzt.
            #region temporäre Tabelle für Attribute

            var attrNodes = string.Join(Environment.NewLine, insertRecords.Select(e => e.ToString()));

            // The statement recreates the temp table on every call, because the session can still
            // hold the table from an earlier product. Only values whose standard-language name
            // does not already exist on the same property are inserted; the rows just created for
            // the others are deleted again. The UPDATE then writes the full data onto the rows that
            // were just created.
            var tempTableCmd = new SqlCommand
            (
                $@"
IF(OBJECT_ID('tempdb..#ConnectorEigenschaftWert') IS NOT NULL)
BEGIN
	DROP TABLE #ConnectorEigenschaftWert;
END;
CREATE TABLE #ConnectorEigenschaftWert( kEigenschaftWert INT, kEigenschaft INT, fAufpreis DECIMAL(28,15), fAufpreisNetto DECIMAL(28,15), 
                                        fGewichtDiff DECIMAL(28,15), cArtNr NVARCHAR(100), nSort INT,
                                        fLagerbestand DECIMAL(28,15), cBarcode NVARCHAR(255), cAktiv CHAR(1), cInet CHAR(1));

INSERT INTO #ConnectorEigenschaftWert(kEigenschaftWert, kEigenschaft, fAufpreis, fAufpreisNetto, fGewichtDiff, cArtNr, nSort, fLagerbestand, cBarcode, cAktiv, cInet)
SELECT  ConnectorEigenschaftWert.ID.value('kEigenschaftWert[1]', 'INT'),
        ConnectorEigenschaftWert.ID.value('kEigenschaft[1]', 'INT'),
        ConnectorEigenschaftWert.ID.value('fAufpreis[1]', 'DECIMAL(28,15)'),
        ConnectorEigenschaftWert.ID.value('fAufpreisNetto[1]', 'DECIMAL(28,15)'),
        ConnectorEigenschaftWert.ID.value('fGewichtDiff[1]', 'DECIMAL(28,15)'),
        ConnectorEigenschaftWert.ID.value('cArtNr[1]', 'NVARCHAR(100)'),
        ConnectorEigenschaftWert.ID.value('nSort[1]', 'INT'),
        ConnectorEigenschaftWert.ID.value('fLagerbestand[1]', 'DECIMAL(28,15)'),
        ConnectorEigenschaftWert.ID.value('cBarcode[1]', 'NVARCHAR(255)'),
        ConnectorEigenschaftWert.ID.value('cAktiv[1]', 'CHAR(1)'),
        ConnectorEigenschaftWert.ID.value('cInet[1]', 'CHAR(1)')
FROM @xConnectorEigenschaftWert.nodes('ConnectorEigenschaftWert') AS ConnectorEigenschaftWert(ID)
LEFT JOIN dbo.teigenschaftwert ON ConnectorEigenschaftWert.ID.value('kEigenschaft[1]', 'INT') = dbo.teigenschaftwert.kEigenschaft
LEFT JOIN 
(
    SELECT dbo.teigenschaftwert.kEigenschaft, dbo.tEigenschaftWertSprache.cName, dbo.tEigenschaftWertSprache.kSprache
    FROM dbo.tEigenschaftWertSprache
    JOIN dbo.teigenschaftwert ON dbo.tEigenschaftWertSprache.kEigenschaftWert = dbo.teigenschaftwert.kEigenschaftWert
) AS EigenschaftSprachen ON dbo.teigenschaftwert.kEigenschaft = EigenschaftSprachen.kEigenschaft
                        AND ConnectorEigenschaftWert.ID.value('StandardName[1]', 'NVARCHAR(255)') = EigenschaftSprachen.cName
                        AND EigenschaftSprachen.kSprache = (SELECT TOP (1) dbo.tSpracheUsed.kSprache FROM dbo.tSpracheUsed WHERE dbo.tSpracheUsed.nStandard = 1)
WHERE EigenschaftSprachen.kEigenschaft IS NULL;

DELETE FROM dbo.teigenschaftwert
WHERE dbo.teigenschaftwert.kEigenschaftWert IN (SELECT NeuerWert.ID.value('kEigenschaftWert[1]', 'INT') FROM @xConnectorEigenschaftWert.nodes('ConnectorEigenschaftWert') AS NeuerWert(ID))
  AND dbo.teigenschaftwert.kEigenschaftWert NOT IN (SELECT #ConnectorEigenschaftWert.kEigenschaftWert FROM #ConnectorEigenschaftWert);

UPDATE teigenschaftwert
    SET teigenschaftwert.kEigenschaft = #ConnectorEigenschaftWert.kEigenschaft,
        teigenschaftwert.fAufpreis = #ConnectorEigenschaftWert.fAufpreis,
        teigenschaftwert.fAufpreisNetto = #ConnectorEigenschaftWert.fAufpreisNetto,
        teigenschaftwert.fGewichtDiff = #ConnectorEigenschaftWert.fGewichtDiff,
        teigenschaftwert.cArtNr = #ConnectorEigenschaftWert.cArtNr,
        teigenschaftwert.nSort = #ConnectorEigenschaftWert.nSort,
        teigenschaftwert.fLagerbestand = #ConnectorEigenschaftWert.fLagerbestand,
        teigenschaftwert.cBarcode = #ConnectorEigenschaftWert.cBarcode,
        teigenschaftwert.cAktiv = #ConnectorEigenschaftWert.cAktiv,
        teigenschaftwert.cInet = #ConnectorEigenschaftWert.cInet
FROM dbo.teigenschaftwert
JOIN #ConnectorEigenschaftWert ON teigenschaftwert.kEigenschaftWert = #ConnectorEigenschaftWert.kEigenschaftWert;"
            );

            // Parameter
            var parameter = new SqlParameter("@xConnectorEigenschaftWert", SqlDbType.Xml)
            {
                Direction = ParameterDirection.Input,
                Value = attrNodes
            };
            // The XML is passed as a typed parameter instead of being pasted into the SQL text.
            tempTableCmd.Parameters.Add(parameter);

            // Execute 
            DB.executeNonQuery(tempTableCmd);

            #endregion

            // Reloaded after the SQL ran, so this list holds the updated rows and no longer holds
            // the deleted ones.
            var eigenschaftWerte = cylatroEigenschaftwertList.FindByEigenschaft(eigenschaft);
            foreach (var value in values.Where(item => item.Id.EndpointId != null))
            {
                if (dctValues.ContainsKey(value.Id.EndpointId))
                {
                    // First looks for the row created in this call. If that row was deleted as a
                    // duplicate, the existing row with the same standard-language name is taken
                    // instead.
                    var eigenschaftWert = eigenschaftWerte.FirstOrDefault(wert => wert.kEigenschaftWert == dctValues[value.Id.EndpointId]);
                    if (eigenschaftWert == null)
                    {
                        eigenschaftWert = eigenschaftWerte.FirstOrDefault(wert => wert.Sprachen.FirstOrEmpty(item => item.kSprache == kStandardSprache).cName == value.I18ns.FirstOrEmpty(item => item.LanguageISO == standardSpracheISO).Name);
                    }

                    if (eigenschaftWert != null)
                    {
                        // Writing both host keys back onto the value lets the checksum read-back
                        // and combination matching work with the stored rows.
                        value.Id.HostId = eigenschaftWert.kEigenschaftWert;
                        value.ProductVariationId.HostId = eigenschaftWert.kEigenschaft;

                        if (value.ExtraCharges.Any())
                        {
                            SaveVariationValueExtraCharges(value.ExtraCharges, eigenschaftWert, globalPreiseErzeugen);
                        }

                        if (value.Invisibilities.Any())
                        {
                            SaveVariationValueInvisibilities(value.Invisibilities, eigenschaftWert);
                        }
                    }
                }
            }

            #region temporäre Tabelle für eigenschaftwertsprache

            // Collects every named text of each value that received a host key, including texts in
            // other languages. Each text becomes a record with its resolved language key.
            var i18nNodes = string.Join(Environment.NewLine, values
                                .Where(value => value.Id.EndpointId != null && value.Id.HostId > 0 && value.I18ns.Any(i18n => i18n.LanguageISO == standardSpracheISO && !string.IsNullOrEmpty(i18n.Name)))
                                .SelectMany(value => value.I18ns.Where(i18n => !string.IsNullOrEmpty(i18n.Name)).Select(sp =>
                                    new XElement("ConnectorEigenschaftWertSprache",
                                        new XElement("kEigenschaftWert", value.Id.HostId),
                                        new XElement("kSprache", ConnectorSpecialValueGetter.Instance.GetLanguageKey(sp.LanguageISO, value.I18ns)),
                                        new XElement("cName", sp.Name)).ToString()
                                    )
                                )
                            );

            // Only language rows that do not yet exist are inserted. If one value sends two names
            // for the same language, MAX(cName) keeps one of them. Names that already exist are
            // never updated.
            var attrTempTableCmd = new SqlCommand
            (
                $@"
IF(OBJECT_ID('tempdb..#ConnectorEigenschaftWertSprache') IS NOT NULL)
BEGIN
	DROP TABLE #ConnectorEigenschaftWertSprache;
END;
CREATE TABLE #ConnectorEigenschaftWertSprache(kEigenschaftWert INT, kSprache INT, cName NVARCHAR(255));

INSERT INTO #ConnectorEigenschaftWertSprache(kEigenschaftWert, kSprache, cName)
SELECT  ConnectorEigenschaftWertSprache.ID.value('kEigenschaftWert[1]', 'INT'),
        ConnectorEigenschaftWertSprache.ID.value('kSprache[1]', 'INT'),
        ConnectorEigenschaftWertSprache.ID.value('cName[1]', 'NVARCHAR(255)')
FROM @xConnectorEigenschaftWertSprache.nodes('ConnectorEigenschaftWertSprache') AS ConnectorEigenschaftWertSprache(ID)
LEFT JOIN dbo.tEigenschaftWertSprache ON dbo.tEigenschaftWertSprache.kEigenschaftWert = ConnectorEigenschaftWertSprache.ID.value('kEigenschaftWert[1]', 'INT')
        AND dbo.tEigenschaftWertSprache.kSprache = ConnectorEigenschaftWertSprache.ID.value('kSprache[1]', 'INT')
WHERE dbo.tEigenschaftWertSprache.kEigenschaftWert IS NULL;

INSERT INTO dbo.tEigenschaftWertSprache(kEigenschaftWert, kSprache, cName)
SELECT #ConnectorEigenschaftWertSprache.kEigenschaftWert, #ConnectorEigenschaftWertSprache.kSprache, MAX(#ConnectorEigenschaftWertSprache.cName)
FROM #ConnectorEigenschaftWertSprache
GROUP BY #ConnectorEigenschaftWertSprache.kEigenschaftWert, #ConnectorEigenschaftWertSprache.kSprache;"
            );

            // Parameter
            var i18nParameter = new SqlParameter("@xConnectorEigenschaftWertSprache", SqlDbType.Xml)
            {
                Direction = ParameterDirection.Input,
                Value = i18nNodes
            };
            attrTempTableCmd.Parameters.Add(i18nParameter);

            // Execute 
            DB.executeNonQuery(attrTempTableCmd);

            #endregion
        }

        /// <summary>
        /// Speichert Artikelsichtbarkeit je Kundengruppe.
        /// </summary>
        /// <param name="invisibilities">Die zu speichernden Sichtbarkeiten.</param>
        /// <param name="eigenschaftwert">Das Eigenschaftwert-Objekt mit welchem die Sichtbarkeiten verknüft werden.</param>
        private void SaveVariationValueInvisibilities(IEnumerable<ProductVariationValueInvisibility> invisibilities, cylatroEigenschaftwert eigenschaftwert)
        {
            foreach(var invisibility in invisibilities)
            {
                // The customer group key is resolved from the endpoint id for this shop.
                var kKundengruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(invisibility.CustomerGroupId.EndpointId, _shop.kShop);
                var sichtbarkeit = eigenschaftwert.Sichtbarkeiten.FirstOrDefault(item => item.kKundenGruppe == kKundengruppe);
                // One visibility row per customer group is created. Existing rows are kept
                // unchanged.
                if (sichtbarkeit == null)
                {
                    sichtbarkeit = new cylatroEigenschaftwertsichtbarkeit();
                    sichtbarkeit.kKundenGruppe = kKundengruppe;
                    sichtbarkeit.kEigenschaftWert = eigenschaftwert.kEigenschaftWert;
                    sichtbarkeit.kShop = _shop.kShop;
                    sichtbarkeit.Save();
                    eigenschaftwert.Sichtbarkeiten.Add(sichtbarkeit);
                }
            }
        }

        /// <summary>
        /// Speichert Variationswertaufpreis je Kundengruppe.
        /// </summary>
        /// <param name="extraCharges">Die zu speichernden Aufpreise.</param>
        /// <param name="eigenschaftwert">Das Eigenschaftwert-Objekt mit welchem die Aufpreise verknüft werden.</param>
        /// <param name="globalPreiseErzeugen">Flag ob Aufpreise global erstellt werden.</param>
        private void SaveVariationValueExtraCharges(IEnumerable<ProductVariationValueExtraCharge> extraCharges, cylatroEigenschaftwert eigenschaftwert, bool globalPreiseErzeugen)
        {
            foreach(var extraCharge in extraCharges)
            {
                // Each surcharge is always saved for this shop. It is saved again globally with
                // kShop 0 when globalPreiseErzeugen is set, which Save does for new items.
                var kKundengruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(extraCharge.CustomerGroupId.EndpointId, _shop.kShop);

                SaveVariationsAufpreise(eigenschaftwert, kKundengruppe, _shop.kShop, extraCharge);

                if(globalPreiseErzeugen)
                {
                    SaveVariationsAufpreise(eigenschaftwert, kKundengruppe, 0, extraCharge);
                }
            }
        }

        /// <summary>
        /// Speichert Variationswertaufpreis je Kundengruppe und Shop/global.
        /// </summary>
        /// <param name="eigenschaftwert">Das Eigenschaftwert-Objekt mit welchem die Aufpreise verknüft werden.</param>
        /// <param name="kKundengruppe">Der Primärschlüssel der Kundengruppe.</param>
        /// <param name="kShop">Der Primärschlüssel des Shops, zu welchem der Aufpreis gehört. 0 wenn global.</param>
        /// <param name="extraCharge">Das zu speichernde Aufpreis-Objekt.</param>
        private void SaveVariationsAufpreise(cylatroEigenschaftwert eigenschaftwert, int kKundengruppe, int kShop, ProductVariationValueExtraCharge extraCharge)
        {
            // Surcharges are matched by customer group and shop. Only a missing one is created; an
            // existing surcharge keeps its stored net amount.
            var aufpreis = eigenschaftwert.Aufpreise.FirstOrDefault(item => item.kKundenGruppe == kKundengruppe && item.kShop == kShop);
            if(aufpreis == null)
            {
                aufpreis = new cylatroEigenschaftwertaufpreis();
                aufpreis.kKundenGruppe = kKundengruppe;
                aufpreis.kEigenschaftWert = eigenschaftwert.kEigenschaftWert;
                aufpreis.kShop = kShop;
                aufpreis.fAufpreisNetto = extraCharge.ExtraChargeNet;
                aufpreis.Save();
                eigenschaftwert.Aufpreise.Add(aufpreis);
            }
        }

        /// <summary>
        /// Speichert lokalisierte Texte der Variationen.
        /// </summary>
        /// <param name="i18Ns">Die zu speichernden lokalisierten Texte.</param>
        /// <param name="eigenschaft">Die zu speichernde Variation.</param>
        private void SaveVariationI18Ns(IEnumerable<ProductVariationI18n> i18Ns, cylatroEigenschaft eigenschaft)
        {
            var items = i18Ns.ToList();

            foreach (var item in items)
            {
                // Texts whose language resolves to no key > 0 are ignored.
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(item.LanguageISO, items);

                if (kSprache > 0)
                {
                    var i18n = eigenschaft.Sprachen.FirstOrDefault(s => s.kSprache == kSprache);

                    if (i18n == null)
                    {
                        i18n = new cylatroEigenschaftsprache();
                        i18n.kEigenschaft = eigenschaft.kEigenschaft;
                        i18n.kSprache = kSprache;
                    }

                    // The name is overwritten for existing and new language rows alike.
                    i18n.cName = item.Name;
                    i18n.Save();

                    // Only a text not yet in the list is added.
                    if (!eigenschaft.Sprachen.Contains(i18n))
                    {
                        eigenschaft.Sprachen.Add(i18n);
                    }
                }
            }
        }

        /// <summary>
        /// Speichert die Artikelstammdaten, wenn vorhanden Produktattribute beim Artikel.
        /// </summary>
        /// <param name="product">Das zu speichernde <see cref="Product"/>-Objekt.</param>
        /// <param name="savedManufacturer">Das gespeicherte <see cref="Manufacturer"/>-Objekt.</param>
        /// <param name="doppelteArtikelnummer"><c>true</c>, wenn die Artikelnummer bereits vorhanden ist, sonst <c>false</c>.</param>
        /// <returns>Der gespeicherte Artikel.</returns>
        private jallaZa SaveProductData(Product product, AckData savedManufacturer, out bool doppelteArtikelnummer)
        {
            // Looks the item up by number, then by host key. A key > 0 here means the item already
            // exists.
            var result = TryGetArtikel(product, out doppelteArtikelnummer);

            if (result.kArtikel > 0 && !string.Equals(product.Sku, result.cArtNr))
            {
                // A changed number of an existing item is reported to the mapping delegate before
                // the new number is set.
                AmazonMappingServiceDelegate.ArtikelnummerUpdate(result.kArtikel, product.Sku, result.IstVaterartikel, result.IstAktiv);
            }

            result.cArtNr = product.Sku;
            // The default price is converted into the standard currency before it is stored; see
            // GetDefaultPrice.
            result.fVKNetto = (double) GetDefaultPrice(product.Prices);

            // The purchase price is copied only when the item has none yet, so a purchase price
            // kept locally is not overwritten.
            if (result.fEKNetto <= 0.0)
            {
                result.fEKNetto = product.PurchasePrice;
            }

            // The recommended price arrives net and is stored gross. For example, 100 at a Vat of
            // 19 becomes 119.
            result.fUVP = (double)((decimal)product.RecommendedRetailPrice * (1 + 0.01M * product.Vat));
            result.cAnmerkung = product.Note;
            // If the connector does not honour the active flag, every imported item is set active.
            result.IstAktiv = !_shop.ConnectorFunktionen.FirstOrEmpty().BerücksichtigeArtikelAktivFlag || product.IsActive;
            result.nMindestbestellmaenge = product.MinimumOrderQuantity;
            result.nMidestbestand = product.MinimumQuantity;
            // The parent flag only ever switches on: an existing parent stays a parent. The
            // product's flag is updated to match, because Save reads it again later.
            result.IstVaterartikel = product.IsMasterProduct || result.IstVaterartikel;
            product.IsMasterProduct = result.IstVaterartikel;
            result.cBarcode = product.Ean;
            result.IstTopArtikel = product.IsTopProduct;
            result.fGewicht = product.ShippingWeight;
            result.IstNeu = product.isNewProduct;
            result.IstSeriennummernartikel = product.IsSerialNumber;
            result.IstTeilbar = product.IsDivisible;
            // Items with a parts-list endpoint id are never stock items, even when the product
            // considers stock.
            result.IstLagerartikel = product.ConsiderStock && (product.PartsListId == null || string.IsNullOrEmpty(product.PartsListId.EndpointId));
            result.IstUeberverkaufMoeglich = product.PermitNegativeStock;
            result.cSuchbegriffe = product.Keywords;
            result.cTaric = product.Taric;
            result.cHerkunftsland = product.OriginCountry;

            // Store connectors give unsorted items 1000000 and otherwise keep the existing sort.
            // Other connectors copy the product's sort when it is ≥ 0.
            if (_shop.IsStoreConnector)
            {
                if (result.nSort <= 0)
                {
                    result.nSort = 1000000;
                }
            }
            else if (product.Sort >= 0)
            {
                result.nSort = product.Sort;
            }

            result.fArtGewicht = product.ProductWeight;
            result.cHAN = product.ManufacturerNumber;
            result.cSerie = product.SerialNumber;
            result.cISBN = product.Isbn;
            result.cUNNummer = product.UnNumber;
            result.cGefahrnr = product.HazardIdNumber;
            result.cASIN = product.Asin;
            result.fAbnahmeintervall = product.PackagingQuantity;
            result.cUPC = product.Upc;
            result.IstMHDArtikel = product.IsBestBefore;
            result.IstChargenArtikel = product.IsBatch;
            result.fMassMenge = product.MeasurementQuantity;
            result.fGrundpreisMenge = product.BasePriceQuantity;
            result.fBreite = product.Width;
            result.fHoehe = product.Height;
            result.fLaenge = product.Length;
            // Creation and new-release dates fall back to the current time when invalid. Release
            // and inflow dates fall back to DateTime.MinValue.
            result.dErstelldatum = GetDateTime(product.CreationDate);
            result.dErscheinungsdatum = GetDateTime(product.AvailableFrom, true);
            result.dMod = DateTime.Now;
            result.dNeuImSortiment = GetDateTime(product.NewReleaseDate);
            result.dZulaufVerfuegbarAm = GetDateTime(product.NextAvailableInflowDate, true);
            result.nZulaufVerfuegbarMenge = product.NextAvailableInflowQuantity;
            result.IstRabattfähig = product.Discountable;
            // Stock per variation applies only to items with variations that are neither a child
            // nor a parent.
            result.IstLagervariation = product.ConsiderVariationStock && string.IsNullOrEmpty(product.MasterProductId.EndpointId) && !product.IsMasterProduct && product.Variations.Any();
            // Without a shipping class host key, the first shipping class in the list is used.
            result.kVersandklasse = product.ShippingClassId.HostId > 0 ? product.ShippingClassId.HostId : cylatroVersandklasseList.FindAll().FirstOrEmpty().kVersandklasse;

            // An existing parent key is kept; the product's master key is used only when none is
            // set.
            if (result.kVaterArtikel <= 0)
            {
                result.kVaterArtikel = product.MasterProductId.HostId;
            }

            result.kWarengruppe = product.ProductTypeId.HostId;

            // The product's manufacturer host key wins. Otherwise the first manufacturer identity
            // from the ack of the manufacturer saved in Save is used.
            if (product.ManufacturerId.HostId > 0)
            {
                result.kHersteller = product.ManufacturerId.HostId;
            }
            else if (savedManufacturer.Data.Any())
            {
                var manufacturerIdentities = savedManufacturer.Data[EntityType.Manufacturer];
                if (manufacturerIdentities.Any())
                {
                    result.kHersteller = manufacturerIdentities.FirstOrEmpty().HostId;
                }
            }

            // The sales unit is matched by name and the measurement unit by code or display code.
            // No match gives the key of FirstOrEmpty's result.
            result.kVerkaufsEinheit = _verkaufseinheitsprachen.FirstOrEmpty(item => item.cName == product.BasePriceUnitName).kEinheit;
            result.kMassEinheit = _maßeinheiten.FirstOrEmpty(item => item.cCode == product.MeasurementUnitCode || item.cDisplayCode == product.MeasurementUnitCode).kMassEinheit;

            // A Vat ≥ 0 selects the tax class with exactly that rate in _kSteuerzone. A negative
            // Vat takes the parent item's class. If this still gives no key > 0, the standard tax
            // class is used.
            if (product.Vat >= 0)
            {
                result.kSteuerklasse = _steuersätze.FirstOrEmpty(item => item.kSteuerzone == _kSteuerzone && (decimal)item.fSteuersatz == product.Vat).kSteuerklasse;
            }
            else if (product.MasterProductId.HostId > 0)
            {
                var parent = new jallaZa(product.MasterProductId.HostId);
                result.kSteuerklasse = parent.kSteuerklasse;
            }

            if (result.kSteuerklasse <= 0)
            {
                result.kSteuerklasse = cylatroSteuerklasseList.FindByStandard(true).FirstOrEmpty().kSteuerklasse;
            }

            // The base price is activated only when the product asks for it, has a divisor > 0 and
            // a unit is found. The unit is searched by name, unit key, code or measurement code,
            // and then by the name of the sales unit.
            if (product.ConsiderBasePrice && product.BasePriceDivisor > 0)
            {
                var grundpreisMasseinheit = _maßeinheiten.FirstOrDefault(item => item.cDisplayCode == product.BasePriceUnitName ||
                                                                                 item.kMassEinheit == product.BasePriceUnitId.HostId ||
                                                                                 item.cCode == product.BasePriceUnitCode ||
                                                                                 item.cDisplayCode == product.MeasurementUnitCode);

                if (grundpreisMasseinheit == null)
                {
                    var einheitsprache = _verkaufseinheitsprachen.FirstOrDefault(item => item.kEinheit == result.kVerkaufsEinheit);

                    if (einheitsprache != null)
                    {
                        grundpreisMasseinheit = _maßeinheiten.FirstOrDefault(item => item.cDisplayCode == einheitsprache.cName);
                    }
                }

                if (grundpreisMasseinheit != null)
                {
                    result.GrundpreisAktiv = true;
                    result.fVPEWert = product.BasePriceDivisor;
                    result.kGrundPreisEinheit = grundpreisMasseinheit.kMassEinheit;
                }
                else
                {
                    Warn(string.Format("Grundpreiseinheit für Artikel '{0}' kann nicht gesetzt werden.", result.cArtNr));
                }
            }

            // Without a supplier delivery time, the delivery status text in the standard language
            // is used. An existing status with that name is reused, otherwise one is created for
            // all languages. An empty text switches on automatic calculation, and with no
            // standard-language text nothing changes.
            if (product.SupplierDeliveryTime <= 0)
            {
                var standardSprache = cylatroSpracheusedList.Standard;
                var i18n = product.I18ns.FirstOrDefault(item => item.LanguageISO == standardSprache.cISO);

                if (i18n != null)
                {
                    var lieferStatus = i18n.DeliveryStatus;

                    if (!string.IsNullOrEmpty(lieferStatus))
                    {
                        var kLieferstatus = _lieferstatus.FirstOrEmpty(item => item.kSprache == standardSprache.kSprache && item.cName == lieferStatus).kLieferStatus;

                        if (kLieferstatus <= 0)
                        {
                            kLieferstatus = CreateLieferstatus(product.I18ns);
                        }

                        result.kLieferStatus = kLieferstatus;
                    }
                    else
                    {
                        result.AutomatischeLiefertageberechnung = true;
                    }
                }
            }
            else
            {
                // A delivery time > 0 is stored as a fixed number of days, and automatic
                // calculation is switched off.
                result.AutomatischeLiefertageberechnung = false;
                result.nLiefertageWennAusverkauft = product.SupplierDeliveryTime;
            }

            if (result.kGrundPreisEinheit <= 0)
            {
                // If no base-price unit was set above and the item had none, the product's
                // base-price unit key is used.
                result.kGrundPreisEinheit = product.BasePriceUnitId.HostId;
            }

            return result;
        }

        /// <summary>
        /// Prüft ein Datum auf Gültigkeit.
        /// </summary>
        /// <param name="value">Das zu prüfende Datum.</param>
        /// <param name="getNullResult">Flag ob das <see cref="DateTime.MinValue"/> geliefert werden soll, wenn der Wert ungültig ist.</param>
        private DateTime GetDateTime(DateTime? value, bool getNullResult = false)
        {
            // Dates outside 1800-01-01 to 9000-12-31 and null fall back to the current time, or to
            // DateTime.MinValue when getNullResult is set. For example, 1700-05-01 becomes the
            // current time.
            DateTime result = getNullResult ? DateTime.MinValue : DateTime.Now;

            if (value.HasValue && value >= new DateTime(1800, 1, 1) && value <= new DateTime(9000, 12, 31))
            {
                result = value.Value;
            }

            return result;
        }

        /// <summary>
        /// Legt einen Lieferstatus für alle Sprachen der lokalisierten Texte an.
        /// </summary>
        /// <param name="i18Ns">Die lokalisierten Texte.</param>
        /// <returns>Key des Lieferstatus.</returns>
        private int CreateLieferstatus(IEnumerable<ProductI18n> i18Ns)
        {
            // All languages share one status key, drawn when the first language resolves. Each
            // language gets its own row with its own status text. If no language resolves, 0 is
            // returned.
            var result = 0;
            var items = i18Ns.ToList();

            foreach (var item in items)
            {
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(item.LanguageISO, items);

                if (kSprache > 0)
                {
                    if (result == 0)
                    {
                        result = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", "tLieferStatus"));
                    }

                    // A row already cached for this key and language is kept instead of a new one
                    // being written.
                    var lieferstatus = _lieferstatus.FirstOrDefault(s => s.kSprache == kSprache && s.kLieferStatus == result);

                    if (lieferstatus == null)
                    {
                        lieferstatus = new cylatroLieferstatus();
                        lieferstatus.kSprache = kSprache;
                        lieferstatus.kLieferStatus = result;
                        lieferstatus.cName = item.DeliveryStatus;
                        lieferstatus.Save();
                        _lieferstatus.Add(lieferstatus);
                    }
                    else
                    {
                        result = lieferstatus.kLieferStatus;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Prüft, ob Artikel schon existiert und lädt diesen wenn nötig.
        /// </summary>
        /// <param name="product">Der zu speichernde Artikel.</param>
        /// <param name="doppelteArtikelnummer">Wird gesetzt wenn die Artikelnummer bereits vorhanden ist.</param>
        /// <returns>Artikel</returns>
        private jallaZa TryGetArtikel(Product product, out bool doppelteArtikelnummer)
        {
            doppelteArtikelnummer = false;
            // The number lookup comes first. A null number is searched as an empty string.
            var result = jallaZaList.FindByArtNr(product.Sku ?? "").FirstOrDefault();

            // Only when no item has the number is the product's host key used to load the item.
            if (result == null && product.Id.HostId > 0)
            {
                result = new jallaZa(product.Id.HostId);
            }
            else if (result != null && result.kArtikel != product.Id.HostId)
            {
                // Example: a product with host id 0 whose number belongs to item 42. Item 42 is
                // returned and the flag is set, and the warning wording depends on the merge
                // setting.
                doppelteArtikelnummer = true;
                var message = $"Artikelnummer '{result.cArtNr}' ist bereits vorhanden.";

                if (_shop.Konfiguration.FirstOrEmpty().ArtikelMergen)
                {
                    message = $"{message} {@"Der Wawi-Artikel wird aktualisiert."}";
                }
                else
                {
                    message = $"{message} {@"Die beiden Artikel werden verknüpft."}";
                }

                Warn(message);
            }

            // With no match, a new empty item is returned, whose key marks it as new for the
            // caller.
            return result ?? new jallaZa();
        }

        /// <summary>
        /// Ermittelt den Standardpreis des Artikels.
        /// </summary>
        /// <param name="prices">Die Preise des Artikels.</param>
        private decimal GetDefaultPrice(List<ProductPrice> prices)
        {
            var result = 0.0M;
            // The first price without a customer group counts as the default, and the net price of
            // its first item is taken. If no such price exists, the price of the shop's standard
            // customer group is used.
            var defaultPrice = prices.FirstOrDefault(item => item.CustomerGroupId == null || string.IsNullOrEmpty(item.CustomerGroupId.EndpointId));

            if (defaultPrice != null)
            {
                var priceDetail = defaultPrice.Items.FirstOrDefault();
                if (priceDetail != null)
                {
                    result = (decimal)priceDetail.NetPrice;
                }
            }
            else
            {
                result = GetDefaultPriceFromCustomerGroup(prices);
            }

            // The chosen price is converted before it is returned.
            return GetPriceForWawiCurrency(result);
        }

        /// <summary>
        /// Wandelt den Artikelpreis in die Wawi-Währung um, wenn Shop- und Wawi-Währung unterschiedlich sind.
        /// </summary>
        /// <param name="price">Der umzurechnende Preis.</param>
        /// <returns>Der umgerechnete Preis.</returns>
        private decimal GetPriceForWawiCurrency(decimal price)
        {
            var result = price;

            // Converts only when both currencies have a mapping code and the codes differ,
            // ignoring case. The price is divided by the shop currency's factor; for example, 120
            // at a factor of 1.2 gives 100.
            if (!string.IsNullOrEmpty(_shopWährung.cEAMapping) &&
                !string.IsNullOrEmpty(_wawiWährung.cEAMapping) &&
                !string.Equals(_shopWährung.cEAMapping, _wawiWährung.cEAMapping, StringComparison.CurrentCultureIgnoreCase))
            {
                result = price / (decimal)_shopWährung.fFaktor;
            }

            return result;
        }

        /// <summary>
        /// Ermittelt den Standardpreis zur Standardkundengruppe des Artikels.
        /// </summary>
        /// <param name="prices">Die Preise des Artikels.</param>
        private decimal GetDefaultPriceFromCustomerGroup(IEnumerable<ProductPrice> prices)
        {
            var result = 0.0M;
            // Only customer groups that appear in the shop's group mapping are considered. Among
            // them the one flagged as standard is taken.
            var standardKundengruppe = _shop.Kundengruppen.Where(item => _shop.Kundengruppenmapping.Select(kg => kg.kKundengruppe).Contains(item.kKundenGruppe)).FirstOrDefault(item => item.IstStandard);

            if (standardKundengruppe != null)
            {
                var mappingGruppe = drameTormappingkundengruppeList.FindByShop(_shop).FirstOrDefault(item => item.kKundengruppe == standardKundengruppe.kKundenGruppe);
                if (mappingGruppe != null)
                {
                    // The group's shop-side key is compared with each price's customer group
                    // endpoint id. The net price of the first item of the matching price is
                    // returned, or 0 if nothing matches.
                    var price = prices.FirstOrDefault(item => item.CustomerGroupId.EndpointId == mappingGruppe.cPKShop);
                    if(price != null && price.Items != null &&  price.Items.Any())
                    { 
                        result = (decimal)price.Items.FirstOrEmpty().NetPrice;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Speichert Artikelmerkmale.
        /// </summary>
        /// <param name="specifics">Die zu speichernde <see cref="ProductSpecific"/>-Objektliste.</param>
        /// <param name="artikel">Der zu speichernde Artikel.</param>
        private void SaveSpecifics(IEnumerable<ProductSpecific> specifics, jallaZa artikel)
        {
            // Only specifics whose specific key and value key are both > 0 become XML records.
            var attrNodes = string.Join
                (
                    Environment.NewLine, specifics
                        .Where(sp => sp.Id.HostId > 0 && sp.SpecificValueId.HostId > 0)
                        .Select(sp => new XElement
                            (
                            "ConnectorArtikelmerkmal",
                            new XElement("kMerkmal", sp.Id.HostId),
                            new XElement("kMerkmalWert", sp.SpecificValueId.HostId),
                            new XElement("kArtikel", artikel.kArtikel)
                            ).ToString()
                        )
                );

            #region Execute

            // All specifics of the item are deleted before the insert. Specifics not sent in this
            // import therefore disappear, even when none of the sent ones qualify.
            DB.executeCommandSQL
            (
                @"
DELETE FROM dbo.tArtikelMerkmal
WHERE tArtikelMerkmal.kArtikel = @Artikel", new pelriTix("Artikel", artikel.kArtikel)
            );

            // The temp table is recreated on every call, as in SaveVariationValues. The GROUP BY
            // inserts each specific–value–item triple only once, even if the shop sent it twice.
            var tempTableCmd = new SqlCommand
            (
                $@"
IF(OBJECT_ID('tempdb..#ConnectorArtikelmerkmale') IS NOT NULL)
BEGIN
	DROP TABLE #ConnectorArtikelmerkmale;
END;
CREATE TABLE #ConnectorArtikelmerkmale(kMerkmal INT, kMerkmalWert INT, kArtikel INT);

INSERT INTO #ConnectorArtikelmerkmale(kMerkmal, kMerkmalWert, kArtikel)
SELECT ConnectorArtikelmerkmal.ID.value('kMerkmal[1]', 'INT'),
        ConnectorArtikelmerkmal.ID.value('kMerkmalWert[1]', 'INT'),
        ConnectorArtikelmerkmal.ID.value('kArtikel[1]', 'INT')
FROM @xConnectorArtikelmerkmal.nodes('ConnectorArtikelmerkmal') AS ConnectorArtikelmerkmal(ID)
LEFT JOIN dbo.tArtikelMerkmal ON dbo.tArtikelMerkmal.kMerkmal = ConnectorArtikelmerkmal.ID.value('kMerkmal[1]', 'INT')
        AND dbo.tArtikelMerkmal.kMerkmalWert = ConnectorArtikelmerkmal.ID.value('kMerkmalWert[1]', 'INT')
        AND dbo.tArtikelMerkmal.kArtikel = ConnectorArtikelmerkmal.ID.value('kArtikel[1]', 'INT')
WHERE dbo.tArtikelMerkmal.kMerkmal IS NULL;

INSERT INTO dbo.tArtikelMerkmal(kMerkmal, kMerkmalWert, kArtikel)
SELECT #ConnectorArtikelmerkmale.kMerkmal, #ConnectorArtikelmerkmale.kMerkmalWert, #ConnectorArtikelmerkmale.kArtikel
FROM #ConnectorArtikelmerkmale
GROUP BY #ConnectorArtikelmerkmale.kMerkmal, #ConnectorArtikelmerkmale.kMerkmalWert, #ConnectorArtikelmerkmale.kArtikel;"
            );

            // Parameter
            var parameter = new SqlParameter("@xConnectorArtikelmerkmal", SqlDbType.Xml)
            {
                Direction = ParameterDirection.Input,
                Value = attrNodes
            };
            tempTableCmd.Parameters.Add(parameter);

            // Execute 
            DB.executeNonQuery(tempTableCmd);

            #endregion
        }

        /// <summary>
        /// Speichert die Sonderpreise des Artikels.
        /// </summary>
        /// <param name="specialPrices">Die zu speichernde <see cref="ProductSpecialPrice"/>-Objektliste.</param>
        /// <param name="artikel">Der zu speichernde Artikel.</param>
        /// <param name="globalePreiseErzeugen">Flag ob Sonderpreise global erzeugt werden sollen.</param>
        private void SaveSpecialPrices(IEnumerable<ProductSpecialPrice> specialPrices, jallaZa artikel, bool globalePreiseErzeugen)
        {
            foreach (var productSpecialPrice in specialPrices)
            {
                // One special-price header per item is reused for all special prices. Each special
                // price writes its details into it.
                var artikelsonderpreis = SaveArtikelsonderpreis(artikel, productSpecialPrice);

                SaveSonderpreis(artikelsonderpreis, productSpecialPrice, _shop.kShop);

                if (globalePreiseErzeugen)
                {
                    // Global details with kShop 0 are added only for new items, because Save
                    // passes neuerArtikel here.
                    SaveSonderpreis(artikelsonderpreis, productSpecialPrice, 0);
                }
            }
        }

        /// <summary>
        /// Speichert einen leeren Sonderpreis.
        /// </summary>
        /// <param name="artikel">Der zu speichernde Artikel.</param>
        private void SaveEmptySpecialPrice(jallaZa artikel)
        {
            // The inactive header is created only when the item has no special-price header yet.
            if (artikel.Sonderpreise.FirstOrDefault() == null)
            {
                var artikelsonderpreis = new jallaZasonderpreis();
                artikelsonderpreis.kArtikel = artikel.kArtikel;
                artikelsonderpreis.IstAktiv = false;
                artikelsonderpreis.dStart = DateTime.Now;
                artikelsonderpreis.nAnzahl = 0;
                artikelsonderpreis.IstDatum = false;
                artikelsonderpreis.IstAnzahl = false;
                artikelsonderpreis.Save();
            }
        }

        /// <summary>
        /// Speichert Sonderpreis des Artikels.
        /// </summary>
        /// <param name="artikel">Der zu speichernde Artikel.</param>
        /// <param name="productSpecialPrice">Das zu speichernde <see cref="ProductSpecialPrice"/>-Objekt.</param>
        private jallaZasonderpreis SaveArtikelsonderpreis(jallaZa artikel, ProductSpecialPrice productSpecialPrice)
        {
            // An end date before 1800 is treated as no end date.
            if (productSpecialPrice.ActiveUntilDate < new DateTime(1800, 1, 1))
            {
                productSpecialPrice.ActiveUntilDate = null;
            }

            var result = artikel.Sonderpreise.FirstOrDefault() ?? new jallaZasonderpreis();
            result.kArtikel = artikel.kArtikel;
            result.IstAktiv = productSpecialPrice.IsActive;

            // Start date rules: a given start is used. Without one, an end date in the future
            // gives the current time, an end date in the past gives that end date, and no end date
            // gives DateTime.MinValue. For example, no start and an end yesterday gives a start of
            // yesterday.
            if (productSpecialPrice.ActiveFromDate == null)
            {
                if (productSpecialPrice.ActiveUntilDate != null)
                {
                    if (productSpecialPrice.ActiveUntilDate > DateTime.Now)
                    {
                        result.dStart = DateTime.Now;
                    }
                    else
                    {
                        result.dStart = productSpecialPrice.ActiveUntilDate.Value;
                    }
                }
                else
                {
                    result.dStart = DateTime.MinValue;
                }
            }
            else
            {
                result.dStart = productSpecialPrice.ActiveFromDate.Value;
            }

            result.dEnde = productSpecialPrice.ActiveUntilDate ?? DateTime.MinValue;
            result.nAnzahl = productSpecialPrice.StockLimit;
            result.IstDatum = productSpecialPrice.ConsiderDateLimit;
            result.IstAnzahl = productSpecialPrice.ConsiderStockLimit;
            result.Save();

            // The header is added to the item's collection only when the collection was empty, so
            // later special prices reuse it through FirstOrDefault.
            if (!artikel.Sonderpreise.Any())
            {
                artikel.Sonderpreise.Add(result);
            }

            return result;
        }

        /// <summary>
        /// Speichert Preise des Artikels auf die Kundengruppe/den Kunden.
        /// </summary>
        /// <param name="artikelsonderpreis">Das <see cref="jallaZasonderpreis"/>-Objekt des Artikels.</param>
        /// <param name="productSpecialPrice">Das productSpecialPrice-Objekt.</param>
        /// <param name="kShop">Der Key des Shops, falls der Preis nur mit diesem Shop verknüpft ist.</param>
        private void SaveSonderpreis(jallaZasonderpreis artikelsonderpreis, ProductSpecialPrice productSpecialPrice, int kShop)
        {
            foreach (var detail in productSpecialPrice.Items)
            {
                var kKundengruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(detail.CustomerGroupId.EndpointId, _shop.kShop);

                // Details are matched by customer group and shop. An existing detail gets the new
                // price; a missing one is created.
                var sonderpreis = artikelsonderpreis.SonderpreisDetails.FirstOrDefault(item => item.kKundenGruppe == kKundengruppe && item.kShop == kShop);

                if (sonderpreis == null)
                {
                    sonderpreis = new cylatroSonderpreise();
                    sonderpreis.kArtikelSonderpreis = artikelsonderpreis.kArtikelSonderpreis;
                    sonderpreis.kKundenGruppe = kKundengruppe;
                    sonderpreis.kShop = kShop;
                    artikelsonderpreis.SonderpreisDetails.Add(sonderpreis);
                }

                // Special prices are converted into the standard currency the same way as ordinary
                // prices.
                sonderpreis.fNettoPreis = (double)GetPriceForWawiCurrency((decimal)detail.PriceNet);
                sonderpreis.Save();
            }
        }

        /// <summary>
        /// Speichert die Produktattribute.
        /// </summary>
        /// <param name="attributes">Die zu speichernde <see cref="ProductAttr"/>-Objektliste.</param>
        /// <param name="artikel">Das zu speichernde <see cref="jallaZa"/>-Objekt.</param>
        private void SaveAttributes(IEnumerable<ProductAttr> attributes, jallaZa artikel)
        {
            if (_attributeSaver == null)
            {
                _attributeSaver = new AttributeSaver();
            }

            _attributeSaver.SaveProductAttributes(attributes, _shop, artikel.kArtikel);
        }

        /// <summary>
        /// Speichert die Staffelpreise auf Artikel.
        /// </summary>
        /// <param name="prices">Die zu speichernde <see cref="ProductPrice"/>-Objektliste.</param>
        /// <param name="artikel">Das zu speichernde <see cref="jallaZa"/>-Objekt.</param>
        /// <param name="globalePreiseErzeugen">Flag ob Staffelpreise global erzeugt werden sollen.</param>
        private void SavePrices(IEnumerable<ProductPrice> prices, jallaZa artikel, bool globalePreiseErzeugen)
        {
            foreach (var price in prices)
            {
                var kKunde = 0;
                // A customer key is resolved only when the price carries a customer host id > 0.
                if (price.CustomerId.HostId > 0)
                {
                    kKunde = ConnectorSpecialValueGetter.Instance.GetCustomerKey(price.CustomerId.HostId, _shop.kShop);
                }

                var kKundengruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(price.CustomerGroupId.EndpointId, _shop.kShop);
                // Prices that resolve to neither a customer group nor a customer are skipped.
                if (kKundengruppe > 0 || kKunde > 0)
                {
                    // New items get only global prices with kShop 0. Existing items get only
                    // prices tied to this shop.
                    if (globalePreiseErzeugen)
                    {
                        SavePreis(artikel, kKundengruppe, kKunde, 0, price);
                    }
                    else
                    {
                        SavePreis(artikel, kKundengruppe, kKunde, _shop.kShop, price);
                    }
                }
            }
        }

        /// <summary>
        /// Speichert Preis für Artikel.
        /// </summary>
        /// <param name="artikel">Das zu speichernde <see cref="jallaZa"/>-Objekt.</param>
        /// <param name="kKundengruppe">Der Key der Kundengruppe, falls der Preis auf der Kundengruppe liegt.</param>
        /// <param name="kKunde">Der Key des Kunden, falls der Preis auf dem Kunden liegt.</param>
        /// <param name="kShop">Der Key des Shops, falls der Preis nur mit diesem Shop verknüpft ist.</param>
        /// <param name="price">Die zu speichernde <see cref="ProductPrice"/>-Objektliste.</param>
        private void SavePreis(jallaZa artikel, int kKundengruppe, int kKunde, int kShop, ProductPrice price)
        {
            var preis = new cylatroPreis();

            // An existing price row is looked up by customer when a customer key is set, otherwise
            // by customer group, always within the given shop. When neither key is set, a new row
            // is used.
            if (kKunde > 0)
            {
                preis = artikel.Staffelpreise.FirstOrDefault(item => item.kKunde == kKunde && item.kShop == kShop) ?? new cylatroPreis();
            }
            else if (kKundengruppe > 0)
            {
                preis = artikel.Staffelpreise.FirstOrDefault(item => item.kKundenGruppe == kKundengruppe && item.kShop == kShop) ?? new cylatroPreis();
            }

            preis.kArtikel = artikel.kArtikel;
            preis.kKundenGruppe = kKundengruppe;
            preis.kKunde = kKunde;
            preis.kShop = kShop;
            preis.Save();

            if (!artikel.Staffelpreise.Any(item => item.kKundenGruppe == kKundengruppe && item.kShop == kShop) || !artikel.Staffelpreise.Any(item => item.kKunde == kKunde && item.kShop == kShop))
            {
                artikel.Staffelpreise.Add(preis);
            }

            // If no tier starts at 0 and one starts at 1, that tier is moved to 0. For example,
            // tiers 1, 10 and 50 become 0, 10 and 50. This changes the quantities on the incoming
            // price items themselves.
            if (price.Items.All(item => item.Quantity != 0) && price.Items.Where(item => item.Quantity == 1).Any())
            {
                price.Items.Where(item => item.Quantity == 1).First().Quantity = 0;
            }

            foreach (var detail in price.Items)
            {
                // Tiers are matched by their starting quantity. An existing tier gets the new
                // price, and a missing one is created.
                var preisdetail = preis.Staffelpreis.FirstOrDefault(item => item.nAnzahlAb == detail.Quantity);

                if (preisdetail == null)
                {
                    preisdetail = new cylatroPreisdetail();
                    preisdetail.kPreis = preis.kPreis;
                    preisdetail.nAnzahlAb = detail.Quantity;
                    preis.Staffelpreis.Add(preisdetail);
                }

                preisdetail.fNettoPreis = (double)GetPriceForWawiCurrency((decimal)detail.NetPrice);
                preisdetail.Save();
            }
        }

        /// <summary>
        /// Speichert Mediendatei pro Artikel.
        /// </summary>
        /// <param name="mediaFiles">Das zu speichernde <see cref="ProductMediaFile"/>-Objekt.</param>
        /// <param name="artikel">Das zu speichernde <see cref="jallaZa"/>-Objekt.</param>
        private void SaveMediaFiles(IEnumerable<ProductMediaFile> mediaFiles, jallaZa artikel)
        {
            foreach (var mediaFile in mediaFiles)
            {
                // Media files are matched only by host key against the cache. Files already known
                // are left completely unchanged, including their texts and attributes.
                var medienDatei = _medienDateien.FirstOrDefault(item => item.kMedienDatei == mediaFile.Id.HostId);

                if (medienDatei == null)
                {
                    medienDatei = new cylatroMediendatei();
                    medienDatei.kArtikel = artikel.kArtikel;
                    medienDatei.cPfad = mediaFile.Path;
                    medienDatei.cURL = mediaFile.Url;
                    medienDatei.cKategorie = mediaFile.MediaFileCategory;
                    medienDatei.cTyp = mediaFile.Type;
                    medienDatei.nSort = mediaFile.Sort;
                    medienDatei.Save();

                    // The shop link is written only if the file has no shop link yet.
                    if (cylatroMediendateishopList.FindByMedienDatei(medienDatei).FirstOrDefault() == null)
                    {
                        var mediendateishop = new cylatroMediendateishop();
                        mediendateishop.kMedienDatei = medienDatei.kMedienDatei;
                        mediendateishop.kShop = _shop.kShop;
                        mediendateishop.Save();
                    }

                    if (mediaFile.I18ns.Any())
                    {
                        SaveMediaFileI18ns(mediaFile.I18ns, medienDatei.kMedienDatei);
                    }

                    if (mediaFile.Attributes.Any())
                    {
                        SaveMediaAttributes(mediaFile.Attributes, medienDatei.kMedienDatei);
                    }
                    
                    _medienDateien.Add(medienDatei);
                }
            }
        }

        /// <summary>
        /// Speichert Mediendateiattribut.
        /// </summary>
        /// <param name="attributes">Die zu speichernden <see cref="ProductMediaFileAttr"/>-Objekte.</param>
        /// <param name="kMedienDatei">Das referenzierte <see cref="cylatroMediendatei"/>-Objekt.</param>
        private void SaveMediaAttributes(IEnumerable<ProductMediaFileAttr> attributes, int kMedienDatei)
        {
            var medienDateiAttribute = attributes.ToList();

            foreach (var i18N in medienDateiAttribute.SelectMany(item => item.I18ns))
            {
                // Language keys are resolved with the texts of all attributes as context. Each
                // call inserts one new row for every text whose language resolves.
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18N.LanguageISO, medienDateiAttribute.SelectMany(item => item.I18ns));

                if (kSprache > 0)
                {
                    var medienDateiAttribut = new cylatroMediendateiattribut();
                    medienDateiAttribut.kSprache = kSprache;
                    medienDateiAttribut.kMedienDatei = kMedienDatei;
                    medienDateiAttribut.cName = i18N.Name;
                    medienDateiAttribut.cWert = i18N.Value;
                    medienDateiAttribut.Save();
                }
            }
        }

        /// <summary>
        /// Speichert lokalisierte Text zur Mediendatei eines Artikels.
        /// </summary>
        /// <param name="i18ns">Die lokalisierten Texte des Artikels.</param>
        /// <param name="kMedienDatei">Der Key des Mediendatei-Objekts.</param>
        private void SaveMediaFileI18ns(IEnumerable<ProductMediaFileI18n> i18ns, int kMedienDatei)
        {
            var productMediaFileI18Ns = i18ns.ToList();

            foreach (var item in productMediaFileI18Ns)
            {
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(item.LanguageISO, productMediaFileI18Ns);

                // A text is inserted only when the cache holds no row for this file and language.
                if (kSprache > 0 && _medienDateiSprachen.FirstOrDefault(s => s.kSprache == kSprache && s.kMedienDatei == kMedienDatei) == null)
                {
                    var i18N = new cylatroMediendateisprache();
                    i18N.kSprache = kSprache;
                    i18N.kMedienDatei = kMedienDatei;
                    i18N.cName = item.Name;
                    i18N.cBeschreibung = item.Description;
                    i18N.Save();
                }
            }
        }

        /// <summary>
        /// Speichert Artikelsichtbarkeit je Kundengruppe.
        /// </summary>
        /// <param name="invisibilities">Die zu speichernden <see cref="ProductInvisibility"/>-Objekte.</param>
        /// <param name="artikel">Das zu speichernde <see cref="jallaZa"/>-Objekt.</param>
        private void SaveInvisibilities(IEnumerable<ProductInvisibility> invisibilities, jallaZa artikel)
        {
            foreach (var invisibility in invisibilities)
            {
                // The visibility is tied to this shop. Customer groups that do not resolve to a
                // key > 0 are skipped.
                var kKundengruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(invisibility.CustomerGroupId.EndpointId, _shop.kShop);

                if (kKundengruppe > 0)
                {
                    // Only a missing group–shop pair is created, and the new row is added to the
                    // item's collection.
                    var artikelsichtbarkeit = artikel.Sichtbarkeiten.FirstOrDefault(item => item.kKundenGruppe == kKundengruppe && item.kShop == _shop.kShop);

                    if (artikelsichtbarkeit == null)
                    {
                        artikelsichtbarkeit = new jallaZasichtbarkeit();
                        artikelsichtbarkeit.kArtikel = artikel.kArtikel;
                        artikelsichtbarkeit.kKundenGruppe = kKundengruppe;
                        artikelsichtbarkeit.kShop = _shop.kShop;
                        artikelsichtbarkeit.Save();

                        artikel.Sichtbarkeiten.Add(artikelsichtbarkeit);
                    }
                }
            }
        }

        /// <summary>
        /// Speichert lokalisierte Artikeltexte.
        /// </summary>
        /// <param name="i18Ns">Die zu speichernden <see cref="ProductI18n"/>-Objekte.</param>
        /// <param name="artikel">Das zu speichernde <see cref="jallaZa"/>-Objekt.</param>
        /// <param name="neuerArtikel">Flag ob der Artikel neu angelegt wird.</param>
        private void SaveI18ns(IEnumerable<ProductI18n> i18Ns, jallaZa artikel, bool neuerArtikel)
        {
            var productI18Ns = i18Ns.ToList();

            // If no text is in the standard language, one is copied under the standard language's
            // ISO code. The copy comes from the shop's default language if that text has a name,
            // otherwise from the first text with a name. The copy is added to a local list, not to
            // the product.
            if (productI18Ns.All(item => ConnectorSpecialValueGetter.Instance.GetLanguage(item.LanguageISO).kSprache != cylatroSpracheusedList.Standard.kSprache))
            {
                Warn($"Artikel {artikel.cArtNr}: Es wurden keine Daten für die Standardsprache '{cylatroSpracheusedList.Standard.cNameDeu}' hinterlegt. Als Grundlage wird eine andere Sprache gewählt.");

                ProductI18n i18n = productI18Ns.FirstOrDefault(item => string.Equals(item.LanguageISO, _defaultLanguageISO, StringComparison.InvariantCultureIgnoreCase) && !string.IsNullOrEmpty(item.Name));

                if (i18n == null)
                {
                    i18n = productI18Ns.FirstOrDefault(item => !string.IsNullOrEmpty(item.Name));
                }

                if (i18n != null)
                {
                    productI18Ns.Add(
                                new ProductI18n
                                {
                                    ProductId = i18n.ProductId,
                                    LanguageISO = cylatroSpracheusedList.Standard.cISO,
                                    Name = i18n.Name,
                                    Description = i18n.Description,
                                    ShortDescription = i18n.ShortDescription,
                                    UrlPath = i18n.UrlPath,
                                    MetaDescription = i18n.MetaDescription,
                                    TitleTag = i18n.TitleTag,
                                    MetaKeywords = i18n.MetaKeywords,
                                    MeasurementUnitName = i18n.MeasurementUnitName,
                                    UnitName = i18n.UnitName,
                                    DeliveryStatus = i18n.DeliveryStatus
                                }
                    );
                }
                else
                {
                    Warn($"Artikel {artikel.cArtNr}: Keine andere Sprache gefunden.");
                }
            }

            foreach (var item in productI18Ns)
            {
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(item.LanguageISO, productI18Ns);

                // With a multishop licence, an existing item gets a global text (kShop 0) only
                // when it has none for this language. The shop-specific text is always written.
                // Otherwise, only the global text is written.
                if (ConnectorMultiShopLicence.MultishopLizenzAktiv && !neuerArtikel)
                {
                    if (!jallaZabeschreibungList.FindByArtikel(artikel.kArtikel).Where(item2 => item2.kSprache == kSprache && item2.kShop == 0).ToList().Any())
                    {
                        SaveI18n(artikel.kArtikel, 0, item, productI18Ns);
                    }

                    SaveI18n(artikel.kArtikel, _shop.kShop, item, productI18Ns);
                }
                else
                {
                    SaveI18n(artikel.kArtikel, 0, item, productI18Ns);
                }
            }
        }

        /// <summary>
        /// Speichert einzelne lokalisierte Artikeltexte.
        /// </summary>
        /// <param name="productKey">Der Key des Artikels.</param>
        /// <param name="kShop">Der Key des Shops.</param>
        /// <param name="i18n">Die lokalisierten Texte.</param>
        /// <param name="productI18Ns">Das <see cref="ProductI18n" />-Objekt.</param>
        private void SaveI18n(int productKey, int kShop, ProductI18n i18n, IEnumerable<ProductI18n> productI18Ns)
        {
            var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18n.LanguageISO, productI18Ns);

            if (kSprache > 0)
            {
                // An existing text for the item, language and shop is updated; otherwise the empty
                // object from FirstOrEmpty is filled and saved.
                var artikelbeschreibung = jallaZabeschreibungList
                                            .FindByArtikel(productKey)
                                                .Where(item => item.kSprache == kSprache && item.kShop == kShop)
                                                .FirstOrEmpty();

                artikelbeschreibung.kSprache = kSprache;
                // Shop-specific texts get platform 2 and global texts get platform 1.
                artikelbeschreibung.kPlattform = kShop > 0 ? 2 : 1;
                artikelbeschreibung.kArtikel = productKey;
                artikelbeschreibung.kShop = kShop;
                artikelbeschreibung.cBeschreibung = i18n.Description;
                artikelbeschreibung.cKurzBeschreibung = i18n.ShortDescription;
                artikelbeschreibung.cMetaDescription = i18n.MetaDescription;
                artikelbeschreibung.cMetaKeywords = i18n.MetaKeywords;
                artikelbeschreibung.cName = i18n.Name;
                artikelbeschreibung.cTitleTag = i18n.TitleTag;
                artikelbeschreibung.cUrlPfad = i18n.UrlPath;
                artikelbeschreibung.Save();
            }
        }

        /// <summary>
        /// Speichert Kategorienzuweisung.
        /// </summary>
        /// <param name="categories">Die zu speichernde <see cref="Product2Category"/>-Objektliste.</param>
        /// <param name="artikel">Das zu speichernde <see cref="jallaZa"/>-Objekt.</param>
        private void SaveCategories(IEnumerable<Product2Category> categories, jallaZa artikel)
        {
            // Only categories with a host key > 0 are linked, and each link is written only when
            // the item is not already in that category.
            foreach (var category in categories.Where(c => c.CategoryId.HostId > 0))
            {
                var kategorieArtikel = artikel.KategorieArtikel.FirstOrDefault(item => item.kKategorie == category.CategoryId.HostId);

                if (kategorieArtikel == null)
                {
                    kategorieArtikel = new cylatroKategorieartikel();
                    kategorieArtikel.kKategorie = category.CategoryId.HostId;
                    kategorieArtikel.kArtikel = artikel.kArtikel;
                    kategorieArtikel.Save();
                    artikel.KategorieArtikel.Add(kategorieArtikel);
                }
            }
        }
    }
}
