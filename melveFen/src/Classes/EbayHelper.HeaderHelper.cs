/*
 * Builds the column set for the marketplace list views. The HeaderHelper constructor creates one
 * cylatroListViewExHeader per displayable field, each bound to a SQL select expression, and then
 * picks the visible columns and their order from the flags of an EbayHelper.Mode. Headers shared
 * by most views go into a master list. Planning, message, best-offer, transaction and checkout
 * headers are created on their own and appear only when a mode names them. Leftover headers are
 * then appended hidden, and the extra SQL members recorded per header are registered on the list
 * view. setListViewHeader is called as the very last step.
 */
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor;
using mellaRel;
using lanvaFen;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace melveFen.Classes
{
    public partial class EbayHelper
    {
        public partial class HeaderHelper
        {
            /// <summary>
            /// The ordered result that is handed to the list view at the end. Visible columns come
            /// first, in the order the chosen mode lists them. Hidden overfill columns follow, each
            /// marked StdVisible = false. The constructor is the only code shown that fills this
            /// list.
            /// </summary>
            List<cylatroListViewExHeader> lFinalHeaders = new List<cylatroListViewExHeader>();
            /// <summary>
            /// Maps a header to additional SQL select expressions that its column needs beside its
            /// own expression. An example is the raw columns a CASE expression reads. Entries are
            /// only applied near the end of the constructor, and only for headers that are actually
            /// in lFinalHeaders. Headers that are built but never placed in the final list
            /// contribute no extra SQL.
            /// </summary>
            Dictionary<cylatroListViewExHeader, List<string>> dctHeadersToOverfillSqls = new Dictionary<cylatroListViewExHeader, List<string>>();

            /// <summary>
            /// Builds every column the marketplace views can show, then picks the visible set and
            /// order for the mode in oMode and hides the rest. Exactly one mode branch is expected
            /// to apply, because the if/else chains take the first flag that matches. lv must not
            /// be null and must carry a supported cylatroObjectType.
            /// </summary>
            public HeaderHelper(EbayHelper.Mode oMode, cylatroListViewEx lv)
            {
                if (lv == null)
                    throw new ArgumentNullException("ListView darf nicht null sein!");

                // This runs before anything reads lv.cylatroObjectType. The Angebotsnummer header
                // further down picks its ItemID column from that type.
                checkListViewObjectType(lv.cylatroObjectType);

                // this.lv is assigned before the alien-item flag below is evaluated. The condition
                // is therefore read only after the list view is known to this instance.
                this.lv = lv;
                if (bIsEbayAlienItemAffected)
                {
                    // Registers an extra select member that aliases the configured ebay_item field
                    // as cAnyEbayItemField. The string is built with string.Format, so the column
                    // name in cAnyEbayItemField is inserted between "ebay_item." and the alias.
                    lv.addSqlOverfillMember(string.Format("ebay_item.{0} AS cAnyEbayItemField", cAnyEbayItemField));
                }

                // Master list of headers offered in most modes. In the non-deprecated,
                // non-best-offer modes, every header here that is not chosen as visible is later
                // appended as a hidden column. Headers created without being added here appear
                // only when a mode lists them explicitly.
                List<cylatroListViewExHeader> lAll = new List<cylatroListViewExHeader>();
                // The header is created by the helper, added to lAll and then adjusted on the
                // following lines. Size, default sort and SQL type are all set after creation.
                lAll.Add(oHeaderAngebotstitel = getHeaderAndPrepareOverfillMemberAlien(1, 0, cHeaderNameAngebotstitel, "Title"));
                oHeaderAngebotstitel.Size = 325;
                // Descending default sort on the title is skipped in the Kundenanfragen mode. In
                // that mode the "Versendet am" message header, which carries its own descending
                // StdOrderBy, is placed first instead.
                if (!oMode.bAngeboteKundenanfragen)
                    oHeaderAngebotstitel.StdOrderBy = talteNor.OrderBy.SortierungAbsteigend;
                oHeaderAngebotstitel.SQLDbType = System.Data.SqlDbType.VarChar;

                // RoundAnzahlStellen = 0 displays stock and availability as whole numbers. A
                // stored 4.6 would therefore show as 5, assuming ordinary rounding.
                lAll.Add(oHeaderBestand = new cylatroListViewExHeader(2, 0, "Bestand", "vLagerbestandEx.fLagerbestand") { RoundHeader = true, RoundAnzahlStellen = 0 });
                lAll.Add(oHeaderVerfuegbar = new cylatroListViewExHeader(3, 0, "Verfügbar", "vLagerBestandEx.fVerfuegbar") { RoundHeader = true, RoundAnzahlStellen = 0 });
                // Unlike the title call, this call passes an OptionalParameterCollection. Its
                // cFieldAlien names "QuantityAvailable" while the regular field name is
                // "Quantity", so the two sources use different columns for this header.
                lAll.Add(oHeaderAngebotsmenge = getHeaderAndPrepareOverfillMemberAlien(4, 0, cHeaderNameAngebotsmenge, "Quantity", new OptionalParameterCollection() { cFieldAlien = "QuantityAvailable" }));
                lAll.Add(oHeaderMaximaleMenge = new cylatroListViewExHeader(163, 0, "Maximale Menge", "ebay_item.MaxQuantity"));
                oHeaderAngebotsmenge.SQLDbType = System.Data.SqlDbType.Int;

                lAll.Add(oHeaderAngebotspreis = getHeaderAndPrepareOverfillMemberAlien(5, 0, cHeaderNameAngebotspreis, "StartPrice"));
                oHeaderAngebotspreis.RoundHeader = true;
                oHeaderAngebotspreis.RoundAnzahlStellen = 2;
                oHeaderAngebotspreis.SQLDbType = System.Data.SqlDbType.Money;

                // The column is read through cSqlArtikelPreis under the alias nArtikelpreis. The
                // next line records tArtikel.fEbayPreis as an overfill member for this header.
                // That member is only added to the query if the header ends up in lFinalHeaders.
                lAll.Add(oHeaderArtikelpreis = new cylatroListViewExHeader(6, 0, "Artikelpreis", string.Format("{0} AS nArtikelpreis", cSqlArtikelPreis)) { RoundHeader = true, RoundAnzahlStellen = 2 });
                dctHeadersToOverfillSqls.addToOrSetListValue(oHeaderArtikelpreis, "tArtikel.fEbayPreis AS dEbayPreis_EbayHelper");

                lAll.Add(oHeaderUntertitel = new cylatroListViewExHeader(7, 0, "Untertitel", "ebay_item.SubTitle") { Size = 325 });
                lAll.Add(oHeaderVorlagenname = new cylatroListViewExHeader(8, 0, cHeaderNameVorlagenname, "ebay_item.TemplateName") { Size = 325 });
                lAll.Add(oHeaderTyp = getHeaderAndPrepareOverfillMemberAlien(9, 0, cHeaderNameTyp, "ListingType"));

                oHeaderTyp.SQLDbType = System.Data.SqlDbType.VarChar;
                // ValueMappings turns a raw stored value into the text shown in the cell. With
                // these three entries, a stored "FixedPriceItem" displays as "Festpreis" and a
                // stored "Dutch" as "Multi".
                oHeaderTyp.ValueMappings.pushValue(cChinese, "Auktion");
                oHeaderTyp.ValueMappings.pushValue("FixedPriceItem", "Festpreis");
                oHeaderTyp.ValueMappings.pushValue("Dutch", "Multi");

                oHeaderVerknuepfungZuKatalogdatenAktiv = new cylatroListViewExHeader(10, 0, cHeaderNameVerknuepfungZuKatalogdatenAktiv, "ebay_item.CategoryMappingAllowed") { Size = 190 };
                // The boolean display mapping is attached before the header is added to lAll. Both
                // act on the same object, so the order of these two steps does not change the
                // result.
                pushBoolBinary(oHeaderVerknuepfungZuKatalogdatenAktiv);
                lAll.Add(oHeaderVerknuepfungZuKatalogdatenAktiv);

                // The CASE shows the current server time only when both ScheduleDate and
                // ScheduleTime are NULL and ScheduleServerSide is a value other than 'Y'.
                // Otherwise it concatenates date, a space and time, so date "D" and time "T" give
                // "D T". A NULL ScheduleServerSide makes the != 'Y' test unknown, which falls
                // through to the ELSE branch.
                lAll.Add(oHeaderGeplanteStartzeit = new cylatroListViewExHeader(11, 0, "Geplante Startzeit", @"
CASE WHEN ebay_item.ScheduleDate IS NULL AND ebay_item.ScheduleTime IS NULL AND ebay_item.ScheduleServerSide != 'Y' THEN CAST(GETDATE() AS VARCHAR(MAX))
ELSE ebay_item.ScheduleDate + ' ' + ebay_item.ScheduleTime 
END AS cPlannedStartTime") { DateFormat = talteNor.cylatroListViewEx.cylatroListViewExHeader.DateTimeFormat.dateAndTimeMinuteWithHourSeparator });

                // ScheduleServerSide is selected separately as an overfill member for this header.
                // Outside the CASE, the flag the CASE tests is therefore also available as its own
                // column.
                dctHeadersToOverfillSqls.addToOrSetListValue(oHeaderGeplanteStartzeit, "ebay_item.ScheduleServerSide");

                lAll.Add(oHeaderDauer = new cylatroListViewExHeader(12, 0, "Dauer", "ebay_item.ListingDuration"));
                // The dictionary is used in reverse: each entry's Value is pushed as the raw value
                // and its Key as the display text. Adding a new duration entry therefore needs the
                // stored code as the value and the label as the key.
                foreach (KeyValuePair<string, string> kvp in dctListingDurationAll)
                {
                    oHeaderDauer.ValueMappings.pushValue(kvp.Value, kvp.Key);
                }

                lAll.Add(oHeaderStartzeit = getHeaderAndPrepareOverfillMemberAlien(13, 0, cHeaderNameStartzeit, "StartTime"));
                // nHeaderSizeDateTime is the width used for every date/time column in this
                // constructor, so start and end time share it with the planning, checkout and
                // transaction dates.
                oHeaderStartzeit.Size = nHeaderSizeDateTime;
                oHeaderStartzeit.SQLDbType = System.Data.SqlDbType.DateTime;
                lAll.Add(oHeaderEndzeit = getHeaderAndPrepareOverfillMemberAlien(14, 0, cHeaderNameEndzeit, "EndTime"));
                oHeaderEndzeit.Size = nHeaderSizeDateTime;
                oHeaderEndzeit.SQLDbType = System.Data.SqlDbType.DateTime;

                lAll.Add(oHeaderMindestpreis = new cylatroListViewExHeader(15, 0, "Mindestpreis", "ebay_item.ReservePrice") { RoundHeader = true, RoundAnzahlStellen = 2 });

                lAll.Add(oHeaderSofortkaufpreis = getHeaderAndPrepareOverfillMemberAlien(16, 0, "Sofortkaufpreis", "BuyItNowPrice"));
                oHeaderSofortkaufpreis.RoundHeader = true;
                oHeaderSofortkaufpreis.RoundAnzahlStellen = 2;
                oHeaderSofortkaufpreis.SQLDbType = System.Data.SqlDbType.Money;

                lAll.Add(oHeaderSofortUndNeu = new cylatroListViewExHeader(17, 0, "Sofort & Neu", "ebay_item.NowAndNew"));
                pushBoolBinary(oHeaderSofortUndNeu);

                // This header and the next three use "SS_" prefixed field names through the
                // alien-aware helper. Each one gets its rounding or SQL type set right after
                // creation, because the helper call itself takes no such options.
                lAll.Add(oHeaderAktuellerPreis = getHeaderAndPrepareOverfillMemberAlien(18, 0, "Aktueller Preis", "SS_CurrentPrice"));
                oHeaderAktuellerPreis.RoundHeader = true;
                oHeaderAktuellerPreis.RoundAnzahlStellen = 2;
                oHeaderAktuellerPreis.SQLDbType = System.Data.SqlDbType.Money;

                lAll.Add(oHeaderHoechstbietender = getHeaderAndPrepareOverfillMemberAlien(19, 0, "Höchstbietender", "SS_HighBidderUserId"));
                oHeaderHoechstbietender.Size = 170;
                oHeaderHoechstbietender.SQLDbType = System.Data.SqlDbType.VarChar;

                lAll.Add(oHeaderAnzahlBietender = getHeaderAndPrepareOverfillMemberAlien(20, 0, cHeaderNameAnzahlBietender, "SS_BidderCount"));
                oHeaderAnzahlBietender.SQLDbType = System.Data.SqlDbType.Int;

                // Id 65 sits out of sequence among the ids around it. The first constructor
                // argument is passed as given, and the header is still placed in lAll at this
                // point in the list order.
                lAll.Add(oHeaderAnzahlGebote = getHeaderAndPrepareOverfillMemberAlien(65, 0, cHeaderNameAnzahlGebote, "SS_BidCount"));
                oHeaderAnzahlGebote.SQLDbType = System.Data.SqlDbType.Int;

                lAll.Add(oHeaderBesucherzaehler = new cylatroListViewExHeader(21, 0, cHeaderNameBesucherzaehler, "ebay_item.HitCounter"));
                // pushValues fills ValueMappings from dctHitCounter. The same helper with the same
                // false flag is used for dispatch time and premium images further down.
                pushValues(oHeaderBesucherzaehler, dctHitCounter, false);

                // The template's PaymentInstructions are cast to VARCHAR(MAX) and exposed under
                // the alias cZahlunghinweis, so the column is read under that alias rather than
                // its source name.
                lAll.Add(oHeaderZahlungshinweis = new cylatroListViewExHeader(22, 0, cHeaderNameZahlungshinweis, "CAST(ebay_beschreibungstemplate.PaymentInstructions AS VARCHAR(MAX)) AS cZahlunghinweis"));

                lAll.Add(oHeaderPreisvorschlagEbayItem = new cylatroListViewExHeader(23, 0, "Preisvorschlag", "ebay_item.BestOfferEnabled"));
                pushBoolBinary(oHeaderPreisvorschlagEbayItem);

                lAll.Add(oHeaderPreisvorschlagMininum = new cylatroListViewExHeader(24, 0, "Preisvorschlag Minimum", "ebay_item.BestOfferMinPrice") { Size = 140, RoundHeader = true, RoundAnzahlStellen = 2 });
                lAll.Add(oHeaderPreisvorschlagAutoAccept = new cylatroListViewExHeader(25, 0, "Preisvorschlag Auto-Accept", "ebay_item.BestOfferAutoAcceptPrice") { Size = 160, RoundHeader = true, RoundAnzahlStellen = 2 });

                lAll.Add(oHeaderWaehrungEbayItem = new cylatroListViewExHeader(26, 0, "Währung", "ebay_de_waehrung.Description AS cWaehrung"));
                lAll.Add(oHeaderZahlungsartEbayItem = new cylatroListViewExHeader(27, 0, "Zahlungsart", "ebay_item.PaymentMethods"));

                lAll.Add(oHeaderPaypalEmail = new cylatroListViewExHeader(28, 0, cHeaderNamePaypalEmail, "ebay_item.PayPalEmailAddress") { Size = 170 });
                lAll.Add(oHeaderBearbeitungszeit = new cylatroListViewExHeader(29, 0, cHeaderNameBearbeitungszeit, "ebay_item.DispatchTimeMax"));
                pushValues(oHeaderBearbeitungszeit, dctDispatchTimeMax, false);

                lAll.Add(oHeaderLot = new cylatroListViewExHeader(30, 0, "Lot", "ebay_item.LotSize"));
                // SUM over ebay_transaction.QuantityPurchased is wrapped in ISNULL, so an item
                // with no transaction rows shows 0 rather than an empty cell. SqlAggregation =
                // true marks this expression as an aggregate, as is also done for the MAX on
                // tversand.dErstellt below.
                lAll.Add(oHeaderAnzahlVerkauft = new cylatroListViewExHeader(31, 0, "Anzahl verkauft", "ISNULL(SUM(ebay_transaction.QuantityPurchased), 0) AS nVerkauft") { SqlAggregation = true });
                lAll.Add(oHeaderReserviert = new cylatroListViewExHeader(32, 0, "Reserviert", "vLagerBestandEx.fReserviert") { RoundHeader = true, RoundAnzahlStellen = 0 });
                lAll.Add(oHeaderLagerKleinerNull = new cylatroListViewExHeader(33, 0, "Lager < 0", "tArtikel.cLagerKleinerNull"));
                // tArtikel.cLagerKleinerNull stores "Y" or "N", shown as "Ja" or "Nein". Any other
                // stored value has no mapping entry here.
                oHeaderLagerKleinerNull.ValueMappings.pushValue("Y", "Ja");
                oHeaderLagerKleinerNull.ValueMappings.pushValue("N", "Nein");

                lAll.Add(oHeaderArtikelstandort = new cylatroListViewExHeader(34, 0, cHeaderNameArtikelstandort, "ebay_item.Location"));
                lAll.Add(oHeaderPlzArtikel = new cylatroListViewExHeader(35, 0, cHeaderNamePlzArtikel, "ebay_item.PostalCode AS cPostalCodeEbayItem"));
                lAll.Add(oHeaderLandArtikel = new cylatroListViewExHeader(36, 0, cHeaderNameLandArtikel, "ebay_de_laender.Description"));
                lAll.Add(oHeaderShipToLocations = new cylatroListViewExHeader(37, 0, "Versandländer", "ebay_item.ShipToLocations"));

                lAll.Add(oHeaderSchnellversand = new cylatroListViewExHeader(38, 0, cHeaderNameSchnellversand, "ebay_item.GetItFast"));
                pushBoolBinary(oHeaderSchnellversand);

                lAll.Add(oHeaderVersandkostenUebernimmtVerkaeufer = new cylatroListViewExHeader(39, 0, cHeaderNameVersandkostenUebernimmtVerkaeufer, "ebay_item.ShippingTerms") { Size = 200 });
                // ShippingTerms is shown as a yes/no answer to "seller pays shipping":
                // "SellerPays" maps to "Ja" and "BuyerPays" to "Nein".
                oHeaderVersandkostenUebernimmtVerkaeufer.ValueMappings.pushValue("SellerPays", "Ja");
                oHeaderVersandkostenUebernimmtVerkaeufer.ValueMappings.pushValue("BuyerPays", "Nein");

                lAll.Add(oHeaderGewicht = new cylatroListViewExHeader(42, 0, "Gewicht", "ebay_item.fGewicht") { RoundHeader = true, RoundAnzahlStellen = 2 });
                lAll.Add(oHeaderRuecknahmeAkzeptiert = new cylatroListViewExHeader(43, 0, cHeaderNameRuecknahmeAkzeptiert, "ebay_item.nReturnPolicy") { Size = 150 });
                pushBoolBinary(oHeaderRuecknahmeAkzeptiert);

                lAll.Add(oHeaderUrl = new cylatroListViewExHeader(45, 0, "URL", "ebay_item.ListingURL"));
                // The helper gets "cArtNr" as the regular field, with cTableNotAlien "tArtikel"
                // and cFieldAlien "SKU". The article number is read from the article table in the
                // regular case and from the SKU field in the alien case.
                lAll.Add(oHeaderArtikelnummer = getHeaderAndPrepareOverfillMemberAlien(46, 0, "Artikelnummer", "cArtNr", new OptionalParameterCollection() { cFieldAlien = "SKU", cTableNotAlien = "tArtikel" }));
                lAll.Add(oHeaderKategorieArtikel = new cylatroListViewExHeader(47, 0, "Kategorie (Artikel)", "tkategorie.cName AS cArtikelKategorieName"));

                lAll.Add(oHeaderVariationenAktiv = new cylatroListViewExHeader(52, 0, "Variationen aktiv", "ebay_item.nVariationenAktiv"));
                pushBoolBinary(oHeaderVariationenAktiv);

                lAll.Add(oHeaderPremiumBilder = new cylatroListViewExHeader(54, 0, "Premium (Bilder)", "ebay_item.nPremium"));
                pushValues(oHeaderPremiumBilder, dctPremium, false);

                lAll.Add(oHeaderGebuehren = new cylatroListViewExHeader(55, 0, cHeaderNameGebuehren, "ebay_item.TotalFees") { RoundHeader = true, RoundAnzahlStellen = 2 });
                lAll.Add(oHeaderUmsatzsteuer = getHeaderAndPrepareOverfillMemberAlien(56, 0, "Umsatzsteuer", "VATPercent"));
                oHeaderUmsatzsteuer.RoundHeader = true;
                oHeaderUmsatzsteuer.RoundAnzahlStellen = 2;
                oHeaderUmsatzsteuer.SQLDbType = System.Data.SqlDbType.Real;

                lAll.Add(oHeaderBenutzer = new cylatroListViewExHeader(57, 0, cHeaderNameBenutzer, "ebay_user.Name AS cEbayUserName"));
                // Builds the platform label from the user's environment and the site's top-level
                // domain. Umgebung 'Sandbox' with TopLevelDomain 'de' gives "sandbox.de". Any
                // other Umgebung, including NULL, takes the ELSE branch and gives "ebay.de".
                lAll.Add(oHeaderPlattform = new cylatroListViewExHeader(58, 0, "Plattform", @"
CASE WHEN ebay_user.Umgebung = 'Sandbox' 
THEN 'sandbox' 
ELSE 'ebay' END 
    + '.' + ebay_sites.TopLevelDomain
        AS cPlattform"));
                // Both source columns of the CASE above are also selected as overfill members
                // under their own names. This is done with the list variant addToOrSetListValues,
                // because there are two of them.
                dctHeadersToOverfillSqls.addToOrSetListValues(oHeaderPlattform, new List<string>() { @"ebay_user.Umgebung AS cEbayUserUmgebung_EbayHelper", @"ebay_sites.TopLevelDomain" });

                lAll.Add(oHeaderGalerie = new cylatroListViewExHeader(59, 0, "Galerie", "ebay_item.GalleryType"));
                lAll.Add(oHeaderSku = getHeaderAndPrepareOverfillMemberAlien(60, 0, "SKU", "SKU"));
                oHeaderSku.SQLDbType = System.Data.SqlDbType.VarChar;
                lAll.Add(oHeaderFeatures = new cylatroListViewExHeader(61, 0, "Features", "ebay_item.ListingEnhancement"));
                // Chooses the ItemID source by the list view's object type. For example,
                // cylatroEbay_checkout selects ebay_checkoutpos.ItemID and cylatroEbay_alienitem
                // selects ebay_alienitem.ItemID. Any type not named in the chain falls through to
                // ebay_bestoffer.ItemID.
                lAll.Add(oHeaderAngebotsnummer = new cylatroListViewExHeader(62, 0, cHeaderNameAngebotsnummer, lv.cylatroObjectType == typeof(cylatroEbay_item) ? "ebay_item.ItemID" : lv.cylatroObjectType == typeof(cylatroEbay_data_membermessage_in) ? "ebay_data_membermessage_in.ItemID" : lv.cylatroObjectType == typeof(cylatroEbay_transaction) ? "ebay_transaction.ItemID" : lv.cylatroObjectType == typeof(cylatroEbay_alienitem) ? "ebay_alienitem.ItemID" : lv.cylatroObjectType == typeof(cylatroEbay_checkout) ? "ebay_checkoutpos.ItemID" : "ebay_bestoffer.ItemID") { SQLDbType = System.Data.SqlDbType.VarChar });
                // The regular field is whatever cAnyEbayItemField names, the same field aliased at
                // the top of the constructor. The alien variant reads kAlienItem.
                lAll.Add(oHeaderInterneNummerEbayOrAlienItem = getHeaderAndPrepareOverfillMemberAlien(64, 0, "Interne Nummer (Vorlage/Angebot)", cAnyEbayItemField, new OptionalParameterCollection() { cFieldAlien = "kAlienItem" }));

                oHeaderInterneNummerEbayOrAlienItem.Size = 180;
                oHeaderInterneNummerEbayOrAlienItem.SQLDbType = System.Data.SqlDbType.Int;

                // The planning headers are not added to lAll. They appear only through the
                // Geplante branches: Planungsstart, Status and Alle X Tage as visible columns, and
                // the other three as hidden overfill.
                oHeaderPlanungsstart = new cylatroListViewExHeader(96, 0, "Planungsstart", "ebay_planung.dPlanungsbeginn") { Size = nHeaderSizeDateTime };
                oHeaderStatusPlanung = new cylatroListViewExHeader(97, 0, "Status", "ebay_planung.cStatus");
                // Single-letter planning states are shown as words: N = Neu, A = Aktiv, U =
                // Update, D = Wird gelöscht.
                oHeaderStatusPlanung.ValueMappings.pushValue("N", "Neu");
                oHeaderStatusPlanung.ValueMappings.pushValue("A", "Aktiv");
                oHeaderStatusPlanung.ValueMappings.pushValue("U", "Update");
                oHeaderStatusPlanung.ValueMappings.pushValue("D", "Wird gelöscht");
                oHeaderAlleXTage = new cylatroListViewExHeader(98, 0, "Alle X Tage", "ebay_planung.nAlleXtage");
                oHeaderPlanungsname = new cylatroListViewExHeader(99, 0, "Planungsname", "ebay_planung.cPlanungsname") { Size = 325 };
                oHeaderPlanungsende = new cylatroListViewExHeader(100, 0, "Planungsende", "ebay_planung.dPlanungsende") { Size = nHeaderSizeDateTime };
                oHeaderAlleXTageUhrzeit = new cylatroListViewExHeader(101, 0, "Alle X Tage Uhrzeit", "ebay_planung.cAlleXuhrzeit") { Size = 110 };

                #region deprecated
                // Best-offer headers kept in their own list. In the Preisvorschlaege mode the
                // whole list is appended as hidden overfill, minus any already shown. Several of
                // them are also named directly in that mode's visible list.
                List<cylatroListViewExHeader> l_Angebotpreisvorschlaege = new List<cylatroListViewExHeader>();
                l_Angebotpreisvorschlaege.Add(oHeaderPreisvorschlagBestOffer = new cylatroListViewExHeader(151, 0, "Preisvorschlag", "ebay_bestoffer.Price") { StdOrderBy = talteNor.OrderBy.SortierungAbsteigend });
                l_Angebotpreisvorschlaege.Add(oHeaderWaehrungEbayBestOffer = new cylatroListViewExHeader(159, 0, "Währung", "ebay_bestoffer.Currency"));
                l_Angebotpreisvorschlaege.Add(oHeaderAnzahlEbayBestOffer = new cylatroListViewExHeader(152, 0, "Anzahl", "ebay_bestoffer.Quantity"));
                l_Angebotpreisvorschlaege.Add(oHeaderEbayNameKaeuferBestOffer = new cylatroListViewExHeader(161, 0, cHeaderNameEbayNameKaeufer, "ebay_bestoffer.UserID") { Size = 170 });
                l_Angebotpreisvorschlaege.Add(oHeaderGegenpreis = new cylatroListViewExHeader(153, 0, "Gegenpreis", "ebay_bestoffer.CounterPrice"));
                l_Angebotpreisvorschlaege.Add(oHeaderGegenanzahl = new cylatroListViewExHeader(154, 0, "Gegenanzahl", "ebay_bestoffer.CounterQuantity"));
                l_Angebotpreisvorschlaege.Add(oHeaderNachricht = new cylatroListViewExHeader(155, 0, "Nachricht", "ebay_bestoffer.Message") { Size = 170 });
                l_Angebotpreisvorschlaege.Add(oHeaderEmailBestOffer = new cylatroListViewExHeader(157, 0, "Email", "ebay_bestoffer.Email") { Size = 170 });
                l_Angebotpreisvorschlaege.Add(oHeaderFeedbackScore = new cylatroListViewExHeader(160, 0, "Feedback Score", "ebay_bestoffer.FeedbackScore"));
                l_Angebotpreisvorschlaege.Add(oHeaderAblaufszeit = new cylatroListViewExHeader(156, 0, "Ablaufszeit", "ebay_bestoffer.ExpirationTime") { Size = nHeaderSizeDateTime });
                l_Angebotpreisvorschlaege.Add(oHeaderGegennachricht = new cylatroListViewExHeader(162, 0, "Gegennachricht", "ebay_bestoffer.CounterMessage") { Size = 170 });
                l_Angebotpreisvorschlaege.Add(oHeaderPreisvorschlagsnummer = new cylatroListViewExHeader(158, 0, "Preisvorschlagsnummer", "ebay_bestoffer.BestOfferID") { Size = nHeaderSizeDateTime });

                // Messages In
                oHeaderVersendetAm = new cylatroListViewExHeader(164, 0, "Versendet am", "ebay_data_membermessage_in.CreationDate") { Size = nHeaderSizeDateTime, StdOrderBy = talteNor.OrderBy.SortierungAbsteigend };
                oHeaderAbsender = new cylatroListViewExHeader(167, 0, "Absender", "ebay_data_membermessage_in.QuestionSenderID") { Size = 170 };
                oHeaderBetreff = new cylatroListViewExHeader(165, 0, "Betreff", "ebay_data_membermessage_in.QuestionSubject") { Size = 325 };
                oHeaderOeffentlich = new cylatroListViewExHeader(166, 0, "Öffentlich", "ebay_data_membermessage_in.QuestionDisplayToPublic");
                pushBoolBinary(oHeaderOeffentlich);
                oHeaderInterneNummerEbayDataMemberMessageIn = new cylatroListViewExHeader(168, 0, "Interne Nummer (Kundenanfrage)", "ebay_data_membermessage_in.kMemberMessageIn") { Size = 190 };



                // sonstige Angebote
                oHeaderCheckout = new cylatroListViewExHeader(66, 0, "Checkout", string.Format("ISNULL(ebay_transaction.nCheckout, 0) AS {0}", cOverfillEbayTransactionCheckout));
                oHeaderCheckout.ValueMappings.pushValue("0", "");
                oHeaderCheckout.ValueMappings.pushValue(1, "eBay");
                oHeaderCheckout.ValueMappings.pushValue(2, "eA");

                oHeaderTransaktionsnummer = new cylatroListViewExHeader(67, 0, cHeaderNameTransaktionsnummer, "ebay_transaction.TransactionID") { Size = 120 };
                // The paid date depends on the checkout payment method. For PayPal it is the
                // checkout creation date, but only when cPaymentStatus is 'NoPaymentFailure', and
                // NULL otherwise. Every other payment method uses tbestellung.dBezahlt. A PayPal
                // checkout with status 'Pending' therefore shows no paid date.
                oHeaderBezahlt = new cylatroListViewExHeader(68, 0, "Bezahlt", @"
CASE WHEN ebay_checkout.cZahlungsart = 'PayPal' 
THEN CASE WHEN ebay_checkout.cPaymentStatus = 'NoPaymentFailure'
    THEN ebay_checkout.dErstelltAm
    ELSE NULL 
    END
ELSE tbestellung.dBezahlt
END AS dMyBezahlt") { Size = 120 };
                // MAX(tversand.dErstellt) shows the latest shipment date when several shipments
                // exist for a row. It is flagged as an aggregate like the sold-quantity column.
                oHeaderVersendet = new cylatroListViewExHeader(69, 0, "Versendet", "MAX(tversand.dErstellt) AS dVersendet") { Size = nHeaderSizeDateTime, SqlAggregation = true };
                oHeaderVerkaufsmenge = new cylatroListViewExHeader(70, 0, cHeaderNameVerkaufsmenge, "ebay_transaction.QuantityPurchased") { Size = 110 };
                oHeaderTransaktionspreis = new cylatroListViewExHeader(71, 0, cHeaderNameTransaktionspreis, "ebay_transaction.AmountPaid") { RoundHeader = true, RoundAnzahlStellen = 2 };
                oHeaderNameKaeufer = new cylatroListViewExHeader(72, 0, cHeaderNameNameKaeufer, "ebay_buyer.Name AS cEbayBuyerName") { Size = 170 };

                // The buyer headers below, together with the "SA_" variants, belong to the
                // transaction views. Name, marketplace user name and the purchase data are shown.
                // The street, city, postal code and country columns are appended hidden in that
                // mode.
                oHeaderEbayNameKaeufer = new cylatroListViewExHeader(73, 0, cHeaderNameEbayNameKaeufer, "ebay_buyer.UserID") { Size = 170 };
                oHeaderStrasseKaeufer = new cylatroListViewExHeader(74, 0, cHeaderNameStrasseKaeufer, "ebay_buyer.Street") { Size = 170 };
                oHeaderStrasse1Kaeufer = new cylatroListViewExHeader(75, 0, cHeaderNameStrasse1Kaeufer, "ebay_buyer.Street1") { Size = 170 };
                oHeaderStrasse2Kaeufer = new cylatroListViewExHeader(76, 0, cHeaderNameStrasse2Kaeufer, "ebay_buyer.Street2") { Size = 170 };
                oHeaderOrtKaeufer = new cylatroListViewExHeader(77, 0, cHeaderNameOrtKaeufer, "ebay_buyer. CityName") { Size = 170 };
                oHeaderPlzKaeufer = new cylatroListViewExHeader(78, 0, cHeaderNamePlzKaeufer, "ebay_buyer.PostalCode AS cPostalCodeEbayBuyer");
                oHeaderLandKaeufer = new cylatroListViewExHeader(79, 0, cHeaderNameLandKaeufer, "ebay_buyer.CountryName");

                oHeaderSaNameKaeufer = new cylatroListViewExHeader(80, 0, cHeaderNameSaNameKaeufer, "ebay_buyer.SA_Name") { Size = 170 };
                oHeaderSaStrasseKaeufer = new cylatroListViewExHeader(81, 0, cHeaderNameSaStrasseKaeufer, "ebay_buyer.SA_Street") { Size = 170 };
                oHeaderSaStrasse1Kaeufer = new cylatroListViewExHeader(82, 0, cHeaderNameSaStrasse1Kaeufer, "ebay_buyer.SA_Street1") { Size = 170 };
                oHeaderSaStrasse2Kaeufer = new cylatroListViewExHeader(83, 0, cHeaderNameSaStrasse2Kaeufer, "ebay_buyer.SA_Street2") { Size = 170 };
                oHeaderSaOrtKaeufer = new cylatroListViewExHeader(84, 0, cHeaderNameSaOrtKaeufer, "ebay_buyer.SA_CityName") { Size = 170 };
                oHeaderSaPlzKaeufer = new cylatroListViewExHeader(85, 0, cHeaderNameSaPlzKaeufer, "ebay_buyer.SA_PostalCode");
                oHeaderSaStaatProvinzKaeufer = new cylatroListViewExHeader(86, 0, "SA Staat/Provinz (Käufer)", "ebay_buyer.SA_StateOrProvince") { Size = 170 };
                oHeaderSaLandKaeufer = new cylatroListViewExHeader(87, 0, cHeaderNameSaLandKaeufer, "ebay_buyer.SA_CountryName");

                oHeaderKaufdatum = new cylatroListViewExHeader(88, 0, "Kaufdatum", "ebay_transaction.CreateDate") { Size = nHeaderSizeDateTime };
                oHeaderVersandkostenTransaction = new cylatroListViewExHeader(89, 0, cHeaderNameVersandkosten, "ebay_transaction.SSS_ShippingServiceCost") { RoundHeader = true, RoundAnzahlStellen = 2 };
                oHeaderBewertungKunde = new cylatroListViewExHeader(90, 0, "Bewertung Kunde", "ebay_data_feedback_in.CommentText AS cBewertungKunde") { Size = 170 };
                oHeaderEigeneBewertung = new cylatroListViewExHeader(91, 0, "Eigene Bewertung", "ebay_data_feedback_out.CommentText AS cEigeneBewertung") { Size = 170 };
                oHeaderAuftragsnummer = new cylatroListViewExHeader(92, 0, "Auftragsnummer", "tBestellung.cBestellNr");
                oHeaderAuftragsdatum = new cylatroListViewExHeader(93, 0, "Auftragsdatum", "tBestellung.dErstellt AS dAuftragsdatum") { Size = nHeaderSizeDateTime };
                oHeaderRechnungsnummer = new cylatroListViewExHeader(94, 0, "Rechnungsnummer", "tRechnung.cRechnungsNr") { Size = 110 };
                oHeaderRechnungsdatum = new cylatroListViewExHeader(95, 0, "Rechnungsdatum", "tRechnung.dErstellt AS dRechnungsdatum") { Size = nHeaderSizeDateTime };
                oHeaderInterneNummerTransaktion = new cylatroListViewExHeader(169, 0, "Interne Nummer (Transaktion)", "ebay_transaction.kTransaction") { Size = 160 };

                // Kaufabwicklungen
                List<cylatroListViewExHeader> lCheckout = new List<cylatroListViewExHeader>();

                // Checkout headers are collected in lCheckout for the deprecated checkout modes.
                // In those modes this list, minus what is already visible, becomes the hidden
                // overfill.
                lCheckout.Add(oHeaderErstelltAm = new cylatroListViewExHeader(128, 0, "Erstellt am", "ebay_checkout.dErstelltAm") { Size = nHeaderSizeDateTime, StdOrderBy = talteNor.OrderBy.SortierungAbsteigend });
                lCheckout.Add(oHeaderAbgeschlossenAm = new cylatroListViewExHeader(129, 0, "Abgeschlossen am", "ebay_checkout.dAbgeschlossenAm") { Size = nHeaderSizeDateTime });

                lCheckout.Add(oHeaderVerwendungszweck = new cylatroListViewExHeader(104, 0, "Verwendungszweck", "ebay_checkout.cVerwendungszweck") { Size = 170 });

                lCheckout.Add(oHeaderLieferVorname = new cylatroListViewExHeader(106, 0, "Liefer-Vorname", "ebay_checkout.cLieferVorname"));
                lCheckout.Add(oHeaderLieferNachname = new cylatroListViewExHeader(107, 0, "Liefer-Nachname", "ebay_checkout.cLieferNachname"));
                lCheckout.Add(oHeaderLieferNamenszusatz = new cylatroListViewExHeader(108, 0, "Liefer-Namenszusatz", "ebay_checkout.cLieferNamenszusatz") { Size = 125 });
                lCheckout.Add(oHeaderLieferAnrede = new cylatroListViewExHeader(105, 0, "Liefer-Anrede", "ebay_checkout.cLieferAnrede"));
                lCheckout.Add(oHeaderLieferStrasse = new cylatroListViewExHeader(109, 0, "Liefer-Strasse", "ebay_checkout.cLieferStrasse"));
                lCheckout.Add(oHeaderLieferOrt = new cylatroListViewExHeader(112, 0, "Liefer-Ort", "ebay_checkout.cLieferOrt"));
                lCheckout.Add(oHeaderLieferOrtszusatz = new cylatroListViewExHeader(113, 0, "Liefer-Ortszusatz", "ebay_checkout.cLieferOrtszusatz"));
                lCheckout.Add(oHeaderLieferPLZ = new cylatroListViewExHeader(111, 0, "Liefer-PLZ", "ebay_checkout.cLieferPLZ"));
                lCheckout.Add(oHeaderLieferLand = new cylatroListViewExHeader(114, 0, "Liefer-Land", "ebay_checkout.cLieferLand"));
                lCheckout.Add(oHeaderLieferAdresszusatz = new cylatroListViewExHeader(110, 0, "Liefer-Adresszusatz", "ebay_checkout.cLieferAdresszusatz") { Size = 125 });
                lCheckout.Add(oHeaderLieferTel = new cylatroListViewExHeader(115, 0, "Liefer-Tel", "ebay_checkout.cLieferTel"));
                lCheckout.Add(oHeaderLieferHandy = new cylatroListViewExHeader(117, 0, "Liefer-Handy", "ebay_checkout.cLieferHandy"));
                lCheckout.Add(oHeaderLieferFax = new cylatroListViewExHeader(116, 0, "Liefer-Fax", "ebay_checkout.cLieferFax"));

                lCheckout.Add(oHeaderAnzahlPositionen = new cylatroListViewExHeader(130, 0, "Anzahl Positionen", "ebay_checkout.nAnzahlPos"));
                lCheckout.Add(oHeaderSumme = new cylatroListViewExHeader(131, 0, "Summe", "ebay_checkout.fSumme"));
                lCheckout.Add(oHeaderZahlungsartCheckout = new cylatroListViewExHeader(118, 0, "Zahlungsart", "ebay_checkout.cZahlungsart") { Size = 170 });
                // Each payment method from Encapsulator.lPaymentMethods adds one mapping from its
                // stored PaymentOption to its DisplayText. If the collection is empty, the raw
                // cZahlungsart value has no mapping here.
                foreach (cylatroEbay_de_zahlungsmethoden element in Encapsulator.lPaymentMethods)
                {
                    oHeaderZahlungsartCheckout.ValueMappings.pushValue(element.PaymentOption, element.DisplayText);
                }
                lCheckout.Add(oHeaderZahlungBankName = new cylatroListViewExHeader(119, 0, "Zahlung Bank", "ebay_checkout.cZahlungBankName"));
                lCheckout.Add(oHeaderZahlungBLZ = new cylatroListViewExHeader(120, 0, "Zahlung BLZ", "ebay_checkout.cZahlungBLZ"));
                lCheckout.Add(oHeaderZahlungInhaber = new cylatroListViewExHeader(126, 0, "Zahlung Inhaber", "ebay_checkout.cZahlungInhaber"));
                lCheckout.Add(oHeaderZahlungKontoNr = new cylatroListViewExHeader(121, 0, "Zahlung Kontonummer", "ebay_checkout.cZahlungKontoNr") { Size = 130 });
                lCheckout.Add(oHeaderZahlungKartenNr = new cylatroListViewExHeader(122, 0, "Zahlung Kartennummer", "ebay_checkout.cZahlungKartenNr") { Size = 130 });
                lCheckout.Add(oHeaderZahlungKartenTyp = new cylatroListViewExHeader(125, 0, "Zahlung Kartentyp", "ebay_checkout.cZahlungKartenTyp"));
                lCheckout.Add(oHeaderZahlungGueltigkeit = new cylatroListViewExHeader(123, 0, "Zahlung Gültigkeit", "ebay_checkout.cZahlungGueltigkeit"));
                lCheckout.Add(oHeaderZahlungCVV = new cylatroListViewExHeader(124, 0, "Zahlung CVV", "ebay_checkout.cZahlungCVV"));
                lCheckout.Add(oHeaderPaymentStatus = new cylatroListViewExHeader(145, 0, "Payment-Status", "ebay_checkout.cPaymentStatus") { Size = 170 });

                lCheckout.Add(oHeaderVersandkostenCheckout = new cylatroListViewExHeader(127, 0, cHeaderNameVersandkosten, "ebay_checkout.fVersandkosten"));
                lCheckout.Add(oHeaderVersandArt = new cylatroListViewExHeader(132, 0, "Versandart", "ebay_checkout.cVersandArt") { Size = 170 });
                lCheckout.Add(oHeaderKommentar = new cylatroListViewExHeader(137, 0, "Kommentar", "ebay_checkout.cComment") { Size = 325 });
                lCheckout.Add(oHeaderVorname = new cylatroListViewExHeader(143, 0, "Vorname", "ebay_checkout.cVorname"));
                lCheckout.Add(oHeaderNachname = new cylatroListViewExHeader(144, 0, "Nachname", "ebay_checkout.cNachname"));
                lCheckout.Add(oHeaderAnrede = new cylatroListViewExHeader(142, 0, "Anrede", "ebay_checkout.cAnrede"));
                lCheckout.Add(oHeaderStrasseCheckout = new cylatroListViewExHeader(149, 0, cStrasse, "ebay_checkout.cStrasse"));
                lCheckout.Add(oHeaderOrtCheckout = new cylatroListViewExHeader(147, 0, cOrt, "ebay_checkout.cOrt"));
                lCheckout.Add(oHeaderPlzCheckout = new cylatroListViewExHeader(146, 0, cPlz, "ebay_checkout.cPLZ"));
                lCheckout.Add(oHeaderLandCheckout = new cylatroListViewExHeader(148, 0, cLand, "ebay_checkout.cLand"));
                lCheckout.Add(oHeaderAdresszusatz = new cylatroListViewExHeader(141, 0, "Adresszusatz", "ebay_checkout.cAdresszusatz"));
                lCheckout.Add(oHeaderTel = new cylatroListViewExHeader(133, 0, "Telefon", "ebay_checkout.cTel"));
                lCheckout.Add(oHeaderMobil = new cylatroListViewExHeader(135, 0, "Mobil", "ebay_checkout.cMobil"));
                lCheckout.Add(oHeaderEmailCheckout = new cylatroListViewExHeader(136, 0, "Email", "ebay_checkout.cEMail") { Size = 170 });
                lCheckout.Add(oHeaderFax = new cylatroListViewExHeader(134, 0, "Fax", "ebay_checkout.cFax"));
                lCheckout.Add(oHeaderFirma = new cylatroListViewExHeader(138, 0, "Firma", "ebay_checkout.cFirma"));
                lCheckout.Add(oHeaderLieferFirma = new cylatroListViewExHeader(139, 0, "Liefer-Firma", "ebay_checkout.cLieferFirma"));
                lCheckout.Add(oHeaderUStID = new cylatroListViewExHeader(140, 0, "UStID", "ebay_checkout.cUStID"));
                lCheckout.Add(oHeaderInterneNummerCheckout = new cylatroListViewExHeader(150, 0, "Interne Nummer (Kaufabwicklung)", "ebay_checkout.kEbayCheckout") { Size = 180 });

                // Drittanbieter
                if (oMode.bKnoten)
                {
                    if (oMode.bAngeboteEinzustellende || oMode.bAngeboteAbgelaufene || oMode.bAngeboteGeplante)
                        lAll.Add(oHeaderLetzteAngebotsnummer = new cylatroListViewExHeader(63, 0, "Letzte Angebotsnummer", "ebay_item.cRelistedItemID") { Size = 140 });
                }

                oHeaderEbayNameVerkaeufer = new cylatroListViewExHeader(102, 0, cHeaderNameEbayNameVerkaeufer, "ebay_alienitem.UserId") { Size = 170 };

                #endregion

                // Default column set. It is used as the whole view outside node and mass-change
                // mode, after the message headers in Kundenanfragen mode, and as the base of the
                // mass-change view.
                List<cylatroListViewExHeader> lAnfang = new List<cylatroListViewExHeader>(
                    new cylatroListViewExHeader[] {
                        oHeaderAngebotstitel,
                        oHeaderTyp,
                        oHeaderBenutzer, 
                        oHeaderAngebotspreis,
                        oHeaderSofortkaufpreis,
                        oHeaderAngebotsmenge,
                        oHeaderDauer,
                        oHeaderAngebotsnummer,
                        oHeaderUntertitel,
                        oHeaderSofortUndNeu,
                        oHeaderMindestpreis,
                        oHeaderPreisvorschlagEbayItem,
                        oHeaderPreisvorschlagMininum,
                        oHeaderWaehrungEbayItem, 
                        oHeaderZahlungsartEbayItem,
                        oHeaderArtikelstandort,
                        oHeaderLandArtikel,
                        oHeaderUrl,
                        oHeaderLagerKleinerNull,
                        oHeaderInterneNummerEbayOrAlienItem,
                        oHeaderPlzArtikel,
                        oHeaderPlattform,
                        oHeaderBestand,
                        oHeaderVerfuegbar,
                        oHeaderArtikelpreis
                    }
                );
                sort(lFinalHeaders, lAll);

                // Node mode: the first matching flag wins, so only one of these column sets is
                // applied even if several flags are set. If none matches, lFinalHeaders gets no
                // visible columns from this chain.
                if (oMode.bKnoten)
                {
                    if (oMode.bAngeboteLaufende)
                    {
                        lFinalHeaders.AddRange(
                            new cylatroListViewExHeader[] {
                                oHeaderAngebotstitel,
                                oHeaderTyp,
                                oHeaderAngebotsmenge,
                                oHeaderBestand,
                                oHeaderAktuellerPreis,
                                oHeaderHoechstbietender,
                                oHeaderAnzahlBietender,
                                oHeaderAngebotsnummer,
                                oHeaderStartzeit,
                                oHeaderEndzeit,
                                oHeaderBenutzer,
                                oHeaderArtikelnummer
                            }
                        );
                    }
                    else if (oMode.bAngeboteEinzustellende)
                    {
                        lFinalHeaders.AddRange(
                            new cylatroListViewExHeader[] {
                                oHeaderAngebotstitel,
                                oHeaderTyp, 
                                oHeaderBenutzer, 
                                oHeaderAngebotspreis,
                                oHeaderSofortkaufpreis,
                                oHeaderAngebotsmenge,
                                oHeaderGeplanteStartzeit,
                                oHeaderDauer
                            }
                        );
                    }
                    else if (oMode.bAngeboteAbgelaufene)
                    {
                        // This list includes oHeaderLetzteAngebotsnummer. That header was created
                        // above only under the same node-mode and Abgelaufene condition.
                        lFinalHeaders.AddRange(
                            new cylatroListViewExHeader[] {
                                oHeaderAngebotstitel,
                                oHeaderTyp, 
                                oHeaderBenutzer, 
                                oHeaderAngebotspreis,
                                oHeaderSofortkaufpreis,
                                oHeaderAngebotsmenge,
                                oHeaderBestand,
                                oHeaderAngebotsnummer,
                                oHeaderLetzteAngebotsnummer,
                                oHeaderArtikelnummer
                            }
                        );
                    }
                    else if (oMode.bAngeboteVorlagen)
                    {
                        lFinalHeaders.AddRange(new cylatroListViewExHeader[] { oHeaderAngebotstitel, oHeaderTyp, oHeaderBenutzer, oHeaderAngebotspreis, oHeaderSofortkaufpreis, oHeaderAngebotsmenge, oHeaderStartzeit, oHeaderDauer });
                    }
                    else if (oMode.bAngeboteGeplante)
                    {
                        lFinalHeaders.AddRange(
                            new cylatroListViewExHeader[] {
                                oHeaderAngebotstitel,
                                oHeaderTyp, 
                                oHeaderAngebotsmenge,
                                oHeaderAngebotspreis,
                                oHeaderSofortkaufpreis,
                                oHeaderBestand,
                                oHeaderPlanungsstart,
                                oHeaderDauer,
                                oHeaderStatusPlanung,
                                oHeaderAlleXTage,
                                oHeaderBenutzer
                            }
                        );
                    }
                    else if (oMode.bAngebotePreisvorschlaege)
                    {
                        // Best-offer columns lead the view, followed by the listing title, price
                        // and the counter-offer fields. The remaining best-offer headers are
                        // appended hidden in the overfill step.
                        lFinalHeaders.AddRange(
                            new cylatroListViewExHeader[] {
                                oHeaderPreisvorschlagBestOffer,
                                oHeaderWaehrungEbayBestOffer, 
                                oHeaderAnzahlEbayBestOffer, 
                                oHeaderAngebotstitel,
                                oHeaderAngebotspreis,
                                oHeaderEbayNameKaeuferBestOffer,
                                oHeaderGegenpreis,
                                oHeaderGegenanzahl,
                                oHeaderNachricht
                            }
                        );
                    }
                    else if (oMode.bAngeboteKundenanfragen)
                    {
                        // The three message columns come first and lAnfang is appended after them.
                        // The message date, which sorts descending by default, is therefore the
                        // first column.
                        lFinalHeaders.AddRange(new cylatroListViewExHeader[] { oHeaderVersendetAm, oHeaderAbsender, oHeaderBetreff });
                        lFinalHeaders.AddRange(lAnfang);
                    }
                    else if (oMode.bBestellungenOderOffeneOderAbgeschlossene)
                    {
                        lFinalHeaders.AddRange(
                            new cylatroListViewExHeader[] {
                                oHeaderAngebotstitel,
                                oHeaderVerkaufsmenge,
                                oHeaderTransaktionspreis, 
                                oHeaderCheckout,
                                oHeaderVersendet,
                                oHeaderBezahlt,
                                oHeaderNameKaeufer,
                                oHeaderEbayNameKaeufer,
                                oHeaderKaufdatum,
                                oHeaderVersandkostenTransaction,
                                oHeaderAngebotsnummer,
                                oHeaderBestand,
                                oHeaderBewertungKunde,
                                oHeaderEigeneBewertung,
                                oHeaderAuftragsnummer,
                                oHeaderAuftragsdatum,
                                oHeaderRechnungsnummer,
                                oHeaderRechnungsdatum,
                                oHeaderArtikelnummer, 
                                oHeaderBenutzer,
                                oHeaderTransaktionsnummer,
                                oHeaderInterneNummerTransaktion
                            }
                        );
                    }
                    else if (oMode.bDEPRECATEDFremdAngebote)
                    {
                        // The seller column here uses ebay_alienitem.UserId, which is created only
                        // once near the end of the deprecated region.
                        lFinalHeaders.AddRange(
                            new cylatroListViewExHeader[] {
                                oHeaderAngebotstitel,
                                oHeaderEbayNameVerkaeufer,
                                oHeaderAngebotsmenge,
                                oHeaderVerfuegbar,
                                oHeaderAktuellerPreis,
                                oHeaderHoechstbietender,
                                oHeaderAnzahlBietender,
                                oHeaderAnzahlGebote,
                                oHeaderAngebotsnummer,
                                oHeaderStartzeit,
                                oHeaderEndzeit
                            }
                        );
                    }
                    else if (oMode.bDEPRECATEDAbgeschlosseneKaufabwicklungen || oMode.bDEPRECATEDKomplettErledigt)
                    {
                        lFinalHeaders.AddRange(
                            new cylatroListViewExHeader[] {
                                oHeaderErstelltAm,
                                oHeaderCheckout,
                                oHeaderVerwendungszweck,
                                oHeaderBenutzer, 
                                oHeaderAngebotsnummer,
                                oHeaderArtikelnummer,
                                oHeaderAnzahlPositionen,
                                oHeaderSumme,
                                oHeaderVersendet,
                                oHeaderBezahlt,
                                oHeaderPaymentStatus,
                                oHeaderVorname,
                                oHeaderNachname,
                                oHeaderEbayNameKaeufer,
                                oHeaderUStID,
                                oHeaderAuftragsnummer,
                                oHeaderAuftragsdatum,
                                oHeaderRechnungsnummer,
                                oHeaderRechnungsdatum,
                                oHeaderZahlungsartCheckout,
                                oHeaderKommentar
                            }
                        );
                    }
                }
                else if (oMode.bMassenAenderung)
                {
                    // Mass-change mode is checked only when bKnoten is false. It starts from the
                    // default set and then makes price and quantity editable as alphanumeric input
                    // with Decimal2 number validation. Template name and article number are then
                    // appended.
                    lFinalHeaders.AddRange(lAnfang);
                    oHeaderAngebotspreis.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Alphanumeric;
                    oHeaderAngebotspreis.ValidateNumber = talteNor.cylatroListViewEx.cylatroListViewExHeader.NumberValidation.Decimal2;
                    oHeaderAngebotsmenge.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Alphanumeric;
                    oHeaderAngebotsmenge.ValidateNumber = talteNor.cylatroListViewEx.cylatroListViewExHeader.NumberValidation.Decimal2;
                    lFinalHeaders.AddRange(new cylatroListViewExHeader[] { oHeaderVorlagenname, oHeaderArtikelnummer });

                    // After sorting, template name and article number are moved to positions 7 and
                    // 8, as moveListElementToPosition counts them. In a running-listings mass
                    // change, the listing number is moved to position 9 as well.
                    sort(lFinalHeaders, lAll);
                    lFinalHeaders.moveListElementToPosition(oHeaderVorlagenname, 7);
                    lFinalHeaders.moveListElementToPosition(oHeaderArtikelnummer, 8);
                    if (oMode.bAngeboteLaufende)
                    {
                        lFinalHeaders.moveListElementToPosition(oHeaderAngebotsnummer, 9);
                    }
                }
                else
                {
                    // Any mode that is neither node nor mass change shows the default column set
                    // unchanged.
                    lFinalHeaders.AddRange(lAnfang);
                }
                #region Overfills
                // Overfill her
                List<cylatroListViewExHeader> lOverfill = new List<cylatroListViewExHeader>();
                // The overfill chain is evaluated regardless of bKnoten, using the same mode flags
                // as above. Each branch contributes mode-specific hidden headers, and only the
                // first matching flag contributes.
                if (oMode.bAngeboteGeplante)
                {
                    lOverfill.AddRange(
                        new cylatroListViewExHeader[] {
                            oHeaderPlanungsname,
                            oHeaderPlanungsende,
                            oHeaderAlleXTageUhrzeit
                        }
                    );
                }
                else if (oMode.bAngebotePreisvorschlaege)
                {
                    lOverfill.Add(oHeaderAngebotsnummer);
                    lOverfill.Add(oHeaderArtikelnummer);
                    lOverfill.AddRange(l_Angebotpreisvorschlaege);
                    // removeCollection is given lFinalHeaders, so the listing number, article
                    // number or best-offer headers already chosen as visible are taken out of the
                    // hidden list rather than added a second time.
                    lOverfill.removeCollection(lFinalHeaders);
                }
                else if (oMode.bAngeboteKundenanfragen)
                {
                    lOverfill.AddRange(new cylatroListViewExHeader[] { oHeaderOeffentlich, oHeaderInterneNummerEbayDataMemberMessageIn });
                }
                else if (oMode.bBestellungenOderOffeneOderAbgeschlossene)
                {
                    lOverfill.AddRange(
                        new cylatroListViewExHeader[] {
                            oHeaderStrasseKaeufer,
                            oHeaderStrasse1Kaeufer,
                            oHeaderStrasse2Kaeufer,
                            oHeaderOrtKaeufer,
                            oHeaderPlzKaeufer,
                            oHeaderLandKaeufer,
                            oHeaderSaNameKaeufer,
                            oHeaderSaStrasseKaeufer,
                            oHeaderSaStrasse1Kaeufer,
                            oHeaderSaStrasse2Kaeufer,
                            oHeaderSaOrtKaeufer,
                            oHeaderSaPlzKaeufer,
                            oHeaderSaStaatProvinzKaeufer,
                            oHeaderSaLandKaeufer
                        }
                    );
                }
                else if (oMode.bDEPRECATEDFremdAngebote)
                {
                    lOverfill.AddRange(
                        new cylatroListViewExHeader[] { 
                            oHeaderTyp, 
                            oHeaderAngebotspreis,
                            oHeaderSofortkaufpreis,
                            oHeaderUmsatzsteuer,
                            oHeaderSku
                        }
                    );
                }
                else if (oMode.bDEPRECATEDAbgeschlosseneKaufabwicklungen || oMode.bDEPRECATEDKomplettErledigt)
                {
                    // In the deprecated checkout modes, lCheckout minus the already visible
                    // checkout columns forms the hidden set. The lAll remainder below is skipped
                    // for these modes.
                    lOverfill.AddRange(lCheckout);
                    lOverfill.removeCollection(lFinalHeaders);
                }
                // For every mode except best offers and the three deprecated ones, all lAll
                // headers that are not yet visible are added hidden. In the templates mode the
                // listing number is left out of that remainder.
                if (!oMode.bAngebotePreisvorschlaege && !oMode.bDEPRECATEDFremdAngebote && !oMode.bDEPRECATEDAbgeschlosseneKaufabwicklungen && !oMode.bDEPRECATEDKomplettErledigt)
                {
                    List<cylatroListViewExHeader> lt = new List<cylatroListViewExHeader>(lAll);
                    lt.removeCollection(lFinalHeaders);
                    if (oMode.bAngeboteVorlagen)
                    {
                        lt.Remove(oHeaderAngebotsnummer);
                    }
                    lOverfill.AddRange(lt);
                }
                // StdVisible is set on the shared header object itself, and the header is appended
                // after all visible columns. Hidden columns therefore keep the order of lOverfill.
                foreach (cylatroListViewExHeader h in lOverfill)
                {
                    h.StdVisible = false;
                    lFinalHeaders.Add(h);
                }

                // In the Einzustellende mode the listing number is not in the visible list. The
                // lAll remainder added it as a hidden column, and this removes it from the final
                // list entirely.
                if (oMode.bAngeboteEinzustellende)
                    lFinalHeaders.Remove(oHeaderAngebotsnummer); // fix für Ausnahmefall Einstellen
                #endregion
                // Runs after both visible and hidden columns are in place, so overfill SQL is
                // registered for hidden columns too. Headers without an entry leave lSqls null
                // from TryGetValue and add nothing.
                foreach (cylatroListViewExHeader h in lFinalHeaders)
                {
                    List<string> lSqls;
                    dctHeadersToOverfillSqls.TryGetValue(h, out lSqls);
                    if (lSqls != null)
                    {
                        foreach (string s in lSqls)
                        {
                            lv.addSqlOverfillMember(s);
                        }
                    }
                }

                // The Bezahlt CASE reads ebay_checkout.cZahlungsart, cPaymentStatus and
                // dErstelltAm. Whenever that column is in the final list, those three checkout
                // headers are registered as overfill members on the list view.
                if (lFinalHeaders.Contains(oHeaderBezahlt))
                {
                    lv.addSqlOverfillMember(oHeaderZahlungsartCheckout);
                    lv.addSqlOverfillMember(oHeaderPaymentStatus);
                    lv.addSqlOverfillMember(oHeaderErstelltAm);
                }
                // This is the final step. All value mappings, visibility flags and overfill
                // members have been set on the headers and the list view before lFinalHeaders is
                // handed over.
                lv.setListViewHeader(lFinalHeaders);
            }
        }
        
    } // Klasse Ende
}
