/*
 * Writes the records that go with an incoming product. These are a fallback category for the shop,
 * temporary parts-list rows, file downloads with their language texts and article links, generated
 * article numbers, a stock receipt, cached variation-combination parents, combination values,
 * variations and the article-shop link. Most methods look for a match in an instance-level list
 * first. Only when none is found do they build, save and append a new record, so repeated calls in
 * one run reuse what was already written. Records are saved in the order their keys are needed: a
 * category before its language row, and a download before its shop link and texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shared.Extensions;
using prireTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses.ConnectorListClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.Properties;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public partial class ProductSaver : EntitySaver
    {
        // --- METHODS ---
        private cylatroKategorie GetDefaultCategory()
        {
            // Returns the shop's configured dummy category when its key is positive. Otherwise it
            // creates one below the shop's own category, gives it a standard-language name made
            // from the resource text plus the shop name in brackets, and stores it as the new
            // default.
            var shopconfig = _shop.Konfiguration.FirstOrEmpty();
            var category = shopconfig.Dummykategorie;
            if (category.kKategorie > 0)
            {
                return category;
            }
            category = new cylatroKategorie
                       {
                           kOberKategorie = _shop.kKategorie, 
                           istAktiv = true, 
                           nSort = 0
                       };
            // Saved before the language row is built, because that row reads category.kKategorie.
            category.Save();
            var categoryLanguage = new cylatroKategoriesprache
                                   {
                                       kKategorie = category.kKategorie, 
                                       kSprache = cylatroSpracheusedList.Standard.kSprache, 
                                       kPlattform = 1, 
                                       kShop = 0, 
                                       cName = prireTecResources.Connector_Product_Default_Category_Name +
                                               " (" + _shop.cName + ")"
                                   };
            categoryLanguage.Save();
            // Storing the new key in the shop configuration lets later calls return the saved
            // category instead of creating another one.
            shopconfig.kDummyKategorie = category.kKategorie;
            shopconfig.Save();
            return category;
        }

        private void SaveStücklisteTemp(int kStückliste, string endpointID)
        {
            // A temporary row is created only when none exists yet for this parts list.
            if (!cylatroConnectorstuecklistetempList.FindByStueckliste(kStückliste).Any())
            {
                var tempPart = new cylatroConnectorstuecklistetemp {kStueckliste = kStückliste, cVaterID = endpointID};
                tempPart.Save();
            }
            // Runs on both paths, so an already existing row for kStückliste is also passed
            // through UpdateByVaterID with this endpoint ID.
            cylatroConnectorstuecklistetempList.UpdateByVaterID(endpointID, kStückliste);
        }

        private void SaveStücklistenKinderTemp(int kArtikel, IEnumerable<ProductPartsList> partsLists)
        {
            // Delegates unchanged to ConnectorStücklistenSaver.
            ConnectorStücklistenSaver.SaveStücklistenKinderTemp(kArtikel, partsLists);
        }

        private void SaveFileDownloads(IEnumerable<ProductFileDownload> fileDownloads, jallaZa artikel)
        {
            foreach (var fileDownload in fileDownloads)
            {
                // Downloads are matched by path alone; a download found this way keeps its stored
                // count, days and sort.
                var download = _downloads.FirstOrDefault(item => item.cPfad == fileDownload.Path);
                if (download == null)
                {
                    download = new cylatroDownload
                               {
                                   cPfad = fileDownload.Path, 
                                   nAnzahl = fileDownload.MaxDownloads
                               };
                    // A negative Sort leaves nSort at the value the new object starts with.
                    if (fileDownload.Sort >= 0)
                    {
                        download.nSort = fileDownload.Sort;
                    }
                    download.nTage = fileDownload.MaxDays;
                    if (fileDownload.CreationDate.HasValue)
                    {
                        download.dErstellt = GetDateTime(fileDownload.CreationDate, false);
                    }
                    // The download must be saved before the shop link, which copies
                    // download.kDownload.
                    download.Save();
                    var downloadshop = new cylatroDownloadshop
                                       {
                                           kDownload = download.kDownload, 
                                           kShop = _shop.kShop
                                       };
                    downloadshop.Save();
                    // Caching the new download means a second entry with the same path, in this or
                    // a later product, reuses it.
                    _downloads.Add(download);
                }
                // Language texts are handled for both new and already known downloads.
                if (fileDownload.I18ns.Any())
                {
                    SaveDownloadI18Ns(fileDownload.I18ns, download);
                }
                // The article-download link is created at most once per article and download pair.
                var downloadArticleAssign = _artikelDownloads.FirstOrDefault(item =>
                            item.kArtikel == artikel.kArtikel && item.kDownload == download.kDownload);
                if (downloadArticleAssign == null)
                {
                    downloadArticleAssign = new jallaZadownload
                                            {
                                                kArtikel = artikel.kArtikel, 
                                                kDownload = download.kDownload
                                            };
                    downloadArticleAssign.Save();
                    _artikelDownloads.Add(downloadArticleAssign);
                }
            }
        }

        private void SaveDownloadI18Ns(IEnumerable<ProductFileDownloadI18n> i18Ns, cylatroDownload download)
        {
            var localI18Ns = i18Ns.ToList();
            foreach (var i18N in localI18Ns)
            {
                // The language key is resolved from the ISO code; entries whose key is zero or
                // negative are skipped.
                var kLanguage = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18N.LanguageISO, localI18Ns);
                if (kLanguage <= 0)
                {
                    continue;
                }
                var downloadi18N = _downloadSprachen.FirstOrDefault(item => item.kSprache == kLanguage &&
                            item.kDownload == download.kDownload);
                // Only missing languages are added; an existing text row for this download and
                // language is not overwritten.
                if (downloadi18N == null)
                {
                    downloadi18N = new cylatroDownloadsprache
                                   {
                                       kDownload = download.kDownload, 
                                       kSprache = kLanguage, 
                                       cBeschreibung = i18N.Description, 
                                       cName = i18N.Name
                                   };
                    downloadi18N.Save();
                    _downloadSprachen.Add(downloadi18N);
                }
            }
        }

        /// <summary>
        /// Counts upward from 1 until the candidate is not in _artikelNummern; for example, with
        /// "1-X" and "2-X" already present and a shop type name of X, the result is "3-X".
        /// </summary>
        private string CreateArtikelnummer(drameTor shop)
        {
            var startNumber = 1;
            var articleNumber = string.Format("{0}-{1}", startNumber, shop.ConnectorShoptypName);
            while (_artikelNummern.Any(item => item == articleNumber))
            {
                articleNumber = string.Format("{0}-{1}", ++startNumber, shop.ConnectorShoptypName);
            }
            return articleNumber;
        }

        private void BucheWareneingang(jallaZa artikel, Product product)
        {
            // Books the product's stock level as a goods receipt with a value of 0 and
            // DateTime.MinValue for both dates.
            decimal? anzahleingang = new decimal?(product.StockLevel.StockLevel);
            decimal? wert = new decimal?(0.0M);
            DateTime? verfallsdatum = new DateTime?(DateTime.MinValue);
            DateTime? herstellungsdatum = new DateTime?(DateTime.MinValue);
            int? kLagerBenutzer = new int?(0);
            int? nReferenz = new int?(0);
            int? wareneingangsId = new int?(cylatroWarenlagereingang.GetWareneingangsId());
            int? wareneingangspunkte = new int?(10);
            int? kTransferlagerplatz = new int?(0);
            int? kAbholcode = new int?(0);
            int? kNeulagerplatz = new int?(0);
            int? lastseriennummer = new int?(0);
            // The receipt goes to the storage place without storage management of the first active
            // standard warehouse, booked as the currently logged-in user.
            StoredProcedures.spWarenlagerEingangSchreiben( (string)null, new int?(artikel.kArtikel), new int?(cylatroWarenlagerList.FindAllAktivStandardLager().FirstOrEmpty().kWarenLagerPlatzOhneLagerVerwaltung), new int?(0), new int?(prireTec.BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer), anzahleingang, wert, (string) null, (string) null, verfallsdatum, herstellungsdatum, (string) null, kLagerBenutzer, nReferenz, wareneingangsId, wareneingangspunkte, kTransferlagerplatz, kAbholcode, kNeulagerplatz, ref lastseriennummer, (System.Data.IDbConnection) null);
        }

        private Product GetParent(IIdentity identity)
        {
            // Parents are cached by endpoint ID, so each one is loaded from the database at most
            // once per run.
            var parent = _alleVarkombiVäter.FirstOrDefault(item => item.Id.EndpointId == identity.EndpointId);
            if (parent == null)
            {
                var parentArtikel = new jallaZa(identity.HostId);
                // Returns null when the host ID does not name an existing article or that article
                // is not a parent article.
                if (parentArtikel.kArtikel > 0 && parentArtikel.IstVaterartikel)
                {
                    var eigenschaften = ConnectorEigenschaftList.ConnectorFindComplete(
                        new List<int> { parentArtikel.kArtikel});
                    var kategorienshop = cylatroKategorieshopList.FindByShop(_shop);
                    parent = new Product();
                    parent.Load(parentArtikel, _shop, decimal.Zero, eigenschaften, kategorienshop, (IEnumerable<GPSRAttributDto>)null, _connection);
                    parent.FillVariationsForPull(parentArtikel, _shop, _defaultLanguageISO);
                    // The cached parent carries the database article key together with the
                    // endpoint ID it was requested by.
                    parent.Id = new Identity(parentArtikel.kArtikel, identity.EndpointId);
                    _alleVarkombiVäter.Add(parent);
                }
            }
            return parent;
        }

        private int SaveVarCombination(IEnumerable<ProductVariation> parentVariations,
                                              IEnumerable<ProductVariation> childVariations,
                                              int kEigenschaftKombi)
        {
            var standardISO = cylatroSpracheusedList.Standard.cISO;
            // Takes a new combination key up front; if every value of these variations already
            // exists under kEigenschaftKombi, that key is returned instead and the reserved number
            // goes unused.
            var nKombiNeu = int.Parse(StoredProcedures.GetScalar("spGetAndUpdatePK", new object[] { "tEigenschaftKombi" }));
            var parentVariation = parentVariations.ToList();
            var childVariation = childVariations.ToList();
            foreach (var variation in childVariation)
            {
                // Each child variation is completed against the parent's variations using the
                // standard-language ISO code.
                variation.FillByNamesFromParent(parentVariation, standardISO);
            }
            // True when every value of every child variation already has a row with the same
            // property and value under kEigenschaftKombi. With no child variations this is also
            // true, but the loops below do nothing and the newly reserved key is returned.
            var bestehend = childVariation.All(variation => variation.Values.All(value =>
                                _kombinationen.Any(
                                    item =>
                                    item.kEigenschaft == variation.Id.HostId &&
                                    item.kEigenschaftKombi == kEigenschaftKombi &&
                                    item.kEigenschaftWert == value.Id.HostId)));
            foreach (var variation in childVariation)
            {
                foreach (var value in variation.Values)
                {
                    // The check looks only at the property and nKombiNeu, not the value, so after
                    // one row for a property exists under the current key, further values of that
                    // property write nothing.
                    if (
                        !_kombinationen.Any(
                            item =>
                            item.kEigenschaft == variation.Id.HostId &&
                            item.kEigenschaftKombi == nKombiNeu))
                    {
                        if (!bestehend)
                        {
                            var combination = new cylatroEigenschaftkombiwert
                                              {
                                                  kEigenschaft = variation.Id.HostId, 
                                                  kEigenschaftWert = value.Id.HostId, 
                                                  kEigenschaftKombi = nKombiNeu
                                              };
                            combination.Save();
                            _kombinationen.Add(combination);
                        }
                        else
                        {
                            // For example, a child with property 5 and value 7, where the row (5,
                            // K, 7) already exists: bestehend is true, this line sets nKombiNeu to
                            // K, and later checks find that row, so K is returned.
                            nKombiNeu = kEigenschaftKombi;
                        }
                    }
                }
            }
            return nKombiNeu;
        }

        private void SaveVariations(IEnumerable<ProductVariation> variations, jallaZa artikel,
                                           bool globalPreiseErzeugen, decimal steuersatz)
        {
            var languageISO = cylatroSpracheusedList.Standard.cISO;
            var standardLanguageId = cylatroSpracheusedList.Standard.kSprache;
            var lovaldaLintions = variations.ToList();
            // If any two variations share a Sort value, all of them are renumbered from 0 in their
            // current Sort order; for example, 2, 2, 5 becomes 0, 1, 2.
            if (lovaldaLintions.GroupBy(item => item.Sort).Any(group => group.Count() > 1))
            {
                var index = 0;
                foreach (var variation in lovaldaLintions.OrderBy(item => item.Sort))
                {
                    variation.Sort = index++;
                }
            }
            foreach (var variation in lovaldaLintions)
            {
                    // Variations without any language text are skipped completely, together with
                    // their values.
                    if (variation.I18ns.Any())
                {
                    // The standard-language name is the match key against the article's existing
                    // variations.
                    var variationName = variation.I18ns.FirstOrEmpty(i18N => i18N.LanguageISO == languageISO).Name;
                    var wawiVariation = artikel.Variationseigenschaften.FirstOrDefault(item =>
                                        item.cName == variationName);
                    if (wawiVariation == null)
                    {
                        // Only newly created variations are set selectable and active; existing
                        // ones keep their flags.
                        wawiVariation = new cylatroEigenschaft
                                        {
                                            kArtikel = artikel.kArtikel, 
                                            IstWaehlbar = true, 
                                            IstAktiv = true
                                        };
                    }
                    // Sort and type are overwritten on both new and matched variations.
                    wawiVariation.nSort = variation.Sort;
                    wawiVariation.cTyp = ConnectorSpecialValueGetter.Instance.GetVariationTypeFromEntpoint(variation.Type);
                    // Saved before its texts and values are written, since both receive this
                    // variation object.
                    wawiVariation.Save();
                    SaveVariationI18Ns(variation.I18ns, wawiVariation);
                    if (variation.Values.Any())
                    {
                        SaveVariationValues(variation.Values, wawiVariation,
                                                                          globalPreiseErzeugen, steuersatz);
                    }
                }
            }
        }
        private void SaveArtikelShop(jallaZa artikel)
        {
            // Each article gets at most one link per shop; an existing link is left unchanged.
            var artikelShop = _artikelshops.FirstOrDefault(
                    item => item.kShop == _shop.kShop && item.kArtikel == artikel.kArtikel);
            if (artikelShop == null)
            {
                // A new link starts with Upload false and cDelInet "N".
                artikelShop = new jallaZashop
                              {
                                  kArtikel = artikel.kArtikel, 
                                  kShop = _shop.kShop, 
                                  Upload = false, 
                                  cDelInet = "N"
                              };
                artikelShop.Save();
                _artikelshops.Add(artikelShop);
            }
        }
    }
}
