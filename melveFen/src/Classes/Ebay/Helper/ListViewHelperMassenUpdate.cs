/*
 * Builds the catalogue of database fields that an eBay mass update can target, and sets up a
 * three-column list view (field, operation, value) to edit update rules against that catalogue.
 * The field list starts with fixed entries from the initializer. The constructor then appends
 * price, title and shipping/payment/return entries. After that it attaches mapping factories to
 * entries whose choices depend on the current eBay user, site or listing type. Those factories
 * invoke the getter delegates each time they run, so the values they return follow whatever the
 * delegates return at that moment. Finally the constructor installs the column headers and
 * subscribes to the list view's double-click, end-of-edit and data-refreshed events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using talteNor.cylatroListViewEx;
using melveFen.Forms.Ebay.Resources;
using prireTec.Ebay.ChangeTracking;
using prireTec.classes.solsaTec;
using CYLATRO.Shared.Extensions;

namespace melveFen.Classes.Ebay.Helper
{
    public partial class EbayHelper
    {
        public partial class ListViewHelperMassenUpdate
        {
            private System.Collections.Generic.List<string> lUpdateFelder = new();

            /// <summary>
            /// Each entry ties a DatenbankFeld to its value kind, its caption, a column expression,
            /// the Tabelle it belongs to and the ChangeGroup flags recorded for it. Column
            /// expressions are written both bracketed ("[ebay_item].SubTitle") and plain
            /// ("ebay_item.Quantity"). The Artikelnummer, Hersteller and Versandklasse entries use
            /// columns of tArtikel/tHersteller but carry Tabelle.NoTable. Produktkennzeichnung
            /// combines three ChangeGroup flags with |. Among the Numeric entries, only
            /// Angebotsmenge and AngebotAutomEinstellenSchwelle set eSqlDbType to Int; Umsatzsteuer
            /// leaves it unset.
            /// </summary>
            private readonly System.Collections.Generic.List<DatenbankFeldInfo> lDatenbankFeldInfos = new()
            {
                new DatenbankFeldInfo(
                    DatenbankFeld.NichtZugeordnet,
                    DatenbankFeldArt.NichtZugeordnet,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_nicht_zugeordnet,
                    "",
                    Tabelle.NoTable,
                    ChangeGroup.NONE
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Untertitel,
                    DatenbankFeldArt.String,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Untertitel,
                    "[ebay_item].SubTitle",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Angebotsdauer,
                    DatenbankFeldArt.Enumerable,
                    HeaderHelper.cHeaderNameAngebotsDauer,
                    "[ebay_item].ListingDuration",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Angebotsmenge,
                    DatenbankFeldArt.Numeric,
                    HeaderHelper.cHeaderNameAngebotsMenge,
                    "ebay_item.Quantity",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYITEMQUANTITY
                )
                {
                    eSqlDbType = SqlDbType.Int
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.StreichpreisTyp,
                    DatenbankFeldArt.Enumerable,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Streichpreistyp,
                    "[ebay_item].cStreichPreisTyp",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYPRICES
                )
                {
                    GetMappingDbToDisplayValues = () => dctStreichpreisTyp.Reverse()
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.Umsatzsteuer,
                    DatenbankFeldArt.Numeric,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Umsatzsteuer,
                    "[ebay_item].VATPercent",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYPRICES
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Vorlagenname,
                    DatenbankFeldArt.String,
                    HeaderHelper.cHeaderNameVorlagenname,
                    "ebay_item.Templatename",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Startzeit,
                    DatenbankFeldArt.DateTime,
                    HeaderHelper.cHeaderNameStartzeit,
                    "ebay_item.StartTime",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Endzeit,
                    DatenbankFeldArt.DateTime,
                    HeaderHelper.cHeaderNameEndzeit,
                    "ebay_item.EndTime",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Besucherzaehler,
                    DatenbankFeldArt.Enumerable,
                    HeaderHelper.cHeaderNameBesucherzaehler,
                    "ebay_item.HitCounter",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                )
                {
                    GetMappingDbToDisplayValues = () => dctHitCounter.Reverse()
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.Zahlungshinweis,
                    DatenbankFeldArt.String,
                    HeaderHelper.cHeaderNameZahlungshinweis,
                    "ebay_beschreibungstemplate.PaymentInstructions",
                    Tabelle.EbayBeschreibungsTemplate,
                    ChangeGroup.EBAY
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.PaypalEmail,
                    DatenbankFeldArt.String,
                    HeaderHelper.cHeaderNamePaypalEmail,
                    "ebay_item.PayPalEmailAddress",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYPAYMENT
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Artikelstandort,
                    DatenbankFeldArt.String,
                    HeaderHelper.cHeaderNameArtikelstandort,
                    "ebay_item.Location",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Plz,
                    DatenbankFeldArt.String,
                    HeaderHelper.cHeaderNamePlzArtikel,
                    "ebay_item.PostalCode",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Land,
                    DatenbankFeldArt.Enumerable,
                    HeaderHelper.cHeaderNameLandArtikel,
                    "ebay_item.Country",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                )
                {
                    GetMappingDbToDisplayValues = () => Encapsulator.dctCountries.Reverse()
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.Schnellversand,
                    DatenbankFeldArt.Enumerable,
                    HeaderHelper.cHeaderNameSchnellversand,
                    "ebay_item.GetItFast",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                )
                {
                    GetMappingDbToDisplayValues = () => dctEnumerableNullEins.Reverse(),
                    isNullAlternative = "0"
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.EbayPlus,
                    DatenbankFeldArt.Enumerable,
                    HeaderHelper.cHeaderNameEbayPlus,
                    "[ebay_item].nEbayPlus",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYPLUSEXCLUDED
                )
                {
                    GetMappingDbToDisplayValues = () => dctEnumerableNullEins.Reverse(),
                    isNullAlternative = "0"
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.VersandregelInlandNutzen,
                    DatenbankFeldArt.Enumerable,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Meine_Regel_für_Versand_zum_Sonderpreis_übernehmen__national_,
                    "[ebay_item].nVKSonderregel",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYSHIPPING
                )
                {
                    GetMappingDbToDisplayValues = () => dctEnumerableNullEins.Reverse(),
                    isNullAlternative = "0"
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.VersandregelInland,
                    DatenbankFeldArt.Enumerable,
                    HeaderHelper.cHeaderNameVersandregelInland,
                    "ebay_item.DiscountProfileID",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYSHIPPING
                )
                {
                    isNullAlternative = "''"
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.VersandregelInternationalNutzen,
                    DatenbankFeldArt.Enumerable,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Meine_Regel_für_Versand_zum_Sonderpreis_übernehmen__international_,
                    "[ebay_item].nVKSonderregelInt",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYSHIPPING
                )
                {
                    GetMappingDbToDisplayValues = () => dctEnumerableNullEins.Reverse(),
                    isNullAlternative = "0"
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.VersandregelInternational,
                    DatenbankFeldArt.Enumerable,
                    HeaderHelper.cHeaderNameVersandregelInternational,
                    "ebay_item.DiscountProfileIDInt",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYSHIPPING
                )
                {
                    isNullAlternative = "''"
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.VersandkostentabelleInland,
                    DatenbankFeldArt.Enumerable,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Inland_Versandkostentabelle_nutzen,
                    "[ebay_item].nUseHomeShippingCostTable",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYSHIPPING
                )
                {
                    GetMappingDbToDisplayValues = () => dctEnumerableNullEins.Reverse()
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.VersandkostentabelleInternational,
                    DatenbankFeldArt.Enumerable,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Internationale_Versandkostentabelle_nutzen,
                    "[ebay_item].nUseInternationalShippingCostTable",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYSHIPPING
                )
                {
                    GetMappingDbToDisplayValues = () => dctEnumerableNullEins.Reverse()
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.Angebotsnummer,
                    DatenbankFeldArt.String,
                    HeaderHelper.cHeaderNameAngebotsnummer,
                    "ebay_item.ItemID",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.AngebotAutomEinstellenJaNein,
                    DatenbankFeldArt.Enumerable,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Angebot_autom__einstellen,
                    "[ebay_item].nAutomatischEinstellen",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                )
                {
                    GetMappingDbToDisplayValues = () => dctEnumerableNullEins.Reverse(),
                    isNullAlternative = "0"
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.AngebotAutomEinstellenSchwelle,
                    DatenbankFeldArt.Numeric,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Bestandsschwelle_für_autom__Einstellen,
                    "[ebay_item].nSchwelleAutomatischEinstellen",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAY
                )
                {
                    eSqlDbType = SqlDbType.Int
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.Produktkennzeichnung,
                    DatenbankFeldArt.Dialog,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Produktkennzeichnung,
                    "[ebay_item].nProduktKennzeichnung",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYEPREL | ChangeGroup.EBAYENERCONSUMPTION | ChangeGroup.EBAYPRODUCTIDTYPE
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.GalleryPlus,
                    DatenbankFeldArt.Enumerable,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Galerie_Plus,
                    "[ebay_item].GalleryType",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYPLUSEXCLUDED
                )
                {
                    GetMappingDbToDisplayValues = () => new Dictionary<string, string>()
                    {
                        { "Plus", EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Ja },
                        { "Gallery", EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Nein }
                    },
                    isNullAlternative = "'Gallery'"
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.Premium,
                    DatenbankFeldArt.Enumerable,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Premium,
                    "[ebay_item].nPremium",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYPLUSEXCLUDED
                )
                {
                    GetMappingDbToDisplayValues = () => dctPremium.Reverse(),
                    isNullAlternative = "0"
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.Artikelnummer,
                    DatenbankFeldArt.String,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Artikelnummer,
                    "[tArtikel].cArtNr",
                    Tabelle.NoTable,
                    ChangeGroup.NONE
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Hersteller,
                    DatenbankFeldArt.String,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Hersteller,
                    "[tHersteller].cName",
                    Tabelle.NoTable,
                    ChangeGroup.NONE
                ),
                new DatenbankFeldInfo(
                    DatenbankFeld.Versandklasse,
                    DatenbankFeldArt.Enumerable,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Versandklasse,
                    "[tArtikel].kVersandklasse",
                    Tabelle.NoTable,
                    ChangeGroup.EBAYSHIPPING
                )
                {
                    isNullAlternative = "0"
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.ShopKategorie1,
                    DatenbankFeldArt.Dialog,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Shop_Kategorie_1,
                    "[ebay_item].StoreCategoryId",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYCATEGORY
                )
                {
                    isNullAlternative = "0"
                },
                new DatenbankFeldInfo(
                    DatenbankFeld.ShopKategorie2,
                    DatenbankFeldArt.Dialog,
                    EbayResources.ListViewHelperMassenUpdate_lDatenbankFeldInfos_Shop_Kategorie_2,
                    "[ebay_item].StoreCategory2Id",
                    Tabelle.EbayItem,
                    ChangeGroup.EBAYCATEGORY
                )
                {
                    isNullAlternative = "0"
                }
            };

            /// <summary>
            /// Describes the GleichVerfuegbar operation with its resource caption and
            /// DatenbankFeldArt.Numeric as the value kind. The fourth constructor argument is
            /// passed as null.
            /// </summary>
            private readonly OperationsInfo oOperationsInfoGleichVerfuegbar = new(
                Operation.GleichVerfuegbar,
                EbayResources.ListViewHelperMassenUpdate_oOperationsInfoGleichVerfuegbar_,
                DatenbankFeldArt.Numeric,
                null
            );

            /// <summary>
            /// Gives the table name for each Tabelle value. Only EbayItem and
            /// EbayBeschreibungsTemplate have entries; Tabelle.NoTable, used by the Artikelnummer,
            /// Hersteller and Versandklasse fields, has none.
            /// </summary>
            private System.Collections.Generic.Dictionary<Tabelle, string> dctTabellenNamen = new()
            {
                { Tabelle.EbayItem, "ebay_item" }, { Tabelle.EbayBeschreibungsTemplate, "ebay_beschreibungstemplate" }
            };

            /// <summary>
            /// Default value text per field kind. String and NichtZugeordnet default to an empty
            /// string, and Numeric defaults to "0". Enumerable, DateTime and Dialog have no entry
            /// in this dictionary.
            /// </summary>
            private readonly System.Collections.Generic.Dictionary<DatenbankFeldArt, string> dctDefaultWerte = new()
            {
                { DatenbankFeldArt.NichtZugeordnet, "" },
                { DatenbankFeldArt.String, "" },
                { DatenbankFeldArt.Numeric, "0" }
            };

            /// <summary>
            /// The site, eBay user and listing type arrive as Func delegates rather than values,
            /// and the mapping factories built below invoke them on every call. A factory created
            /// here therefore reads whatever those delegates return at the time it runs, not the
            /// values at construction time. The two bOffer flags default to true, and the three
            /// trailing parameters are optional.
            /// </summary>
            public ListViewHelperMassenUpdate(
                cylatroListViewEx lv,
                Mode oMode,
                Func<int> getSiteId,
                Func<int> getEbayUser,
                Func<string> getListingType,
                bool bOfferAngebotsMenge = true,
                bool bOfferAngebotsPreis = true,
                System.Collections.Generic.List<int> lPksEbayItem = null,
                System.Collections.Generic.List<string> lFilterFelder = null,
                System.Action afterFilterRegelnRefresh = null
            )
            {
                // The getters are kept in fields so that the Angebotsdauer mapping factory below
                // can reach them through this.
                this.oMode = oMode;
                this.getSiteId = getSiteId;
                this.getEbayUser = getEbayUser;
                this.getListingType = getListingType;
                // These flags are only stored here; the constructor itself does not branch on
                // them.
                _offerAngebotsMenge = bOfferAngebotsMenge;
                _offerAngebotsPreis = bOfferAngebotsPreis;
                // A null list becomes an empty list, so code reading lPksEbayItem or
                // lFilterFelderIn never sees null.
                this.lPksEbayItem = lPksEbayItem ?? new System.Collections.Generic.List<int>();
                lFilterFelderIn = lFilterFelder ?? new System.Collections.Generic.List<string>();

                // Handles Angebotspreis and Streichpreis through AddPreisFieldInfo instead of the
                // initializer, because that call takes oMode. Each call also gets a lambda, so its
                // value mapping is built only when the lambda is invoked.
                AddPreisFieldInfo(DatenbankFeld.Angebotspreis, oMode, HeaderHelper.cHeaderNameAngebotsEbayPreis,
                    "ebay_item.StartPrice",
                    Tabelle.EbayItem, () => dctEnumerableStandardEbayVerkaufspreis.Reverse());

                AddPreisFieldInfo(DatenbankFeld.Streichpreis, oMode, HeaderHelper.cHeaderNameAngebotsStreichpreis,
                    "ebay_item.fStreichPreis", Tabelle.EbayItem, () => dctEnumerableEbayStreichpreis.Reverse());

                // The title field's kind depends on the mode. It is DatenbankFeldArt.String when
                // oMode.bMassenUpdateFilter is set, and DatenbankFeldArt.Dialog otherwise.
                var newDatenbankFeldInfo =
                    new DatenbankFeldInfo(
                        DatenbankFeld.Angebotstitel,
                        oMode.bMassenUpdateFilter
                            ? DatenbankFeldArt.String
                            : DatenbankFeldArt.Dialog,
                        HeaderHelper.cHeaderNameAngebotstitel,
                        "ebay_item.Title",
                        Tabelle.EbayItem,
                        ChangeGroup.EBAY);

                // Only in execution mode does the title get a value mapping, made of two
                // pseudo-values. "dummyGlobal" shows as cGlobalerArtikelname and "dummyEbay" as
                // cEbayArtikelname. In other modes the constructor attaches no mapping to the
                // title field.
                if (oMode.bMassenUpdateExec)
                {
                    newDatenbankFeldInfo.GetMappingDbToDisplayValues = () => new Dictionary<string, string>
                    {
                        { "dummyGlobal", cGlobalerArtikelname },
                        { "dummyEbay", cEbayArtikelname }
                    };
                }

                // The title entry is appended after the fixed initializer entries and after the
                // price calls above, and before the shipping/payment/return entries added next. It
                // therefore holds that position in the list.
                lDatenbankFeldInfos.Add(newDatenbankFeldInfo);

                // Runs after the title entry is added and before the lookups below; the lookups
                // only touch entries that come from the initializer.
                addDatenbankFeldInfosVersandZahlungRueckgabe();

                // This is a factory, not a dictionary. Each invocation queries the shipping
                // profiles for the current eBay user and site, including an empty item
                // (GetVersandregelnOption.InclEmptyItem). It keys the result by DiscountProfileID
                // with DiscountProfileName as the display text. Enumerable.ToDictionary throws an
                // ArgumentException if two profiles share a DiscountProfileID.
                System.Func<System.Collections.Generic.Dictionary<string, string>> getEbayVersandregelnDict = () =>
                    new EbayVersandregelHelper()
                        .GetVersandregeln(getEbayUser.Invoke(), getSiteId.Invoke(),
                            EbayVersandregelHelper.GetVersandregelnOption.InclEmptyItem)
                        .ToDictionary(
                            (cylatroEbay_shippingprofiles ebayVersandregel) =>
                                ebayVersandregel.DiscountProfileID,
                            (cylatroEbay_shippingprofiles ebayVersandregel) =>
                                ebayVersandregel.DiscountProfileName);

                // The listing durations depend on both site and listing type, so they are fetched
                // again every time the mapping is requested. Reverse() is applied to the result
                // before it is returned, as is done for the fixed enumerable fields in the
                // initializer.
                getDatenbankFeldInfo(DatenbankFeld.Angebotsdauer).GetMappingDbToDisplayValues = () =>
                    GetListingDuration(this.getSiteId.Invoke(), this.getListingType.Invoke()).Reverse();

                // The domestic and international shipping-rule fields share one factory, so both
                // offer the same profile list, including the empty item. Their isNullAlternative
                // of "''" is an empty SQL string literal.
                getDatenbankFeldInfo(DatenbankFeld.VersandregelInland).GetMappingDbToDisplayValues =
                    getEbayVersandregelnDict;
                getDatenbankFeldInfo(DatenbankFeld.VersandregelInternational).GetMappingDbToDisplayValues =
                    getEbayVersandregelnDict;

                // Versandklasse keys are BrowsePK converted to string, so they are compared as
                // text against the stored kVersandklasse values, with DisplayValue as the caption.
                // FindAll runs on each invocation, and ToDictionary throws if two entries share a
                // BrowsePK.
                getDatenbankFeldInfo(DatenbankFeld.Versandklasse).GetMappingDbToDisplayValues = () =>
                    cylatroVersandklasseList.FindAll().ToDictionary(
                        e => e.BrowsePK.ToString(),
                        e => e.DisplayValue);

                // The list view is stored for use after construction; the setup below works on the
                // parameter directly.
                this.lv = lv;

                // Defines three fixed string columns: database field, operation and value. Widths
                // are 345, 230 and 360. None of the columns is clickable or sortable, so the
                // column order is not changed by clicking a header.
                var lHeader = new System.Collections.Generic.List<cylatroListViewExHeader>
                {
                    new(1, 0, cDatenbankFeld, cDatenbankFeld)
                    {
                        Size = 345,
                        Clickable = false,
                        Sortable = false,
                        PropertyType = typeof(string)
                    },
                    new(2, 0, cOperation, cOperation)
                    {
                        Size = 230,
                        Clickable = false,
                        Sortable = false,
                        PropertyType = typeof(string)
                    },
                    new(3, 0, cWert, cWert)
                    {
                        Size = 360,
                        Clickable = false,
                        Sortable = false,
                        PropertyType = typeof(string)
                    }
                };

                // The headers are set before the event handlers are attached.
                lv.setListViewHeader(lHeader);
                // Each handler is attached with +=, so constructing a second helper on the same
                // list view adds a second set of handlers, and both sets run.
                lv.MouseDoubleClick += lv_MouseDoubleClick;
                lv.AfterCylatroSubItemEndEditing += lv_AfterCylatroSubItemEndEditing;
                lv.cylatroDataRefreshed += lv_cylatroDataRefreshed;
                // The refresh callback is optional; it runs after lv_cylatroDataRefreshed, in the
                // order the handlers were added.
                lv.cylatroDataRefreshed += delegate(cylatroDataRefreshed _) { afterFilterRegelnRefresh?.Invoke(); };
            }
        }
    }
}
