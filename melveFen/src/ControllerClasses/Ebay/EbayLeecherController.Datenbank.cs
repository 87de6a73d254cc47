/*
 * Turns eBay listings loaded by the leecher into database rows and local articles.
 * insertEbayItemInDB builds an item from a map item and writes it first. It then writes the rows
 * that hang off it (shipping options, variation combinations, item specifics, description tag
 * content, description template and compatibility entries), each carrying the new kItem.
 * insertInDBifNotExisting walks a category path and creates any level that is missing.
 * GetArtikelUndBeschreibung and GetArtikelBeschreibung build an article and its description for a
 * listing or for one variation. TryAutoMapVarkombis matches eBay variations to child articles,
 * stores the result in the shared _mappingAngeboteAufVariationsZuordnungen dictionary and fills
 * the keys that insertEbayItemInDB later writes.
 */
using melveFen.Classes.Ebay.EbayLeecher;
using melveFen.Properties;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.Ebay;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using static System.String;

namespace melveFen.ControllerClasses.Ebay
{
    public partial class EbayLeecherController : IDisposable
    {
        /// <summary>
        /// The callback runs after the item is loaded from JSON and before the assignments below,
        /// so it can set bIstStandardVorlage, but its values for fields such as VariationenAktiv,
        /// kEigenschaft or htmlTemplate are overwritten. A kTemplate of 0 keeps the item's existing
        /// template.
        /// </summary>
        private cylatroEbay_item insertEbayItemInDB(cylatroEbay_mapitem ebayMapitem, Action<cylatroEbay_item> specifyEbayItem, int kTemplate = 0)
        {
            var ebayItem = ebayMapitem.getEbayItemFromJSONandSelf();

            // Spezifische Eigenschaften des EbayItems setzen
            specifyEbayItem(ebayItem);

            // A standard template keeps no data tied to a live listing, so its URL, start and end
            // times and application data are cleared.
            if (ebayItem.bIstStandardVorlage)
            {
                ebayItem.ListingURL = string.Empty;
                ebayItem.StartTime = DateTime.MinValue;
                ebayItem.EndTime = DateTime.MinValue;
                ebayItem.ApplicationData = null;
            }

            ebayItem.VariationenAktiv = ebayMapitem.HasVariations;
            ebayItem.kEigenschaft = ebayMapitem.kEigenschaft;

            if (kTemplate != 0)
            {
                ebayItem.kTemplate = kTemplate;
            }

            ebayItem.htmlTemplate = ImportDesignVorlage.kEbayHtmlTemplate;

            // True if at least one variation SKU matches the extended child SKU pattern; a null
            // SKU is tested as an empty string, which lets the regex run.
            bool hasVariationenZentralenSkuKorrekt = ebayMapitem.EbayVariationListJSON.Any(ebayVariation =>
            {
                string variationSku = ebayVariation.SKU ?? Empty;

                return Regex.IsMatch(variationSku, VariationChildExtendedSkuPattern);
            });

            if (ebayMapitem.HasVariations)
            {
                // For listings with variations, the item's start price is replaced by a main price
                // derived from the variation prices and cast to double.
                ebayItem.StartPrice = (double)GetMainPriceFromVariationPrices(ebayMapitem);
            }

            // && binds tighter than ||, so the check reads (NeuReservieren and status Neu) or
            // (ExistierendReservieren and status not Neu), and the whole result applies only to
            // auctions. Example: an auction with status Neu and NeuReservieren true is reserved; a
            // fixed-price listing never is.
            ebayItem.IstBestandReserviert = ebayItem.IstAuktion && (_ebayLeecherEinstellungen.BestaendeNeuReservieren &&
                                            ebayMapitem.zuordnungsStatus == cylatroEbay_mapitem.ZuordnungsStatus.Neu ||
                                            _ebayLeecherEinstellungen.BestaendeExistierendReservieren &&
                                            ebayMapitem.zuordnungsStatus != cylatroEbay_mapitem.ZuordnungsStatus.Neu);

            // The leecher marks the item as its own unless it has variations and at least one
            // variation SKU matched the pattern.
            ebayItem.VomLeecherErzeugt = !ebayMapitem.HasVariations || !hasVariationenZentralenSkuKorrekt;

            // Profil auf Artikelebene
            if (ebayMapitem.EbayUserProfileVersand != null &&
                EbayUserProfileIds.Contains(ebayMapitem.EbayUserProfileVersand.ProfileID))
            {
                // A profile ID is copied only if it is in EbayUserProfileIds; otherwise the field
                // keeps whatever the JSON or the callback set.
                ebayItem.cEbayUserProfileIdShipping = ebayMapitem.EbayUserProfileVersand.ProfileID;
            }

            if (ebayMapitem.EbayUserProfileZahlung != null &&
                EbayUserProfileIds.Contains(ebayMapitem.EbayUserProfileZahlung.ProfileID))
            {
                ebayItem.cEbayUserProfileIdPayment = ebayMapitem.EbayUserProfileZahlung.ProfileID;
            }

            if (ebayMapitem.EbayUserProfileRueckgabe != null &&
                EbayUserProfileIds.Contains(ebayMapitem.EbayUserProfileRueckgabe.ProfileID))
            {
                ebayItem.cEbayUserProfileIdReturn = ebayMapitem.EbayUserProfileRueckgabe.ProfileID;
            }

            if (!string.IsNullOrWhiteSpace(ebayItem.cEbayUserProfileIdShipping))
            {
                // This fires for any non-blank shipping profile ID, including one that did not
                // come through the check above.
                ebayItem.DispatchTimeMax = 255;
            }

            // Every row written below copies ebayItem.kItem, so this insert must stay ahead of
            // them.
            ebayItem.insertInDB();

            // Mapshippingserviceoptions einfügen
            ebayMapitem.getEbayShippingServiceOptionListJSON().ForEach(o =>
            {
                o.kItem = ebayItem.kItem;
                o.insertInDB();
            });

            // Mapinternationalshippingserviceoptions einfügen
            ebayMapitem.getEbayInternationalShippingServiceOptionListJSON().ForEach(o =>
            {
                o.kItem = ebayItem.kItem;
                o.insertInDB();
            });

            // Item2Kombi einfügen
            foreach (var ebayVariation in ebayMapitem.EbayVariationListJSON)
            {
                // Writes one combination row per variation, using the kEigenschaftKombi that
                // TryAutoMapVarkombis assigned. The minimum quantity is fixed at 1.
                cylatroEbay_item2kombi cylatroEbayItem2kombi = new cylatroEbay_item2kombi();

                cylatroEbayItem2kombi.kItem = ebayItem.kItem;
                cylatroEbayItem2kombi.kEigenschaftKombi = ebayVariation.kEigenschaftKombi;
                cylatroEbayItem2kombi.fPreis = (double)ebayVariation.StartPrice;
                cylatroEbayItem2kombi.fAnzahl = ebayVariation.QuantityAvailable;
                cylatroEbayItem2kombi.fMinAnzahl = 1;
                cylatroEbayItem2kombi.insertInDB();
            }

            // Loads the catalog of item specifics for the listing's primary category and site. It
            // is used only to tell catalog attributes from user-defined ones.
            cylatroEbay_xx_isList eilKategorieSpezifikationen = new cylatroEbay_xx_isList();
            eilKategorieSpezifikationen.fillByCategoryId(ebayMapitem.PrimaryCategoryIdJSON, ebayMapitem.SiteID);

            foreach (var kvp in ebayMapitem.ItemSpecificsJSON)
            {
                // Keys in SpecialKategorieAttribute are skipped entirely. For all other keys, the
                // All check is an exact string comparison, and an empty catalog makes every
                // attribute user-defined.
                if (!SpecialKategorieAttribute.ContainsKey(kvp.Key))
                {
                    // Prüft ob dieses Attribut vom Benutzer angelegt wurde (nicht im Katalog vorhanden)
                    bool istBenutzerdefiniert = eilKategorieSpezifikationen.Select(o => o.GetStringOrDefault("cName", Empty))
                        .All(i => i != kvp.Key);

                    // Spezifische Attribute in der tabelle tEbay_specific abspeichern;
                    foreach (string value in kvp.Value)
                    {
                        // One row is written per value, so an attribute with the values
                        // ["Rot","Blau"] produces two rows with the same cName.
                        cylatroEbay_specific cylatroEbaySpecific = new cylatroEbay_specific();

                        cylatroEbaySpecific.kItem = ebayItem.kItem;
                        cylatroEbaySpecific.cName = kvp.Key;
                        cylatroEbaySpecific.cValue = value;
                        cylatroEbaySpecific.IstBenutzerdefiniert = istBenutzerdefiniert;
                        cylatroEbaySpecific.insertInDB();
                    }
                }
            }

            // Import Beschreibung erstellen
            cylatroEbay_data_htmltemplatetagcontent cylatroEbayDataHtmltemplatetagcontent =
                new cylatroEbay_data_htmltemplatetagcontent();

            // Uses the same import design template key that was set as the item's htmlTemplate.
            // The extracted-and-replaced description is used when extraction is flagged; otherwise
            // the raw description is used.
            cylatroEbayDataHtmltemplatetagcontent.kEbayHtmlTemplate = ImportDesignVorlage.kEbayHtmlTemplate;
            cylatroEbayDataHtmltemplatetagcontent.cTagName = "ImportierteBeschreibung";
            cylatroEbayDataHtmltemplatetagcontent.kEbayItem = ebayItem.kItem;
            cylatroEbayDataHtmltemplatetagcontent.cTagValue = ebayMapitem.IstArtikelBeschreibungExtrahiert
                ? this.getArtikelBeschreibungReplaced(ebayMapitem)
                : ebayMapitem.DescriptionJSONpure;
            cylatroEbayDataHtmltemplatetagcontent.cTagOptions = talteNor.Properties.Resources.EbayLeecherController_insertEbayItemInDB_Normal;
            cylatroEbayDataHtmltemplatetagcontent.insertInDB();

            // Beschreibungstemplate erstellen
            cylatroEbay_beschreibungstemplate cylatroEbayBeschreibungstemplate =
                new cylatroEbay_beschreibungstemplate();

            // Carries the eBay user over from the item, together with the listing's payment note.
            cylatroEbayBeschreibungstemplate.kItem = ebayItem.kItem;
            cylatroEbayBeschreibungstemplate.kEbayuser = ebayItem.kEbayuser;
            cylatroEbayBeschreibungstemplate.PaymentInstructions = ebayMapitem.Zahlungshinweis;
            cylatroEbayBeschreibungstemplate.insertInDB();

            // Items Compatibility List Eintrag setzen
            foreach (var itemCompatibility in ebayMapitem.EbayItemcompatibilityListJSON)
            {
                // Compatibility and bike entries come ready from the map item and only need the
                // new item key.
                itemCompatibility.kItem = ebayItem.kItem;
                itemCompatibility.insertInDB();
            }

            // Itemcompatibilitybike setzen
            foreach (var bike in ebayMapitem.EbayItemcompBikeListJSON)
            {
                bike.kItem = ebayItem.kItem;
                bike.insertInDB();
            }

            // The returned item carries the kItem that all the rows above were linked to.
            return ebayItem;
        }


        // Legt die Kategoriepfade rekursiv unterhalb der Wurzelkategorie an, falls sie noch nicht existieren
        private int insertInDBifNotExisting(IList<String> kategorieNamen, int wurzelKategoriePk, int siteId)
        {
            // The list must not be empty, because index 0 is read unconditionally. The language is
            // resolved or created per call, once for each recursion level.
            string obersterKategorieName = kategorieNamen[0];
            int kSpracheUsedSiteId = this.GetOrInsertSpracheUsed(siteId);

            // Only active children of the current root count, and a child counts only if its name
            // in the site's language equals the first path entry. An inactive child with the same
            // name therefore leads to a new category.
            cylatroKategorie kindKategorie = cylatroKategorieList
                .FindByOberKategorie(wurzelKategoriePk) // alle Kindkategorien der Wurzelkategorie
                .Where(kategorie => kategorie.istAktiv) // wenn die kategorie als "istAktiv"
                .FirstOrDefault(kategorie =>
                    cylatroKategoriespracheList.FindByKategorie(kategorie.kKategorie).Any(kategorieSprache =>
                        kategorieSprache.kSprache == kSpracheUsedSiteId && kategorieSprache.cName == obersterKategorieName));
            // wenn nicht vorhanden, wird die Kategorie in tkategorie und tkategoriesprache angelegt

            if (kindKategorie == null)
            {
                // A new category gets a name row for the site's language. A second row for the
                // standard language is added only when the two differ, which avoids a duplicate
                // row.
                kindKategorie = new cylatroKategorie { kOberKategorie = wurzelKategoriePk, istAktiv = true };
                kindKategorie.insertInDB();
                this.KategorienInserted = true;
                Func<int, cylatroKategoriesprache> createKategorieSprache = kSpracheUsedArg => new cylatroKategoriesprache
                {
                    kKategorie = kindKategorie.kKategorie, kSprache = kSpracheUsedArg, kPlattform = 1, kShop = 0,
                    cName = obersterKategorieName
                };
                createKategorieSprache(kSpracheUsedSiteId).insertInDB();
                if (kSpracheUsedSiteId != this.kSpracheStandard)
                {
                    createKategorieSprache(this.kSpracheStandard).insertInDB();
                }
            }

            // Works on a copy so the caller's list is left unchanged. Example: ["A","B","C"] under
            // root 5 finds or creates A under 5, then B under A, then C under B, and returns C's
            // key.
            var kategorieNamenWithoutFirstEntry = new List<string>(kategorieNamen);
            kategorieNamenWithoutFirstEntry.RemoveAt(0);
            return kategorieNamenWithoutFirstEntry.Any()
                ? insertInDBifNotExisting(kategorieNamenWithoutFirstEntry, kindKategorie.kKategorie, siteId)
                : kindKategorie.kKategorie;
        }

        private ArtikelUndBeschreibung GetArtikelUndBeschreibung(cylatroEbay_mapitem ebayMapitem, Variation variation = null)
        {
            // Every new article gets the standard tax class, and that class is also used for the
            // net price conversion.
            var pkSteuerklasse = GetTaxService().SteuerermittlungService.GetStandardSteuerklasse().kSteuerklasse;

            var artikel = new jallaZa {kSteuerklasse = pkSteuerklasse, IstAktiv = true, dNeuImSortiment= DateTime.Now};

            if (variation == null)
            {
                // Without a variation, the article number comes from the listing SKU, made unique,
                // and both prices come from the listing.
                artikel.cArtNr = GetUniqueArticleNumber(ebayMapitem.SKU);
                artikel.fVKNetto = GetConvertedPriceToStandardNetto(ebayMapitem, null, pkSteuerklasse);
                artikel.fEbayPreis = GetConvertedPriceToStandardBrutto(ebayMapitem, null);
            }
            else
            {
                // The separator is removed from the variation SKU before the uniqueness check. If
                // the unique number differs, the side effect marks the map item as mapped to
                // different SKUs.
                var cArtNr = RemoveSeparatorFromVarKombiArtikelnummer(variation.SKU);
                artikel.cArtNr = GetUniqueArticleNumber(cArtNr);

                if (artikel.cArtNr != cArtNr)
                {
                    ebayMapitem.IsMappedToVariationsWithDifferentSkus = true;
                }

                artikel.fVKNetto = GetConvertedPriceToStandardNetto(ebayMapitem, variation, pkSteuerklasse);
                artikel.fEbayPreis = GetConvertedPriceToStandardBrutto(ebayMapitem, variation);
                artikel.kEigenschaftKombi = variation.kEigenschaftKombi;
            }

            var artikelUndBeschreibung = new ArtikelUndBeschreibung(artikel, GetArtikelBeschreibung(ebayMapitem, variation));
            return artikelUndBeschreibung;
        }

        private jallaZabeschreibung GetArtikelBeschreibung(cylatroEbay_mapitem ebayMapitem, Variation variation = null)
        {
            var artikelBeschreibung = new jallaZabeschreibung();
            // The key comes from the variation when one is given, else from the listing.
            // kPlattform 1 and kShop 0 match the values used for category name rows.
            artikelBeschreibung.kArtikel = variation != null ? variation.kArtikel : ebayMapitem.kArtikel;
            artikelBeschreibung.kSprache = GetOrInsertSpracheUsed(ebayMapitem.SiteID);
            artikelBeschreibung.kPlattform = 1;
            artikelBeschreibung.kShop = 0;

            // A variation's name is built from the title plus that variation's specific values.
            artikelBeschreibung.cName = variation != null
                ? jallaZa.getNameVariation(ebayMapitem.Title, variation.VariationSpecifics.Values.ToArray())
                : ebayMapitem.Title;

            artikelBeschreibung.cBeschreibung = ebayMapitem.IstArtikelBeschreibungExtrahiert
                ? getArtikelBeschreibungExtrahiert(ebayMapitem)
                : ebayMapitem.DescriptionJSONprocessed;
            
            return artikelBeschreibung;
        }

        // Varkombiüberprüfung und ggf. Mapping der Angebotsvariationen zu den Varkombis
        private VarkombiMappingResult TryAutoMapVarkombis(cylatroEbay_mapitem ebayMapitem, int kArtikel, jallaZaList kindArtikelList = null, Dictionary<cylatroEigenschaftsprache, List<cylatroEigenschaftwertsprache>> wawiVariationNameValues = null)
        {
            // The child articles are loaded only when the caller passed none.
            if (kindArtikelList == null)
            { 
                kindArtikelList = jallaZaList.FindByVaterArtikel(kArtikel);
            }

            var kSpracheUsed = GetOrInsertSpracheUsed(ebayMapitem.SiteID);

            if (wawiVariationNameValues == null)
            {
                wawiVariationNameValues = getWawiVariationNameValues(kArtikel, kSpracheUsed);

                // FailureEmpty is returned only when the value sets are looked up here; a
                // dictionary passed in skips this check even if it is empty.
                if (!wawiVariationNameValues.Any())
                {
                    return VarkombiMappingResult.FailureEmpty;
                }
            }

            // Children whose value set comes out Empty are left out and can never be matched.
            var kindArtikelResultSets = new Dictionary<jallaZa, VariationsWertKonstellation>();

            foreach (var kindArtikel in kindArtikelList)
            {
                var variationResult = getVariationsWertKonstellation(kindArtikel, wawiVariationNameValues);

                if (variationResult == VariationsWertKonstellation.Empty)
                {
                    continue;
                }

                kindArtikelResultSets.Add(kindArtikel, variationResult);
            }

            var zugeordnete = new Dictionary<Variation, jallaZa>();
            // Reset before matching, because the loop below sets the flag whenever a matched
            // variation's SKU, with its separator removed, differs from the child's cArtNr.
            ebayMapitem.IsMappedToVariationsWithDifferentSkus = false;

            var nichtZugeordnete = new List<VariationsWertKonstellation>();
            // Each eBay variation goes to the first child whose value set Equals its specifics.
            // Further children are not checked after a match.
            foreach (var ebayVariation in ebayMapitem.EbayVariationListJSON)
            {
                bool success = false;
                foreach (var kindArtikel in kindArtikelList)
                {
                    VariationsWertKonstellation result;
                    if (kindArtikelResultSets.TryGetValue(kindArtikel, out result))
                    {
                        // Falls eine Kombi gefunden wurde, dann überspringe diese Ebaykombi. Ansonsten wird sie in nichtZugeordnete aufgenommen.
                        if (ebayVariation.VariationSpecifics.Equals(result))
                        {
                            zugeordnete.Add(ebayVariation, kindArtikel);
                            success = true;

                            if (RemoveSeparatorFromVarKombiArtikelnummer(ebayVariation.SKU) == kindArtikel.cArtNr) break;

                            ebayMapitem.IsMappedToVariationsWithDifferentSkus = true;
                            break;
                        }
                    }   
                }

                if (!success)
                {
                    // Any unmatched variation drops a previously stored mapping for this listing
                    // and resets the flag at that point; later matched variations can set it
                    // again. All unmatched value sets are collected.
                    _mappingAngeboteAufVariationsZuordnungen.Remove(ebayMapitem);
                    ebayMapitem.IsMappedToVariationsWithDifferentSkus = false;
                    nichtZugeordnete.Add(ebayVariation.VariationSpecifics);
                }
            }

            // A single unmatched variation fails the whole listing, so nothing is stored and no
            // keys are assigned.
            if (nichtZugeordnete.Any())
            {
                return
                    new VarkombiMappingResult(VarkombiMappingResultType.FailureNotEmpty,
                        nichtZugeordnete);
            }

            // Reached only when every variation matched, and it replaces any earlier mapping for
            // this listing.
            _mappingAngeboteAufVariationsZuordnungen[ebayMapitem] = zugeordnete;

            // Alle zugeordneten Varkombis einmal kEigenschaftKombi und kArtikel zuweisen
            foreach (var kvp in zugeordnete)
            {
                var ebayVariation = kvp.Key;
                var artikel = kvp.Value;

                // These keys are what insertEbayItemInDB later writes into the combination rows
                // and the description.
                ebayVariation.kEigenschaftKombi = artikel.kEigenschaftKombi;
                ebayVariation.kArtikel = artikel.kArtikel;
            }

            // The property named by the variation-picture specific becomes the item's kEigenschaft
            // in insertEbayItemInDB.
            ebayMapitem.kEigenschaft = GetEigenschaft(kArtikel, kSpracheUsed, ebayMapitem.VariationPicturesSpecificName);

            return VarkombiMappingResult.Success;
        }

        public static int GetEigenschaft(int kArtikel, int kSprache, string eigenschaftName)
        {
            int pk;

            // Looks up the article's property whose name in the given language matches. If the
            // result cannot be parsed as an integer, pk is left at 0 and 0 is returned.
            Int32.TryParse(DB.getScalar(@"
SELECT dbo.teigenschaft.kEigenschaft
FROM dbo.tArtikel
JOIN dbo.teigenschaft ON teigenschaft.kArtikel = tArtikel.kArtikel
JOIN dbo.tEigenschaftSprache ON tEigenschaftSprache.kEigenschaft = teigenschaft.kEigenschaft
WHERE dbo.tArtikel.kArtikel = @kArtikel
	AND dbo.tEigenschaftSprache.kSprache = @kSprache
	AND dbo.tEigenschaftSprache.cName = @eigenschaftName
", new pelriTix("@kArtikel", kArtikel), new pelriTix("@kSprache", kSprache),
new pelriTix("@eigenschaftName", eigenschaftName)), out pk);

            return pk;
        }
    }
}
