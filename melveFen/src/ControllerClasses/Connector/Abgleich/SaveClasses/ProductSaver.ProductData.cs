/*
 * Copies a connector Product onto a jallaZa record and writes per-language names for a variation
 * property. SaveProductData starts from the record returned by TryGetArtikel and overwrites most
 * of its fields. It resolves keys for tax class, units, manufacturer, shipping class and delivery
 * status from cached lists, and falls back to defaults where no match is found. It writes the
 * merged master flag back into the product, and it returns the record without calling Save on it.
 * SaveVariationI18Ns saves each language entry it touches on its own, and GetDateTime clamps
 * incoming dates to a usable range.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shared.Extensions;
using prireTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.solsaTec;

#endregion

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public partial class ProductSaver : EntitySaver
    {
        /// <summary>
        /// Translations whose language key is not positive are skipped. If two translations resolve
        /// to the same language, the second finds the entry added for the first and overwrites its
        /// cName.
        /// </summary>
        private void SaveVariationI18Ns(IEnumerable<ProductVariationI18n> i18Ns, cylatroEigenschaft eigenschaft)
        {
            // The list is enumerated once, and the same list is handed to GetLanguageKey for every
            // item.
            IEnumerable<ProductVariationI18n> enumerable = i18Ns.ToList();

            foreach (
                ProductVariationI18n i18N in
                    enumerable)
            {
                int kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18N.LanguageISO, enumerable);
                if (kSprache <= 0)
                    continue;

                cylatroEigenschaftsprache eigenschaftsprache = eigenschaft.Sprachen.FirstOrDefault(item => item.kSprache == kSprache);
                // A missing language entry is created with the property key and language key
                // filled in, so it can be saved right away.
                if (eigenschaftsprache == null)
                {
                    eigenschaftsprache = new cylatroEigenschaftsprache { kEigenschaft = eigenschaft.kEigenschaft, kSprache = kSprache };
                }

                eigenschaftsprache.cName = i18N.Name;
                eigenschaftsprache.Save();
                // Only entries not yet in Sprachen are added after the save.
                if (!eigenschaft.Sprachen.Contains(eigenschaftsprache))
                    eigenschaft.Sprachen.Add(eigenschaftsprache);
            }
        }

        private jallaZa SaveProductData(Product product, AckData savedManufacturer, out bool doppelteArtikelnummer)
        {
            // doppelteArtikelnummer is passed out exactly as TryGetArtikel sets it.
            jallaZa artikel = TryGetArtikel(product, out doppelteArtikelnummer);

            // This runs only for an existing record whose stored article number differs from the
            // incoming Sku. It must come before the assignment below, which overwrites cArtNr, and
            // it passes the flags as they stood before this update.
            if (artikel.kArtikel > 0 && !string.Equals(product.Sku, artikel.cArtNr))
            {
                AmazonMappingServiceDelegate.ArtikelnummerUpdate(artikel.kArtikel, product.Sku, artikel.IstVaterartikel, artikel.IstAktiv);
            }

            artikel.cArtNr = product.Sku;
            artikel.fVKNetto = (double)GetDefaultPrice(product.Prices);
            // A purchase price already above zero is kept; the product value is used only when the
            // stored one is zero or less.
            if (artikel.fEKNetto <= 0)
                artikel.fEKNetto = product.PurchasePrice;

            // Gross recommended price: for RecommendedRetailPrice 100 and Vat 19, 100 * (1 +
            // 19/100) = 119. The value is computed in decimal, then cast to double.
            artikel.fUVP = (double)((decimal)product.RecommendedRetailPrice*(1.0m + product.Vat/100.0m));
            artikel.cAnmerkung = product.Note;
            // When the first connector function's BerücksichtigeArtikelAktivFlag is false, the
            // article is always active; otherwise it follows product.IsActive.
            artikel.IstAktiv = (!_shop.ConnectorFunktionen.FirstOrEmpty().BerücksichtigeArtikelAktivFlag || product.IsActive);
            artikel.nMindestbestellmaenge = product.MinimumOrderQuantity;
            artikel.nMidestbestand = product.MinimumQuantity;
            // Once a record is a master it stays one. The merged flag is written back so later
            // steps see it on the product too.
            artikel.IstVaterartikel = (product.IsMasterProduct || artikel.IstVaterartikel);
            product.IsMasterProduct = artikel.IstVaterartikel;

            artikel.cBarcode = product.Ean;
            artikel.IstTopArtikel = product.IsTopProduct;
            artikel.fGewicht = product.ShippingWeight;
            artikel.IstNeu = product.isNewProduct;
            artikel.IstSeriennummernartikel = product.IsSerialNumber;
            artikel.IstTeilbar = product.IsDivisible;
            // An article that has a parts list endpoint id is never stock-managed, even if
            // ConsiderStock is set.
            artikel.IstLagerartikel = (product.ConsiderStock
                && (product.PartsListId == null || string.IsNullOrEmpty(product.PartsListId.EndpointId)));
            artikel.IstUeberverkaufMoeglich = product.PermitNegativeStock;
            artikel.cSuchbegriffe = product.Keywords;
            artikel.cTaric = product.Taric;
            artikel.cHerkunftsland = product.OriginCountry;

            // Store connectors keep any positive sort value and set the others to 1000000. Other
            // connectors take product.Sort when it is zero or more, and a negative value leaves
            // the stored sort unchanged.
            if (_shop.IsStoreConnector)
            {
                if (artikel.nSort <= 0)
                {
                    artikel.nSort = 1000000;
                }
            }
            else if (product.Sort >= 0)
            {
                artikel.nSort = product.Sort;
            }

            artikel.fArtGewicht = product.ProductWeight;
            artikel.cHAN = product.ManufacturerNumber;
            artikel.cSerie = product.SerialNumber;
            artikel.cISBN = product.Isbn;
            artikel.cUNNummer = product.UnNumber;
            artikel.cGefahrnr = product.HazardIdNumber;
            artikel.cASIN = product.Asin;
            artikel.fAbnahmeintervall = product.PackagingQuantity;
            artikel.cUPC = product.Upc;
            artikel.IstMHDArtikel = product.IsBestBefore;
            artikel.IstChargenArtikel = product.IsBatch;
            artikel.fMassMenge = product.MeasurementQuantity;
            artikel.fGrundpreisMenge = product.BasePriceQuantity;
            artikel.fBreite = product.Width;
            artikel.fHoehe = product.Height;
            artikel.fLaenge = product.Length;
            artikel.dErstelldatum = GetDateTime(product.CreationDate);
            // Availability and inflow dates fall back to DateTime.MinValue when invalid; the other
            // dates fall back to the current time.
            artikel.dErscheinungsdatum = GetDateTime(product.AvailableFrom, true);
            artikel.dMod = DateTime.Now;
            artikel.dNeuImSortiment = GetDateTime(product.NewReleaseDate);
            artikel.dZulaufVerfuegbarAm = GetDateTime(product.NextAvailableInflowDate, true);
            artikel.nZulaufVerfuegbarMenge = product.NextAvailableInflowQuantity;
            artikel.IstRabattfähig = product.Discountable;
            // Only a non-master product with no master endpoint id and at least one variation can
            // become a stock variation.
            artikel.IstLagervariation = (product.ConsiderVariationStock
                && String.IsNullOrEmpty(product.MasterProductId.EndpointId) && !product.IsMasterProduct
                && product.Variations.Any());
            // Without a host id, the first shipping class from the full list is used.
            artikel.kVersandklasse = product.ShippingClassId.HostId > 0
                ? product.ShippingClassId.HostId
                : cylatroVersandklasseList.FindAll().FirstOrEmpty().kVersandklasse;

            // An existing parent key is never overwritten.
            if (artikel.kVaterArtikel <= 0)
            {
                artikel.kVaterArtikel = product.MasterProductId.HostId;
            }

            artikel.kWarengruppe = product.ProductTypeId.HostId;

            if (product.ManufacturerId.HostId > 0)
            {
                artikel.kHersteller = product.ManufacturerId.HostId;
            }
            else if (savedManufacturer.Data.Any())
            {
                var savedHersteller =
                    savedManufacturer.Data[EntityType.Manufacturer];

                if (savedHersteller.Any())
                {
                    artikel.kHersteller = savedHersteller.FirstOrEmpty().HostId;
                }
            }

            artikel.kVerkaufsEinheit = _verkaufseinheitsprachen.FirstOrEmpty(item => item.cName == product.BasePriceUnitName).kEinheit;
            artikel.kMassEinheit = _maßeinheiten.FirstOrEmpty(item => item.cCode == product.MeasurementUnitCode || item.cDisplayCode == product.MeasurementUnitCode).kMassEinheit;

            // A non-negative Vat must match a rate in the current tax zone exactly: Vat 19 matches
            // fSteuersatz 19.0, but not 19.5. A negative Vat takes the tax class of the master
            // record, which is loaded by its host id.
            if (product.Vat >= 0)
                artikel.kSteuerklasse = _steuersätze.FirstOrEmpty(item => item.kSteuerzone == _kSteuerzone && (decimal)item.fSteuersatz == product.Vat).kSteuerklasse;
            else if (product.MasterProductId.HostId > 0)
            {
                var artikelTemp = new jallaZa(product.MasterProductId.HostId);
                artikel.kSteuerklasse = artikelTemp.kSteuerklasse;
            }

            // The standard tax class is the last fallback when no key above was positive.
            if (artikel.kSteuerklasse <= 0)
                artikel.kSteuerklasse = cylatroSteuerklasseList.FindByStandard(true).FirstOrEmpty().kSteuerklasse;

            // The base price is set only when a unit is found, either directly or through the
            // display code of the chosen sales unit. Otherwise a warning is logged and
            // GrundpreisAktiv stays as it was.
            if (product.ConsiderBasePrice && product.BasePriceDivisor > 0)
            {
                cylatroMasseinheit masseinheit = _maßeinheiten.FirstOrDefault(item => item.cDisplayCode == product.BasePriceUnitName
                                                                                  || item.kMassEinheit == product.BasePriceUnitId.HostId ||
                                                                                  item.cCode == product.BasePriceUnitCode || item.cDisplayCode == product.MeasurementUnitCode);
                if (masseinheit == null)
                {
                    var einhert = _verkaufseinheitsprachen.FirstOrDefault(item => item.kEinheit == artikel.kVerkaufsEinheit);
                    if (einhert != null)
                        masseinheit = _maßeinheiten.FirstOrDefault(item => item.cDisplayCode == einhert.cName);
                }

                if (masseinheit != null)
                {
                    artikel.GrundpreisAktiv = true;
                    artikel.fVPEWert = product.BasePriceDivisor;
                    artikel.kGrundPreisEinheit = masseinheit.kMassEinheit;
                }
                else
                {
                    Warn(string.Format("Grundpreiseinheit für Artikel '{0}' kann nicht gesetzt werden.", artikel.cArtNr));
                }
            }
            // With no supplier delivery time, the delivery status comes from the standard
            // language's translation. A name not yet known is created from all translations, an
            // empty name turns on automatic calculation, and a missing translation leaves the
            // fields untouched.
            if (product.SupplierDeliveryTime <= 0)
            {
                cylatroSpracheused standardSprache = cylatroSpracheusedList.Standard;
                ProductI18n productI18n = product.I18ns.FirstOrDefault(item => item.LanguageISO == standardSprache.cISO);

                if (productI18n != null)
                {
                    string lieferstatus = productI18n.DeliveryStatus;
                    if (!string.IsNullOrEmpty(lieferstatus))
                    {
                        int lieferStatuskey = _lieferstatus.FirstOrEmpty(item => item.kSprache == standardSprache.kSprache
                            && item.cName == lieferstatus).kLieferStatus;

                        if (lieferStatuskey <= 0)
                        {
                            lieferStatuskey = CreateLieferstatus(product.I18ns);
                        }

                        artikel.kLieferStatus = lieferStatuskey;
                    }
                    else
                    {
                        artikel.AutomatischeLiefertageberechnung = true;
                    }
                }
            }
            else
            {
                artikel.AutomatischeLiefertageberechnung = false;
                artikel.nLiefertageWennAusverkauft = product.SupplierDeliveryTime;
            }

            // Runs after the base-price block, so a unit set there is kept and this host id fills
            // only an empty key.
            if (artikel.kGrundPreisEinheit <= 0)
            {
                artikel.kGrundPreisEinheit = product.BasePriceUnitId.HostId;
            }

            return artikel;
        }

        /// <summary>
        /// Null dates, or dates outside 1800-01-01 to 9000-12-31, yield DateTime.MinValue when
        /// getNullResult is true and the current time otherwise. For example, 1799-12-31 with the
        /// default flag returns now.
        /// </summary>
        private DateTime GetDateTime(DateTime? value, bool getNullResult = false)
        {
            DateTime defaultValue = getNullResult ? DateTime.MinValue : DateTime.Now;

            if (value == null || value < new DateTime(1800, 1, 1) || value > new DateTime(9000, 12, 31))
                return defaultValue;

            return value.Value;
        }
    }
}
