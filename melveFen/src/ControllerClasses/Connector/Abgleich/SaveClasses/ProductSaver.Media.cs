/*
 * Writes incoming product data into local records: tiered prices, media files with their shop
 * links, translations and attributes, customer-group invisibilities, and product descriptions.
 * Most methods first look for a matching record in an in-memory list held on the article or on the
 * saver (_medienDateien, _medienDateiSprachen), create and save a new record only when none is
 * found, and add new prices, media files and visibilities to that list. Language and
 * customer-group keys are resolved through ConnectorSpecialValueGetter, and an entry whose key
 * comes back zero or less is skipped. SaveI18ns makes sure a standard-language text exists before
 * it writes descriptions per shop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public partial class ProductSaver : EntitySaver
    {
        /// <summary>
        /// The price record is chosen by customer and shop when kKunde is positive, else by
        /// customer group and shop when kKundengruppe is positive, else a fresh record is used;
        /// with kKunde 5 and kKundengruppe 2 only the customer lookup runs.
        /// </summary>
        void SavePreis(jallaZa artikel, int kKundengruppe, int kKunde, int kShop, ProductPrice price)
        {
            var priceStaffel = new cylatroPreis();
            if(kKunde > 0)
            {
                priceStaffel = artikel.Staffelpreise.FirstOrDefault(item => item.kKunde == kKunde &&
                                                                               item.kShop == kShop) ?? new cylatroPreis();
            }
            else if(kKundengruppe > 0)
            {
                priceStaffel =
                    artikel.Staffelpreise.FirstOrDefault(
                        item => item.kKundenGruppe == kKundengruppe && item.kShop == kShop) ?? new cylatroPreis();
            }

            // The key fields are overwritten with the passed values even on a found record, and
            // the record is saved before its details are processed, since each new detail copies
            // its kPreis.
            priceStaffel.kArtikel = artikel.kArtikel;
            priceStaffel.kKundenGruppe = kKundengruppe;
            priceStaffel.kKunde = kKunde;
            priceStaffel.kShop = kShop;
            priceStaffel.Save();
            // The price joins the article's list when no entry matches the group and shop, or when
            // no entry matches the customer and shop.
            if(!artikel.Staffelpreise.Any(item => item.kKundenGruppe == kKundengruppe && item.kShop == kShop) ||
               !artikel.Staffelpreise.Any(item => item.kKunde == kKunde && item.kShop == kShop))
            {
                artikel.Staffelpreise.Add(priceStaffel);
            }

            foreach(var detail in price.Items)
            {
                // When no tier starts at quantity 0, the tier at quantity 1 is moved to 0, so
                // tiers 1 and 10 are stored as 0 and 10. The check runs again on each pass, so
                // after the first change no later quantity-1 item is altered.
                if(price.Items.All(item => item.Quantity != 0) && detail.Quantity == 1)
                {
                    detail.Quantity = 0;
                }

                // A detail is matched by its starting quantity, so an incoming tier updates the
                // stored detail with the same nAnzahlAb instead of adding a second one.
                var staffelDetail =
                    priceStaffel.Staffelpreis.FirstOrDefault(item => item.nAnzahlAb == detail.Quantity);

                if(staffelDetail == null)
                {
                    staffelDetail = new cylatroPreisdetail();
                    staffelDetail.kPreis = priceStaffel.kPreis;
                    staffelDetail.nAnzahlAb = detail.Quantity;
                    priceStaffel.Staffelpreis.Add(staffelDetail);
                }

                // The net price is converted to the Wawi currency as a decimal and then stored as
                // a double.
                staffelDetail.fNettoPreis = (double)GetPriceForWawiCurrency((decimal)detail.NetPrice);
                staffelDetail.Save();
            }
        }

        /// <summary>
        /// Only media files whose HostId is not yet in _medienDateien are created, together with
        /// their shop link, translations and attributes; files already known are not changed.
        /// </summary>
        void SaveMediaFiles(IEnumerable<ProductMediaFile> mediaFiles, jallaZa artikel)
        {
            foreach(var mediaFile in mediaFiles)
            {
                var medienDatei = _medienDateien.FirstOrDefault(item => item.kMedienDatei == mediaFile.Id.HostId);
                if(medienDatei == null)
                {
                    medienDatei = new cylatroMediendatei();
                    medienDatei.kArtikel = artikel.kArtikel;
                    medienDatei.cPfad = mediaFile.Path;
                    medienDatei.cURL = mediaFile.Url;
                    medienDatei.cKategorie = mediaFile.MediaFileCategory;
                    medienDatei.cTyp = mediaFile.Type;
                    medienDatei.nSort = mediaFile.Sort;
                    medienDatei.Save();
                    // A shop link for the current shop is written only when the new file has no
                    // link yet.
                    if(cylatroMediendateishopList.FindByMedienDatei(medienDatei).FirstOrDefault() == null)
                    {
                        var mediendateiShop = new cylatroMediendateishop();
                        mediendateiShop.kMedienDatei = medienDatei.kMedienDatei;
                        mediendateiShop.kShop = _shop.kShop;
                        mediendateiShop.Save();
                    }

                    if(mediaFile.I18ns.Any())
                    {
                        SaveMediaFileI18ns(mediaFile.I18ns, medienDatei.kMedienDatei);
                    }

                    if(mediaFile.Attributes.Any())
                    {
                        SaveMediaAttributes(mediaFile.Attributes, medienDatei.kMedienDatei);
                    }

                    // Adding the file to the cache keeps a repeat of the same HostId later in this
                    // run from creating a second record.
                    _medienDateien.Add(medienDatei);
                }
            }
        }

        /// <summary>
        /// Every translation of every attribute becomes a new saved row with no lookup for an
        /// existing one. The language is resolved for each item, with the full set of attribute
        /// translations passed along.
        /// </summary>
        void SaveMediaAttributes(IEnumerable<ProductMediaFileAttr> attributes, int kMedienDatei)
        {
            var attributesList = attributes.ToList();
            foreach(var attr in attributesList.SelectMany(item => item.I18ns))
            {
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(attr.LanguageISO,
                                                                                   attributesList.SelectMany(
                                                                                       item => item.I18ns));

                if(kSprache > 0)
                {
                    var mediendateiattribut = new cylatroMediendateiattribut();
                    mediendateiattribut.kSprache = kSprache;
                    mediendateiattribut.kMedienDatei = kMedienDatei;
                    mediendateiattribut.cName = attr.Name;
                    mediendateiattribut.cWert = attr.Value;
                    mediendateiattribut.Save();
                }
            }
        }

        /// <summary>
        /// A translation is written only when its language resolves and _medienDateiSprachen has no
        /// entry for the same language and file.
        /// </summary>
        void SaveMediaFileI18ns(IEnumerable<ProductMediaFileI18n> i18ns, int kMedienDatei)
        {
            var i18NCollection = i18ns.ToList();
            foreach(var i18Nprod in i18NCollection)
            {
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18Nprod.LanguageISO, i18NCollection);
                if(kSprache > 0 &&
                   _medienDateiSprachen.FirstOrDefault(item => item.kSprache == kSprache &&
                                                               item.kMedienDatei == kMedienDatei) == null)
                {
                    var mediendateisprache = new cylatroMediendateisprache();
                    mediendateisprache.kSprache = kSprache;
                    mediendateisprache.kMedienDatei = kMedienDatei;
                    mediendateisprache.cName = i18Nprod.Name;
                    mediendateisprache.cBeschreibung = i18Nprod.Description;
                    mediendateisprache.Save();
                }
            }
        }

        /// <summary>
        /// Only missing visibility rows are created. A customer group whose endpoint id does not
        /// resolve for the current shop is skipped, and existing rows are left as they are.
        /// </summary>
        void SaveInvisibilities(IEnumerable<ProductInvisibility> invisibilities, jallaZa artikel)
        {
            foreach(var invisibility in invisibilities)
            {
                var kKundengruppe =
                    ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(invisibility.CustomerGroupId.EndpointId,
                                                                             _shop.kShop);
                if(kKundengruppe > 0)
                {
                    var sichtbarkeit =
                        artikel.Sichtbarkeiten.FirstOrDefault(
                            item => item.kKundenGruppe == kKundengruppe && item.kShop == _shop.kShop);

                    if(sichtbarkeit == null)
                    {
                        sichtbarkeit = new jallaZasichtbarkeit();
                        sichtbarkeit.kArtikel = artikel.kArtikel;
                        sichtbarkeit.kKundenGruppe = kKundengruppe;
                        sichtbarkeit.kShop = _shop.kShop;
                        sichtbarkeit.Save();
                        artikel.Sichtbarkeiten.Add(sichtbarkeit);
                    }
                }
            }
        }

        void SaveI18ns(IEnumerable<ProductI18n> i18Ns, jallaZa artikel, bool neuerArtikel)
        {
            var i18NCollection = i18Ns.ToList();
            // When no translation maps to the standard language, one is copied under the standard
            // ISO code. The copy comes from the entry matching _defaultLanguageISO that has a
            // name, or else from the first entry with any name; if no entry has a name, only a
            // warning is logged.
            if(i18NCollection.All(item => ConnectorSpecialValueGetter.Instance.GetLanguage(item.LanguageISO).kSprache !=
                                          cylatroSpracheusedList.Standard.kSprache))
            {
                Warn("Artikel " + artikel.cArtNr + ": Es wurden keine Daten für die Standardsprache '" +
                     cylatroSpracheusedList.Standard.cNameDeu +
                     "' hinterlegt. Als Grundlage wird eine andere Sprache gewählt.");
                var i18n = i18NCollection.FirstOrDefault(item =>
                                                         String.Equals(item.LanguageISO, _defaultLanguageISO,
                                                                       StringComparison.InvariantCultureIgnoreCase) &&
                                                         !String.IsNullOrEmpty(item.Name)) ??
                           i18NCollection.FirstOrDefault(item => !String.IsNullOrEmpty(item.Name));
                if(i18n != null)
                {
                    i18NCollection.Add(new ProductI18n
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
                    });
                }
                else
                {
                    Warn("Artikel " + artikel.cArtNr + ": Keine andere Sprache gefunden.");
                }
            }

            // The loop also covers the standard-language copy added above.
            foreach(var i18N in i18NCollection)
            {
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18N.LanguageISO, i18NCollection);
                // With the multishop licence active on an existing article, the shop-0 description
                // is written only when none exists for that language, and then the shop-specific
                // one is always written. A new article, or one without the licence, gets only the
                // shop-0 description.
                if(ConnectorMultiShopLicence.MultishopLizenzAktiv && !neuerArtikel)
                {
                    //Artikelbeschreibung in Standardshop vorhanden ?
                    if(!jallaZabeschreibungList.FindByArtikel(artikel.kArtikel).Where(item =>
                                                                                             item.kSprache == kSprache &&
                                                                                             item.kShop == 0).ToList()
                                                  .Any())
                    {
                        SaveI18n(artikel.kArtikel, 0, i18N, i18NCollection);
                    }

                    SaveI18n(artikel.kArtikel, _shop.kShop, i18N, i18NCollection);
                }
                else
                {
                    SaveI18n(artikel.kArtikel, 0, i18N, i18NCollection);
                }
            }
        }
    }
}
