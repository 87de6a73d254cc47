/*
 * Builds the whole column set for an eBay list view inside the HeaderHelper constructor. It
 * creates header objects that pair a numeric id and caption with a SQL select expression, and it
 * collects them into item, best-offer and checkout groups. The Mode flags then pick which headers
 * are visible, and the unused headers are appended as hidden columns. Extra SQL overfill members
 * are registered only for headers that remain in the final list. A default sort column is set per
 * mode, and the finished list is handed to the list view. The order matters: every header must
 * exist before the visible set is chosen, and overfill registration must come after the last
 * removals from lFinalHeaders.
 */
using melveFen.Classes.Ebay.Helper.Laufzeit;
using melveFen.Forms.Ebay.Resources;
using CYLATRO.Ausgabe.Sys;
using CYLATRO.Shared.Extensions;
using talteNor.cylatroListViewEx;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using melveFen.Classes.Ebay.Helper.ZahlungsArt;
using System;
using static talteNor.cylatroListViewEx.cylatroListViewExHeader;

namespace melveFen.Classes.Ebay.Helper;

public partial class EbayHelper {
	public partial class HeaderHelper {
		/// <summary>
		/// Receives the visible headers for the chosen mode first, then the hidden ones with
		/// StdVisible set to false. setListViewHeader gets it in that order, so visible columns
		/// come before hidden ones.
		/// </summary>
		private List<cylatroListViewExHeader> lFinalHeaders = new List<cylatroListViewExHeader>();
		/// <summary>
		/// Maps a header to extra SQL expressions that its display needs, such as raw flags or key
		/// columns. These are requested from the list view only if the header is still in
		/// lFinalHeaders after all removals. A header that is built but then dropped adds nothing
		/// to the query.
		/// </summary>
		private Dictionary<cylatroListViewExHeader, List<string>> dctHeadersToOverfillSqls = new Dictionary<cylatroListViewExHeader, List<string>>();
		/// <summary>
		/// Validates the list view, builds every header, picks the visible and hidden sets from the
		/// oMode flags and registers the SQL overfill members. All of this happens in one pass, and
		/// the result is pushed to lv at the end. A null lv throws before any header is built.
		/// </summary>
		public HeaderHelper(Mode oMode, cylatroListViewEx lv) {
			if(lv == null) { throw new ArgumentNullException(EbayResources.HeaderHelper_HeaderHelper_ListView_darf_nicht_null_sein_); }

			// The list view's object type is checked before any header is built. That same object
			// type later decides which table Angebotsnummer reads ItemID from, and whether
			// ebay_item.SiteID is added as an overfill member.
			checkListViewObjectType(lv.cylatroObjectType);

			this.lv = lv;

			// {0} is filled from cAnyEbayItemField, and the alias is the fixed text
			// cAnyEbayItemField. So the selected column always carries that alias, whichever
			// ebay_item field it names.
			if(bIsEbayAlienItemAffected) {
				lv.addSqlOverfillMember(string.Format("ebay_item.{0} AS cAnyEbayItemField" 
					, cAnyEbayItemField));
			}

			// Collects every header that belongs to the item views. Later this list is both sorted
			// against lFinalHeaders and used as the source of the leftover headers that become
			// hidden columns in most modes.
			List<cylatroListViewExHeader> lHeadersItem = new List<cylatroListViewExHeader>();

			// Here, and wherever getHeaderAndPrepareOverfillMemberAlien is used, only a bare field
			// name such as Title is passed rather than a table-qualified expression. Every other
			// header below spells out its table and column in full.
			lHeadersItem.Add(oHeaderAngebotstitel = getHeaderAndPrepareOverfillMemberAlien(1, 0, cHeaderNameAngebotstitel, "Title"));
			oHeaderAngebotstitel.Size = 325;
			oHeaderAngebotstitel.PropertyType = typeof(string);

			// The stock and available columns come from vLagerbestandEx and are rounded to 0
			// decimal places. The available column subtracts tArtikel.nPuffer inside the SQL, so
			// the list shows stock minus buffer; for example, 10 available with a buffer of 3
			// shows 7.
			lHeadersItem.Add(oHeaderBestand = new cylatroListViewExHeader(2, 0, EbayResources.HeaderHelper_HeaderHelper_Bestand, "vLagerbestandEx.fLagerbestand") { RoundHeader = true, RoundAnzahlStellen = 0 });

			lHeadersItem.Add(oHeaderVerfuegbar = new cylatroListViewExHeader(3, 0, EbayResources.HeaderHelper_HeaderHelper_Verfügbar__minus_Puffer_, "vLagerBestandEx.fVerfuegbar - tArtikel.nPuffer AS verfuegbarMinusPuffer") { RoundHeader = true, RoundAnzahlStellen = 0, Size = 130 });

			// Outside the deprecated foreign-listings mode, the quantity is computed from
			// ebay_item. For an item with nVariationenAktiv = 0 it is Quantity. Otherwise it is
			// the SUM of fAnzahl over its ebay_item2kombi rows, which is NULL when the item has no
			// such rows. Because of the SUM subquery the header is marked SqlAggregation.
			if(!oMode.bDEPRECATEDFremdAngebote) {
				oHeaderAngebotsMenge = new cylatroListViewExHeader(4, 0, cHeaderNameAngebotsMenge, "CASE WHEN dbo.ebay_item.nVariationenAktiv = 0 \r\nTHEN dbo.ebay_item.Quantity \r\nELSE (\r\n\tSELECT SUM(dbo.ebay_item2kombi.fAnzahl)\r\n\tFROM dbo.ebay_item2kombi \r\n\tWHERE dbo.ebay_item2kombi.kItem = dbo.ebay_item.kItem \r\n) END AS ebay_item_Menge") {
					SqlAggregation = true
				};

				// Dictionary.Add throws on an existing key. It is safe here because this is the
				// first entry added to the freshly created dictionary. Later entries use
				// AddToOrSetListValues instead.
				dctHeadersToOverfillSqls.Add(
					oHeaderAngebotsMenge,
					[
						"ebay_item.nVariationenAktiv AS ebayItemVariationenAktiv_EbayHelper",
						"[ebay_item].Quantity"

					]);
			} else {
				// In the deprecated foreign-listings mode the quantity comes straight from
				// ebay_alienitem.QuantityAvailable. No overfill is needed because no CASE depends
				// on other columns.
				oHeaderAngebotsMenge = new cylatroListViewExHeader(4, 0, cHeaderNameAngebotsMenge, "ebay_alienitem.QuantityAvailable AS ebay_alienitem_QuantityAvailable");
			}

			// These settings apply to the quantity header whichever branch created it, so both
			// variants render as a 50-wide integer column with 0 decimals.
			oHeaderAngebotsMenge.Size = 50;
			oHeaderAngebotsMenge.PropertyType = typeof(int);
			oHeaderAngebotsMenge.RoundHeader = true;
			oHeaderAngebotsMenge.RoundAnzahlStellen = 0;

			lHeadersItem.Add(oHeaderAngebotsMenge);

			// {1} is used twice, so the alias equals the column name gesamtMenge. ISNULL turns a
			// missing value from tableEbayItem2 into 0, so items without that data show 0 rather
			// than an empty cell.
			lHeadersItem.Add(oHeaderGesamtmengeEbay = new cylatroListViewExHeader(175, 0, EbayResources.HeaderHelper_HeaderHelper_Gesamtmenge_eBay, string.Format("ISNULL({0}.{1}, 0) AS {1}", tableEbayItem2, EbayHelper.gesamtMenge)) { Size = nHeaderSizeDateTime });

			oHeaderGesamtmengeEbay.PropertyType = typeof(int);

			lHeadersItem.Add(oHeaderMaximaleMenge = new cylatroListViewExHeader(163, 0, EbayResources.HeaderHelper_HeaderHelper_Maximale_Menge, "ebay_item.MaxQuantity"));

			lHeadersItem.Add(oHeaderAngebotsPreis = getHeaderAndPrepareOverfillMemberAlien(5, 0, cHeaderNameAngebotsEbayPreis, "StartPrice"));
			oHeaderAngebotsPreis.RoundHeader = true;
			oHeaderAngebotsPreis.RoundAnzahlStellen = 2;
			oHeaderAngebotsPreis.PropertyType = typeof(decimal);
			oHeaderAngebotsPreis.Size = 50;

			lHeadersItem.Add(oHeaderStreichpreis = new cylatroListViewExHeader(181, 0, EbayResources.HeaderHelper_HeaderHelper_Streichpreis, "fStreichPreis"));

			lHeadersItem.Add(oHeaderStreichpreisTyp = new cylatroListViewExHeader(182, 0, EbayResources.HeaderHelper_HeaderHelper_Streichpreistyp, "cStreichPreisTyp"));
			// Enumerable.Reverse only reverses the order in which the dictionary's pairs are
			// enumerated. It does not swap keys and values, so pushValues receives the same
			// key/value pairs in the opposite order.
			oHeaderStreichpreisTyp.ValueMappings.pushValues(dctStreichpreisTyp.Reverse());

			// Premium wins over Galerie Plus: any positive nPremium yields 'Premium' whatever the
			// gallery type. A NULL GalleryType is replaced by GalleryTypeGallery before it is
			// compared with GalleryTypePlus. Rows matching neither case get NULL, which shows as
			// an empty cell.
			lHeadersItem.Add(oHeaderZusatzoptionen = new cylatroListViewExHeader(180, 0, EbayResources.HeaderHelper_HeaderHelper_Zusatzoptionen, string.Format(@"CASE 
    WHEN ISNULL(dbo.ebay_item.nPremium, 0) > 0 THEN 'Premium'
    WHEN ISNULL(dbo.ebay_item.GalleryType, '{0}') = '{1}' THEN 'Galerie Plus'	
    ELSE NULL END AS Zusatzoptionen", GalleryTypeGallery, GalleryTypePlus)) { Size = nHeaderSizeNamesShort });

			lHeadersItem.Add(oHeaderArtikelpreis = new cylatroListViewExHeader(6, 0, EbayResources.HeaderHelper_HeaderHelper_Artikelpreis, string.Format("{0} AS nArtikelpreis", SqlArtikelEbayPreis)) { RoundHeader = true, RoundAnzahlStellen = 2 });
            // The computed item price needs the eBay price, net sale price and tax rate as
            // separate overfill columns. They are registered under this header, so they are
            // fetched only when the Artikelpreis column remains in the list.
            dctHeadersToOverfillSqls.AddToOrSetListValues(oHeaderArtikelpreis, [
				"tArtikel.fEbayPreis AS dEbayPreis_EbayHelper",
				"tArtikel.fVKNetto",
				"tsteuersatz.fSteuersatz"]);

			lHeadersItem.Add(oHeaderUntertitel = new cylatroListViewExHeader(7, 0, EbayResources.HeaderHelper_HeaderHelper_Untertitel, "ebay_item.SubTitle") { Size = 325 });

			lHeadersItem.Add(oHeaderVorlagenname = new cylatroListViewExHeader(8, 0, cHeaderNameVorlagenname, "ebay_item.TemplateName") { Size = 325 });

			lHeadersItem.Add(oHeaderTyp = getHeaderAndPrepareOverfillMemberAlien(9, 0, cHeaderNameTyp, "ListingType"));
			oHeaderTyp.PropertyType = typeof(string);
			oHeaderTyp.Size = MaxLengthEbayItemTitle;
			pushListingTypeValues(oHeaderTyp);

			lHeadersItem.Add(oHeaderVerknuepfungZuKatalogdatenAktiv = new cylatroListViewExHeader(10, 0, cHeaderNameVerknuepfungZuKatalogdatenAktiv, "ebay_item.CategoryMappingAllowed") { Size = 190 });
			pushBoolBinary(oHeaderVerknuepfungZuKatalogdatenAktiv);
			
			// The planned start falls back to the current server time, as text, only when date and
			// time are both NULL and ScheduleServerSide is not 'Y'. A NULL ScheduleServerSide
			// makes the != comparison unknown, so such rows take the ELSE branch. That branch
			// concatenates date and time, which gives NULL in SQL Server when either part is NULL
			// under the default null-concatenation setting.
			lHeadersItem.Add(oHeaderGeplanteStartzeit = new cylatroListViewExHeader(11, 0, EbayResources.HeaderHelper_HeaderHelper_Geplante_Startzeit,
				@"
CASE WHEN ebay_item.ScheduleDate IS NULL AND ebay_item.ScheduleTime IS NULL AND ebay_item.ScheduleServerSide != 'Y' THEN CAST(GETDATE() AS VARCHAR(MAX))
ELSE ebay_item.ScheduleDate + ' ' + ebay_item.ScheduleTime 
END AS cPlannedStartTime") { DateFormat = DateTimeFormat.yyyyMMdd_HHmm });
			// ScheduleServerSide is requested as an extra column so that it is available alongside
			// the computed start time whenever this header is in the final list.
			dctHeadersToOverfillSqls.AddToOrSetListValues(oHeaderGeplanteStartzeit, [
				"ebay_item.ScheduleServerSide"]);

			lHeadersItem.Add(oHeaderDauer = new cylatroListViewExHeader(12, 0, EbayResources.HeaderHelper_HeaderHelper_Dauer, "ebay_item.ListingDuration") { Size = 50 });
			// The raw ListingDuration value is passed as key to a new EbayLaufzeitHelper on each
			// display call, and its DisplayTextLong is shown instead of the stored code.
			oHeaderDauer.ValueMappings.GetDisplayText = (_, key) => new EbayLaufzeitHelper(key).DisplayTextLong;

			// Start and end time pass bGetUtcInLocalDateTime = true to the helper and are typed as
			// DateTime. Their PropertyType is set after creation because the helper call takes no
			// initializer.
			lHeadersItem.Add(oHeaderStartzeit = getHeaderAndPrepareOverfillMemberAlien(13, 0, cHeaderNameStartzeit, "StartTime", new OptionalParameterCollection() { bGetUtcInLocalDateTime = true }));
			oHeaderStartzeit.Size = nHeaderSizeDateTime;
			oHeaderStartzeit.PropertyType = typeof(DateTime);

			lHeadersItem.Add(oHeaderEndzeit = getHeaderAndPrepareOverfillMemberAlien(14, 0, cHeaderNameEndzeit, "EndTime", new OptionalParameterCollection() { bGetUtcInLocalDateTime = true }));
			oHeaderEndzeit.Size = nHeaderSizeDateTime;
			oHeaderEndzeit.PropertyType = typeof(DateTime);

			lHeadersItem.Add(oHeaderMindestpreis = new cylatroListViewExHeader(15, 0, EbayResources.HeaderHelper_HeaderHelper_Mindestpreis, "ebay_item.ReservePrice") { RoundHeader = true, RoundAnzahlStellen = 2 });

			lHeadersItem.Add(oHeaderSofortkaufpreis = getHeaderAndPrepareOverfillMemberAlien(16, 0, EbayResources.HeaderHelper_HeaderHelper_Sofortkaufpreis, "BuyItNowPrice"));
			oHeaderSofortkaufpreis.RoundHeader = true;
			oHeaderSofortkaufpreis.RoundAnzahlStellen = 2;
			oHeaderSofortkaufpreis.PropertyType = typeof(decimal);

			oHeaderSofortUndNeu = new cylatroListViewExHeader(17, 0, EbayResources.HeaderHelper_HeaderHelper_Sofort___Neu, "ebay_item.NowAndNew");
			pushBoolBinary(oHeaderSofortUndNeu);
			lHeadersItem.Add(oHeaderSofortUndNeu);

			// The bidding columns (current price, high bidder, bidder count and bid count) are all
			// built through the alien-aware helper, so they follow the same field naming as the
			// other SS_ fields.
			lHeadersItem.Add(oHeaderAktuellesGebot = getHeaderAndPrepareOverfillMemberAlien(18, 0, EbayResources.HeaderHelper_HeaderHelper_Akt__Gebot, "SS_CurrentPrice"));
			oHeaderAktuellesGebot.RoundHeader = true;
			oHeaderAktuellesGebot.RoundAnzahlStellen = 2;
			oHeaderAktuellesGebot.PropertyType = typeof(decimal);
			oHeaderAktuellesGebot.Size = 70;

			lHeadersItem.Add(oHeaderHoechstbietender = getHeaderAndPrepareOverfillMemberAlien(19, 0, EbayResources.HeaderHelper_HeaderHelper_Höchstbietender, "SS_HighBidderUserId"));
			oHeaderHoechstbietender.Size = nHeaderSizeNamesShort;
			oHeaderHoechstbietender.PropertyType = typeof(string);

			lHeadersItem.Add(oHeaderAnzahlBieter = getHeaderAndPrepareOverfillMemberAlien(20, 0, cHeaderNameAnzahlBieter, "SS_BidderCount"));
			oHeaderAnzahlBieter.PropertyType = typeof(int);
			oHeaderAnzahlBieter.Size = 70;

			lHeadersItem.Add(oHeaderAnzahlGebote = getHeaderAndPrepareOverfillMemberAlien(65, 0, cHeaderNameAnzahlGebote, "SS_BidCount"));
			oHeaderAnzahlGebote.PropertyType = typeof(int);

			lHeadersItem.Add(oHeaderBesucherzaehler = new cylatroListViewExHeader(21, 0, cHeaderNameBesucherzaehler, "ebay_item.HitCounter"));
			pushValues(oHeaderBesucherzaehler, dctHitCounter, false);

			// PaymentInstructions comes from the description template table and is cast to
			// VARCHAR(MAX) with its own alias cZahlunghinweis, so the list reads it as a plain
			// string column.
			lHeadersItem.Add(oHeaderZahlungshinweis = new cylatroListViewExHeader(22, 0, cHeaderNameZahlungshinweis, "CAST(ebay_beschreibungstemplate.PaymentInstructions AS VARCHAR(MAX)) AS cZahlunghinweis"));

			oHeaderPreisvorschlagEbayItem = new cylatroListViewExHeader(23, 0, EbayResources.HeaderHelper_HeaderHelper_Preisvorschlag, "ebay_item.BestOfferEnabled");
			pushBoolBinary(oHeaderPreisvorschlagEbayItem);
			lHeadersItem.Add(oHeaderPreisvorschlagEbayItem);

			lHeadersItem.Add(oHeaderPreisvorschlagMininum = new cylatroListViewExHeader(24, 0, EbayResources.HeaderHelper_HeaderHelper_Preisvorschlag_Minimum, "ebay_item.BestOfferMinPrice") { Size = 140, RoundHeader = true, RoundAnzahlStellen = 2 });

			lHeadersItem.Add(oHeaderPreisvorschlagAutoAccept = new cylatroListViewExHeader(25, 0, EbayResources.HeaderHelper_HeaderHelper_Preisvorschlag_Auto_Accept, "ebay_item.BestOfferAutoAcceptPrice") { Size = 160, RoundHeader = true, RoundAnzahlStellen = 2 });

			lHeadersItem.Add(oHeaderWaehrungEbayItem = new cylatroListViewExHeader(26, 0, EbayResources.HeaderHelper_HeaderHelper_Währung, "ebay_de_waehrung.Currency AS cWaehrung") { Size = 40 });

			lHeadersItem.Add(oHeaderZahlungsartEbayItem = new cylatroListViewExHeader(27, 0, EbayResources.HeaderHelper_HeaderHelper_Zahlungsart, "ebay_item.PaymentMethods"));
			// Payment methods are translated per row: the display delegate gets the row object o,
			// derives a site id from it and passes that together with the raw PaymentMethods value
			// to TranslateZahlungsarten. The same stored value can therefore show different text
			// on different marketplaces.
			oHeaderZahlungsartEbayItem.ValueMappings.GetDisplayText = (o, key) => TranslateZahlungsarten(key, GetSiteId(o));

			lHeadersItem.Add(oHeaderPaypalEmail = new cylatroListViewExHeader(28, 0, cHeaderNamePaypalEmail, "ebay_item.PayPalEmailAddress") { Size = nHeaderSizeNamesShort });

			lHeadersItem.Add(oHeaderBearbeitungszeit = new cylatroListViewExHeader(29, 0, cHeaderNameBearbeitungszeit, "ebay_item.DispatchTimeMax"));
			// The stored DispatchTimeMax value is inserted into the resource format string, so a
			// value of 3 is shown through that format rather than as the bare number.
			oHeaderBearbeitungszeit.ValueMappings.GetDisplayText = (_, key) => string.Format(EbayResources.HeaderHelper_HeaderHelper__0__Tage, key);

			lHeadersItem.Add(oHeaderArtikelJePosten = new cylatroListViewExHeader(30, 0, EbayResources.HeaderHelper_HeaderHelper_Artikel_je_Posten, "ebay_item.LotSize"));

			// The correlated subquery sums QuantityPurchased over every transaction with the same
			// ItemID. The alias ebay_transaction2 keeps it from binding to an outer
			// ebay_transaction table. ISNULL turns "no transactions" into 0; for example, two
			// sales of 1 and 2 units show 3.
			lHeadersItem.Add(oHeaderAnzahlVerkauft = new cylatroListViewExHeader(31, 0, EbayResources.HeaderHelper_HeaderHelper_Anzahl_verkauft, @"ISNULL(
    (SELECT SUM(ebay_transaction2.QuantityPurchased) 
        FROM dbo.ebay_transaction AS ebay_transaction2 
        WHERE ebay_transaction2.ItemID = ebay_item.ItemID), 
    0) AS nVerkauft") {
				SqlAggregation = true
			});
			// ItemID is requested under its own alias because the sold-count subquery correlates
			// on ebay_item.ItemID. It is only fetched while the sold-count header survives, and it
			// is removed later for the templates and to-be-listed modes.
			dctHeadersToOverfillSqls.AddToOrSetListValues(oHeaderAnzahlVerkauft, [
				"ebay_item.ItemID AS ebay_item_ItemID"]);

			lHeadersItem.Add(oHeaderReserviert = new cylatroListViewExHeader(32, 0, EbayResources.HeaderHelper_HeaderHelper_Reserviert, "vLagerBestandEx.fReserviert") { RoundHeader = true, RoundAnzahlStellen = 0 });

			lHeadersItem.Add(oHeaderLagerKleinerNull = new cylatroListViewExHeader(33, 0, EbayResources.HeaderHelper_HeaderHelper_Lager___0, "tArtikel.cLagerKleinerNull"));
			pushBoolYN(oHeaderLagerKleinerNull);

			lHeadersItem.Add(oHeaderArtikelstandort = new cylatroListViewExHeader(34, 0, cHeaderNameArtikelstandort, "ebay_item.Location"));

			lHeadersItem.Add(oHeaderPlzArtikel = new cylatroListViewExHeader(35, 0, cHeaderNamePlzArtikel, "ebay_item.PostalCode AS cPostalCodeEbayItem"));

			lHeadersItem.Add(oHeaderLandArtikel = new cylatroListViewExHeader(36, 0, cHeaderNameLandArtikel, "ebay_de_laender.Description"));

			lHeadersItem.Add(oHeaderShipToLocations = new cylatroListViewExHeader(37, 0, EbayResources.HeaderHelper_HeaderHelper_Versandländer, "ebay_item.ShipToLocations"));

			oHeaderSchnellversand = new cylatroListViewExHeader(38, 0, cHeaderNameSchnellversand, "ebay_item.GetItFast");
			pushBoolBinary(oHeaderSchnellversand);
			lHeadersItem.Add(oHeaderSchnellversand);

			lHeadersItem.Add(oHeaderGewicht = new cylatroListViewExHeader(42, 0, EbayResources.HeaderHelper_HeaderHelper_Gewicht, "ebay_item.fGewicht") { RoundHeader = true, RoundAnzahlStellen = 2 });

			lHeadersItem.Add(oHeaderRueckgabeAkzeptiert = new cylatroListViewExHeader(172, 0, EbayResources.HeaderHelper_HeaderHelper_Rückgabe_akzeptiert, "[ebay_item].cRueckgabeMoeglich") { Size = 120 });
			// Only the two stored codes ReturnsAccepted and ReturnsNotAccepted get localized text.
			// Any other stored value has no mapping entry here.
			oHeaderRueckgabeAkzeptiert.ValueMappings.pushValues(new Dictionary<string, string>
			{
						{ "ReturnsAccepted", EbayResources.HeaderHelper_HeaderHelper_Rückgabe_akzeptiert },
						{ "ReturnsNotAccepted", EbayResources.HeaderHelper_HeaderHelper_Rückgabe_nicht_akzeptiert }
						});

			lHeadersItem.Add(oHeaderRueckgabeFrist = new cylatroListViewExHeader(173, 0, EbayResources.HeaderHelper_HeaderHelper_Rückgabefrist, "[ebay_item].cRueckgabefrist"));
			oHeaderRueckgabeFrist.ValueMappings.GetDisplayText = (_, key) => new EbayLaufzeitHelper(key).DisplayTextLong;

			lHeadersItem.Add(oHeaderRueckgabeVersandkosten = new cylatroListViewExHeader(174, 0, EbayResources.HeaderHelper_HeaderHelper_Rückgabeversandkosten, "[ebay_item].cVersandkostenTraeger") { Size = 140 });
			// The description of who pays return shipping depends on both the row's site id and
			// the stored code, and a new EbayRueckgabeHelper is created for each call.
			oHeaderRueckgabeVersandkosten.ValueMappings.GetDisplayText = (o, key) => new EbayRueckgabeHelper().GetShippingCostPaidByDescription(GetSiteId(o), key);

			lHeadersItem.Add(oHeaderDesignvorlage = new cylatroListViewExHeader(nHeaderSizeMessagesShort, 0, EbayResources.HeaderHelper_HeaderHelper_Designvorlage, "ebay_vw_htmltemplate.cHtmlTemplateName") { Size = nHeaderSizeNamesShort });

			lHeadersItem.Add(oHeaderUrl = new cylatroListViewExHeader(45, 0, EbayResources.HeaderHelper_HeaderHelper_URL, "ebay_item.ListingURL"));

			lHeadersItem.Add(oHeaderArtikelnummer = getHeaderAndPrepareOverfillMemberAlien(46, 0, cHeaderNameArtikelnummer, "cArtNr", new OptionalParameterCollection() { cFieldAlien = "SKU", cTableNotAlien = "tArtikel" }));

			lHeadersItem.Add(oHeaderKategorieArtikel = new cylatroListViewExHeader(47, 0, EbayResources.HeaderHelper_HeaderHelper_Kategorie__Artikel_, "tKategorieSprache.cName AS cArtikelKategorieName"));

			oHeaderVariationenAktiv = new cylatroListViewExHeader(52, 0, EbayResources.HeaderHelper_HeaderHelper_Variationen_aktiv, "ebay_item.nVariationenAktiv");
			pushBoolBinary(oHeaderVariationenAktiv);
			lHeadersItem.Add(oHeaderVariationenAktiv);

			oHeaderPremiumBilder = new cylatroListViewExHeader(54, 0, EbayResources.HeaderHelper_HeaderHelper_Premium__Bilder_, "ebay_item.nPremium");
			pushValues(oHeaderPremiumBilder, dctPremium, false);
			lHeadersItem.Add(oHeaderPremiumBilder);

			lHeadersItem.Add(oHeaderEbayPlus = new cylatroListViewExHeader(177, 0, EbayResources.HeaderHelper_HeaderHelper_eBay_Plus, "[ebay_item].nEbayPlus"));

			pushBoolBinary(oHeaderEbayPlus);

			lHeadersItem.Add(oHeaderGebuehren = new cylatroListViewExHeader(MaxLengthEbayItemSubTitle, 0, cHeaderNameGebuehren, "ebay_item.TotalFees") { RoundHeader = true, RoundAnzahlStellen = 2, Size = 40 });

			lHeadersItem.Add(oHeaderUmsatzsteuer = getHeaderAndPrepareOverfillMemberAlien(56, 0, EbayResources.HeaderHelper_HeaderHelper_Umsatzsteuer, "VATPercent"));
			oHeaderUmsatzsteuer.RoundHeader = true;
			oHeaderUmsatzsteuer.RoundAnzahlStellen = 2;
			oHeaderUmsatzsteuer.PropertyType = typeof(double);

			// ISNULL maps a missing tArtikel row or a NULL cAktiv to 'N', so listings without a
			// linked article show as inactive instead of empty.
			lHeadersItem.Add(oHeaderAktiv = new cylatroListViewExHeader(171, 0, EbayResources.HeaderHelper_HeaderHelper_Artikel_aktiv, @"ISNULL(tartikel.cAktiv, 'N') AS cAktiv"));
			pushBoolYN(oHeaderAktiv);

			lHeadersItem.Add(oHeaderEbayKonto = new cylatroListViewExHeader(57, 0, cHeaderNameEbayKonto, "ebay_user.Name AS cEbayUserName"));

			// The marketplace text is the site's www value, with ' (Sandbox)' appended when the
			// account's Umgebung is 'Sandbox'. A site value of ebay.de becomes ebay.de (Sandbox)
			// for a sandbox account and stays ebay.de otherwise.
			lHeadersItem.Add(oHeaderMarktplatz = new cylatroListViewExHeader(58, 0, EbayResources.HeaderHelper_HeaderHelper_Marktplatz, @"
ebay_xx_sites.www + 
    CASE WHEN ebay_user.Umgebung = 'Sandbox' 
    THEN ' (Sandbox)' 
    ELSE '' 
    END AS cPlattform") { Size = 70 });
			// The environment and the raw site value are requested separately so they are
			// available next to the combined display string.
			dctHeadersToOverfillSqls.AddToOrSetListValues(oHeaderMarktplatz,
                [
					"ebay_user.Umgebung AS cEbayUserUmgebung_EbayHelper",
					"ebay_xx_sites.www"
				]
			);

			lHeadersItem.Add(oHeaderGalerie = new cylatroListViewExHeader(59, 0, EbayResources.HeaderHelper_HeaderHelper_Galerie, "ebay_item.GalleryType"));

			lHeadersItem.Add(oHeaderSku = getHeaderAndPrepareOverfillMemberAlien(60, 0, "SKU", "SKU"));
			oHeaderSku.PropertyType = typeof(string);

			// The ItemID source follows the list view's object type: item, member message,
			// transaction and alien item views read their own table, and the checkout view reads
			// ebay_checkoutpos. Any other type falls through to ebay_bestoffer.ItemID. For
			// example, a checkout list selects ebay_checkoutpos.ItemID.
			lHeadersItem.Add(oHeaderAngebotsnummer = new cylatroListViewExHeader(62, 0, cHeaderNameAngebotsnummer,
				lv.cylatroObjectType == typeof(cylatroEbay_item) ? "ebay_item.ItemID"
				: lv.cylatroObjectType == typeof(cylatroEbay_data_membermessage_in) ? "ebay_data_membermessage_in.ItemID"
				: lv.cylatroObjectType == typeof(cylatroEbay_transaction) ? "ebay_transaction.ItemID"
				: lv.cylatroObjectType == typeof(cylatroEbay_alienitem) ? "ebay_alienitem.ItemID"
				: lv.cylatroObjectType == typeof(cylatroEbay_checkout) ? "ebay_checkoutpos.ItemID"
				: "ebay_bestoffer.ItemID") { PropertyType = typeof(string) });

			// The caption says Vorlage in template mode and Angebot otherwise. The field is
			// cAnyEbayItemField, the same field selected as an overfill member above, and the
			// alien case is given kAlienItem as cFieldAlien.
			lHeadersItem.Add(oHeaderInterneNummerEbayOrAlienItem = getHeaderAndPrepareOverfillMemberAlien(64, 0, string.Format(EbayResources.HeaderHelper_HeaderHelper_Interne_Nummer___0__, !oMode.bAngeboteVorlagen ? EbayResources.HeaderHelper_HeaderHelper_Angebot : EbayResources.HeaderHelper_HeaderHelper_Vorlage), cAnyEbayItemField, new OptionalParameterCollection() { cFieldAlien = "kAlienItem" }));
			oHeaderInterneNummerEbayOrAlienItem.Size = 180;
			oHeaderInterneNummerEbayOrAlienItem.PropertyType = typeof(int);

			// The planning headers are created but added to no group list. They appear only
			// through the deprecated planned-listings mode, either in its visible list or as
			// hidden columns, so they never reach the leftover-header set.
			oHeaderPlanungsstart = new cylatroListViewExHeader(96, 0, EbayResources.HeaderHelper_HeaderHelper_Planungsstart, "ebay_planung.dPlanungsbeginn") { Size = nHeaderSizeDateTime };

			oHeaderStatusPlanung = new cylatroListViewExHeader(97, 0, EbayResources.HeaderHelper_HeaderHelper_Status, "ebay_planung.cStatus");
			// The planning status codes map to fixed German labels rather than resource strings:
			// N, A, U and D show as Neu, Aktiv, Update and Wird gelöscht.
			oHeaderStatusPlanung.ValueMappings.pushValue("N", "Neu");
			oHeaderStatusPlanung.ValueMappings.pushValue("A", "Aktiv");
			oHeaderStatusPlanung.ValueMappings.pushValue("U", "Update");
			oHeaderStatusPlanung.ValueMappings.pushValue("D", "Wird gelöscht");

			oHeaderAlleXTage = new cylatroListViewExHeader(98, 0, EbayResources.HeaderHelper_HeaderHelper_Alle_X_Tage, "ebay_planung.nAlleXtage") { Size = 40 };

			oHeaderPlanungsname = new cylatroListViewExHeader(99, 0, EbayResources.HeaderHelper_HeaderHelper_Planungsname, "ebay_planung.cPlanungsname") { Size = nHeaderSizeNamesShort };

			oHeaderPlanungsende = new cylatroListViewExHeader(nHeaderSizeNamesShort, 0, EbayResources.HeaderHelper_HeaderHelper_Planungsende, "ebay_planung.dPlanungsende") { Size = nHeaderSizeDateTime };

			oHeaderAlleXTageUhrzeit = new cylatroListViewExHeader(101, 0, EbayResources.HeaderHelper_HeaderHelper_Alle_X_Tage_Uhrzeit, "ebay_planung.cAlleXuhrzeit") { Size = 110 };

			// Best-offer columns are kept in their own list. In best-offer mode this list becomes
			// part of the hidden set, and the entries that are already visible are subtracted from
			// it.
			List<cylatroListViewExHeader> lHeadersBestOffer = new List<cylatroListViewExHeader>();

			lHeadersBestOffer.Add(oHeaderPreisvorschlagBestOffer = new cylatroListViewExHeader(151, 0, EbayResources.HeaderHelper_HeaderHelper_Preisvorschlag, "ebay_bestoffer.Price") { Size = 70, RoundHeader = true, RoundAnzahlStellen = 2 });

			lHeadersBestOffer.Add(oHeaderWaehrungEbayBestOffer = new cylatroListViewExHeader(159, 0, EbayResources.HeaderHelper_HeaderHelper_Währung, "ebay_bestoffer.Currency") { Size = 40 });

			lHeadersBestOffer.Add(oHeaderAnzahlEbayBestOffer = new cylatroListViewExHeader(152, 0, EbayResources.HeaderHelper_HeaderHelper_Anzahl, "ebay_bestoffer.Quantity") { Size = 50 });

			lHeadersBestOffer.Add(oHeaderEbayNameKaeuferBestOffer = new cylatroListViewExHeader(161, 0, cHeaderNameEbayNameKaeufer, "ebay_bestoffer.UserID") { Size = nHeaderSizeNamesShort });

			lHeadersBestOffer.Add(oHeaderGegenpreis = new cylatroListViewExHeader(153, 0, EbayResources.HeaderHelper_HeaderHelper_Gegenpreis, "ebay_bestoffer.CounterPrice") { Size = 70, RoundHeader = true, RoundAnzahlStellen = 2 });

			lHeadersBestOffer.Add(oHeaderGegenanzahl = new cylatroListViewExHeader(154, 0, EbayResources.HeaderHelper_HeaderHelper_Gegenanzahl, "ebay_bestoffer.CounterQuantity") { Size = 70 });

			lHeadersBestOffer.Add(oHeaderNachricht = new cylatroListViewExHeader(155, 0, EbayResources.HeaderHelper_HeaderHelper_Nachricht, "ebay_bestoffer.Message") { Size = nHeaderSizeMessagesShort });

			lHeadersBestOffer.Add(oHeaderEmailBestOffer = new cylatroListViewExHeader(157, 0, EbayResources.HeaderHelper_HeaderHelper_Email, "ebay_bestoffer.Email") { Size = nHeaderSizeNamesShort });

			lHeadersBestOffer.Add(oHeaderBewertungen = new cylatroListViewExHeader(160, 0, EbayResources.HeaderHelper_HeaderHelper_Bewertungen, "ebay_bestoffer.FeedbackScore"));

			lHeadersBestOffer.Add(oHeaderAblaufszeit = new cylatroListViewExHeader(156, 0, EbayResources.HeaderHelper_HeaderHelper_Ablaufszeit, "ebay_bestoffer.ExpirationTime") { Size = nHeaderSizeDateTime });

			lHeadersBestOffer.Add(oHeaderGegennachricht = new cylatroListViewExHeader(162, 0, EbayResources.HeaderHelper_HeaderHelper_Gegennachricht, "ebay_bestoffer.CounterMessage") { Size = nHeaderSizeMessagesShort });

			lHeadersBestOffer.Add(oHeaderPreisvorschlagsnummer = new cylatroListViewExHeader(158, 0, EbayResources.HeaderHelper_HeaderHelper_Preisvorschlagsnummer, "ebay_bestoffer.BestOfferID") { Size = 135 });

			// Member-message headers belong to no group list. They are used only by the
			// customer-inquiry mode, through its visible list and its hidden Öffentlich column.
			oHeaderAnfrageVom = new cylatroListViewExHeader(164, 0, EbayResources.HeaderHelper_HeaderHelper_Anfrage_vom, "ebay_data_membermessage_in.CreationDate") { Size = nHeaderSizeDateTime };

			oHeaderAbsender = new cylatroListViewExHeader(167, 0, EbayResources.HeaderHelper_HeaderHelper_Absender, "ebay_data_membermessage_in.QuestionSenderID") { Size = nHeaderSizeNamesShort };

			oHeaderBetreff = new cylatroListViewExHeader(165, 0, EbayResources.HeaderHelper_HeaderHelper_Betreff, "ebay_data_membermessage_in.QuestionSubject") { Size = nHeaderSizeMessagesShort };

			oHeaderOeffentlich = new cylatroListViewExHeader(166, 0, EbayResources.HeaderHelper_HeaderHelper_Öffentlich, "ebay_data_membermessage_in.QuestionDisplayToPublic");
			pushBoolBinary(oHeaderOeffentlich);

			oHeaderInterneNummerEbayDataMemberMessageIn = new cylatroListViewExHeader(168, 0, EbayResources.HeaderHelper_HeaderHelper_Interne_Nummer__Kundenanfrage_, "ebay_data_membermessage_in.kMemberMessageIn") { Size = 190 };

			// The checkout flag is read with ISNULL, so a NULL nCheckout becomes 0 and shows as an
			// empty text. Values 1 and 2 show as eBay and eA.
			oHeaderKaufabwicklungAbgeschlossen = new cylatroListViewExHeader(66, 0, EbayResources.HeaderHelper_HeaderHelper_Kaufabwicklung_abgeschlossen, string.Format("ISNULL(ebay_transaction.nCheckout, 0) AS {0}", cOverfillEbayTransactionCheckout)) { Size = 50 };
			oHeaderKaufabwicklungAbgeschlossen.ValueMappings.pushValue("0", "");
			oHeaderKaufabwicklungAbgeschlossen.ValueMappings.pushValue(1, "eBay");
			oHeaderKaufabwicklungAbgeschlossen.ValueMappings.pushValue(2, "eA");

			oHeaderTransaktionsnummer = new cylatroListViewExHeader(67, 0, cHeaderNameTransaktionsnummer, "ebay_transaction.TransactionID") { Size = 120 };

			// Both paid headers select under the alias dMyBezahlt. The closed-orders and
			// deprecated checkout modes use only this one, and the open-orders mode uses only the
			// other.
			oHeaderBezahltAbgeschlossen = new cylatroListViewExHeader(68, 0, EbayResources.HeaderHelper_HeaderHelper_Bezahlt, string.Format("{0} AS dMyBezahlt", SqlBezahlt)) { Size = 120 };

			// Open orders show paid status as text. No payment type gives 'Nein'. PayPal gives
			// 'Ja' only when cPaymentStatus is NoPaymentFailure. Any other type is looked up in
			// the payment methods for the item's site whose language is the standard language, and
			// the raw cZahlungsart is shown when no match exists.
			oHeaderBezahltOffen = new cylatroListViewExHeader(178, 0, EbayResources.HeaderHelper_HeaderHelper_Bezahlt, @"
CASE 
WHEN ebay_checkout.cZahlungsart IS NULL 
    THEN 'Nein'
WHEN ebay_checkout.cZahlungsart = 'PayPal' 
    THEN CASE WHEN ebay_checkout.cPaymentStatus = 'NoPaymentFailure' 
        THEN 'Ja' 
        ELSE 'Nein' END
ELSE ISNULL((
    SELECT TOP 1 dbo.ebay_xx_zahlungsmethoden.DisplayText
    FROM dbo.ebay_xx_zahlungsmethoden 
    JOIN dbo.ebay_xx_sites 
	    ON dbo.ebay_xx_zahlungsmethoden.PaymentOption = dbo.ebay_checkout.cZahlungsart 
	    AND dbo.ebay_xx_sites.SiteID = dbo.ebay_xx_zahlungsmethoden.SiteID
    JOIN dbo.tSpracheUsed 
	    ON dbo.tSpracheUsed.nStandard = 1
	    AND dbo.tSpracheUsed.cISO = dbo.ebay_xx_sites.cSprachISO), dbo.ebay_checkout.cZahlungsart)
END AS dMyBezahlt") { Size = 120 };

			// MAX over tversand.dVersendet shows the latest shipping date when several shipments
			// exist, which is why the header is flagged as an SQL aggregation.
			oHeaderVersendet = new cylatroListViewExHeader(69, 0, EbayResources.HeaderHelper_HeaderHelper_Versendet, "MAX(tversand.dVersendet) AS dVersendet") { Size = nHeaderSizeDateTime, SqlAggregation = true };

			oHeaderVerkaufsmenge = new cylatroListViewExHeader(70, 0, cHeaderNameVerkaufsmenge, "ebay_transaction.QuantityPurchased") { Size = 50 };

			oHeaderTransaktionspreis = new cylatroListViewExHeader(71, 0, cHeaderNameTransaktionspreis, "ebay_transaction.AmountPaid") { RoundHeader = true, RoundAnzahlStellen = 2, Size = 50 };

			oHeaderTransactionSku = new cylatroListViewExHeader(176, 0, cHeaderNameArtikelnummer, "[ebay_transaction].SKU");

			oHeaderKonflikt = new cylatroListViewExHeader(179, 0, EbayResources.HeaderHelper_HeaderHelper_Konflikt, "[ebay_transaction].nKonflikt");
			pushBoolBinary(oHeaderKonflikt);

			oHeaderKundenname = new cylatroListViewExHeader(72, 0, cHeaderNameKundenname, "ebay_buyer.Name AS cEbayBuyerName") { Size = nHeaderSizeNamesShort };

			oHeaderEbayNameKaeufer = new cylatroListViewExHeader(73, 0, cHeaderNameEbayNameKaeufer, "ebay_buyer.UserID") { Size = nHeaderSizeNamesShort };

			oHeaderStrasseKaeufer = new cylatroListViewExHeader(74, 0, cHeaderNameStrasseKaeufer, "ebay_buyer.Street") { Size = nHeaderSizeNamesShort };

			oHeaderStrasse1Kaeufer = new cylatroListViewExHeader(75, 0, cHeaderNameStrasse1Kaeufer, "ebay_buyer.Street1") { Size = nHeaderSizeNamesShort };

			oHeaderStrasse2Kaeufer = new cylatroListViewExHeader(76, 0, cHeaderNameStrasse2Kaeufer, "ebay_buyer.Street2") { Size = nHeaderSizeNamesShort };

			oHeaderOrtKaeufer = new cylatroListViewExHeader(77, 0, cHeaderNameOrtKaeufer, "ebay_buyer. CityName") { Size = nHeaderSizeNamesShort };

			oHeaderPlzKaeufer = new cylatroListViewExHeader(78, 0, cHeaderNamePlzKaeufer, "ebay_buyer.PostalCode AS cPostalCodeEbayBuyer");

			oHeaderLandKaeufer = new cylatroListViewExHeader(79, 0, cHeaderNameLandKaeufer, "ebay_buyer.CountryName");

			oHeaderSaNameKaeufer = new cylatroListViewExHeader(MaxLengthEbayItemTitle, 0, cHeaderNameSaNameKaeufer, "ebay_buyer.SA_Name") { Size = nHeaderSizeNamesShort };

			oHeaderSaStrasseKaeufer = new cylatroListViewExHeader(81, 0, cHeaderNameSaStrasseKaeufer, "ebay_buyer.SA_Street") { Size = nHeaderSizeNamesShort };

			oHeaderSaStrasse1Kaeufer = new cylatroListViewExHeader(82, 0, cHeaderNameSaStrasse1Kaeufer, "ebay_buyer.SA_Street1") { Size = nHeaderSizeNamesShort };

			oHeaderSaStrasse2Kaeufer = new cylatroListViewExHeader(83, 0, cHeaderNameSaStrasse2Kaeufer, "ebay_buyer.SA_Street2") { Size = nHeaderSizeNamesShort };

			oHeaderSaOrtKaeufer = new cylatroListViewExHeader(84, 0, cHeaderNameSaOrtKaeufer, "ebay_buyer.SA_CityName") { Size = nHeaderSizeNamesShort };

			oHeaderSaPlzKaeufer = new cylatroListViewExHeader(85, 0, cHeaderNameSaPlzKaeufer, "ebay_buyer.SA_PostalCode");

			oHeaderSaStaatProvinzKaeufer = new cylatroListViewExHeader(86, 0, EbayResources.HeaderHelper_HeaderHelper_SA_Staat_Provinz__Käufer_, "ebay_buyer.SA_StateOrProvince") { Size = nHeaderSizeNamesShort };

			oHeaderSaLandKaeufer = new cylatroListViewExHeader(87, 0, cHeaderNameSaLandKaeufer, "ebay_buyer.SA_CountryName");

			oHeaderKaufdatum = new cylatroListViewExHeader(88, 0, EbayResources.HeaderHelper_HeaderHelper_Kaufdatum, "ebay_transaction.CreateDate") { Size = nHeaderSizeDateTime };

			oHeaderVersandkostenTransaction = new cylatroListViewExHeader(89, 0, cHeaderNameVersandkosten, "ebay_transaction.SSS_ShippingServiceCost") { RoundHeader = true, RoundAnzahlStellen = 2 };

			oHeaderKundenbewertung = new cylatroListViewExHeader(90, 0, EbayResources.HeaderHelper_HeaderHelper_Kundenbewertung, "ebay_data_feedback_in.CommentText AS cBewertungKunde") { Size = 60 };

			oHeaderEigeneBewertung = new cylatroListViewExHeader(91, 0, EbayResources.HeaderHelper_HeaderHelper_Eigene_Bewertung, "ebay_data_feedback_out.CommentText AS cEigeneBewertung") { Size = nHeaderSizeMessagesShort };

			oHeaderAuftragsnummer = new cylatroListViewExHeader(92, 0, EbayResources.HeaderHelper_HeaderHelper_Auftragsnummer, "tBestellung.cBestellNr");

			oHeaderAuftragsdatum = new cylatroListViewExHeader(93, 0, EbayResources.HeaderHelper_HeaderHelper_Auftragsdatum, "tBestellung.dErstellt AS dAuftragsdatum") { Size = nHeaderSizeDateTime };

			oHeaderRechnungsnummer = new cylatroListViewExHeader(94, 0, EbayResources.HeaderHelper_HeaderHelper_Rechnungsnummer, "tRechnung.cRechnungsNr") { Size = 110 };

			oHeaderRechnungsdatum = new cylatroListViewExHeader(95, 0, EbayResources.HeaderHelper_HeaderHelper_Rechnungsdatum, "tRechnung.dErstellt AS dRechnungsdatum") { Size = nHeaderSizeDateTime };

			oHeaderInterneNummerTransaktion = new cylatroListViewExHeader(169, 0, EbayResources.HeaderHelper_HeaderHelper_Interne_Nummer__Transaktion_, "ebay_transaction.kTransaction") { Size = 160 };

			// Checkout columns are grouped so that the deprecated checkout modes can add all of
			// them as hidden columns, less the ones already visible.
			List<cylatroListViewExHeader> lHeadersCheckout = new List<cylatroListViewExHeader>();

			lHeadersCheckout.Add(oHeaderKaufabwicklungErstelltAm = new cylatroListViewExHeader(128, 0, EbayResources.HeaderHelper_HeaderHelper_Kaufabwicklung_erstellt_am, "ebay_checkout.dErstelltAm") { Size = nHeaderSizeDateTime });

			lHeadersCheckout.Add(oHeaderAbgeschlossenAm = new cylatroListViewExHeader(129, 0, EbayResources.HeaderHelper_HeaderHelper_Abgeschlossen_am, "ebay_checkout.dAbgeschlossenAm") { Size = nHeaderSizeDateTime });

			lHeadersCheckout.Add(oHeaderVerwendungszweck = new cylatroListViewExHeader(104, 0, EbayResources.HeaderHelper_HeaderHelper_Verwendungszweck, "ebay_checkout.cVerwendungszweck") { Size = nHeaderSizeMessagesShort });

			lHeadersCheckout.Add(oHeaderLieferVorname = new cylatroListViewExHeader(106, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Vorname, "ebay_checkout.cLieferVorname"));

			lHeadersCheckout.Add(oHeaderLieferNachname = new cylatroListViewExHeader(107, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Nachname, "ebay_checkout.cLieferNachname"));

			lHeadersCheckout.Add(oHeaderLieferNamenszusatz = new cylatroListViewExHeader(108, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Namenszusatz, "ebay_checkout.cLieferNamenszusatz") { Size = nHeaderSizeDateTime });

			lHeadersCheckout.Add(oHeaderLieferAnrede = new cylatroListViewExHeader(105, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Anrede, "ebay_checkout.cLieferAnrede"));

			lHeadersCheckout.Add(oHeaderLieferStrasse = new cylatroListViewExHeader(109, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Strasse, "ebay_checkout.cLieferStrasse"));

			lHeadersCheckout.Add(oHeaderLieferOrt = new cylatroListViewExHeader(112, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Ort, "ebay_checkout.cLieferOrt"));

			lHeadersCheckout.Add(oHeaderLieferOrtszusatz = new cylatroListViewExHeader(113, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Ortszusatz, "ebay_checkout.cLieferOrtszusatz"));

			lHeadersCheckout.Add(oHeaderLieferPLZ = new cylatroListViewExHeader(111, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_PLZ, "ebay_checkout.cLieferPLZ"));

			lHeadersCheckout.Add(oHeaderLieferLand = new cylatroListViewExHeader(114, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Land, "ebay_checkout.cLieferLand"));

			lHeadersCheckout.Add(oHeaderLieferAdresszusatz = new cylatroListViewExHeader(110, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Adresszusatz, "ebay_checkout.cLieferAdresszusatz") { Size = nHeaderSizeDateTime });

			lHeadersCheckout.Add(oHeaderLieferTel = new cylatroListViewExHeader(115, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Tel, "ebay_checkout.cLieferTel"));

			lHeadersCheckout.Add(oHeaderLieferHandy = new cylatroListViewExHeader(117, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Handy, "ebay_checkout.cLieferHandy"));

			lHeadersCheckout.Add(oHeaderLieferFax = new cylatroListViewExHeader(116, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Fax, "ebay_checkout.cLieferFax"));

			lHeadersCheckout.Add(oHeaderAnzahlPositionen = new cylatroListViewExHeader(130, 0, EbayResources.HeaderHelper_HeaderHelper_Anzahl_Positionen, "ebay_checkout.nAnzahlPos"));

			lHeadersCheckout.Add(oHeaderSumme = new cylatroListViewExHeader(131, 0, EbayResources.HeaderHelper_HeaderHelper_Summe, "ebay_checkout.fSumme"));

			lHeadersCheckout.Add(oHeaderZahlungsartCheckout = new cylatroListViewExHeader(118, 0, EbayResources.HeaderHelper_HeaderHelper_Zahlungsart, "ebay_checkout.cZahlungsart") { Size = nHeaderSizeNamesShort });
			// Every payment method returned by FindAll is pushed as a value mapping, so the stored
			// PaymentOption code is shown as its DisplayText in this column.
			foreach(cylatroEbay_xx_zahlungsmethoden item in cylatroEbay_xx_zahlungsmethodenList.FindAll())
				oHeaderZahlungsartCheckout.ValueMappings.pushValue(item.PaymentOption, item.DisplayText);

			lHeadersCheckout.Add(oHeaderZahlungBankName = new cylatroListViewExHeader(119, 0, EbayResources.HeaderHelper_HeaderHelper_Zahlung_Bank, "ebay_checkout.cZahlungBankName"));

			lHeadersCheckout.Add(oHeaderZahlungBLZ = new cylatroListViewExHeader(120, 0, EbayResources.HeaderHelper_HeaderHelper_Zahlung_BLZ, "ebay_checkout.cZahlungBLZ"));

			lHeadersCheckout.Add(oHeaderZahlungInhaber = new cylatroListViewExHeader(126, 0, EbayResources.HeaderHelper_HeaderHelper_Zahlung_Inhaber, "ebay_checkout.cZahlungInhaber"));

			lHeadersCheckout.Add(oHeaderZahlungKontoNr = new cylatroListViewExHeader(121, 0, EbayResources.HeaderHelper_HeaderHelper_Zahlung_Kontonummer, "ebay_checkout.cZahlungKontoNr") { Size = 130 });

			lHeadersCheckout.Add(oHeaderZahlungKartenNr = new cylatroListViewExHeader(122, 0, EbayResources.HeaderHelper_HeaderHelper_Zahlung_Kartennummer, "ebay_checkout.cZahlungKartenNr") { Size = 130 });

			lHeadersCheckout.Add(oHeaderZahlungKartenTyp = new cylatroListViewExHeader(nHeaderSizeDateTime, 0, EbayResources.HeaderHelper_HeaderHelper_Zahlung_Kartentyp, "ebay_checkout.cZahlungKartenTyp"));

			lHeadersCheckout.Add(oHeaderZahlungGueltigkeit = new cylatroListViewExHeader(123, 0, EbayResources.HeaderHelper_HeaderHelper_Zahlung_Gültigkeit, "ebay_checkout.cZahlungGueltigkeit"));

			lHeadersCheckout.Add(oHeaderZahlungCVV = new cylatroListViewExHeader(124, 0, EbayResources.HeaderHelper_HeaderHelper_Zahlung_CVV, "ebay_checkout.cZahlungCVV"));

			lHeadersCheckout.Add(oHeaderPaymentStatus = new cylatroListViewExHeader(145, 0, EbayResources.HeaderHelper_HeaderHelper_Payment_Status, "ebay_checkout.cPaymentStatus") { Size = nHeaderSizeNamesShort });

			lHeadersCheckout.Add(oHeaderVersandkostenCheckout = new cylatroListViewExHeader(127, 0, EbayResources.HeaderHelper_HeaderHelper_Versandkosten, "ebay_checkout.fVersandkosten"));

			lHeadersCheckout.Add(oHeaderVersandArt = new cylatroListViewExHeader(132, 0, EbayResources.HeaderHelper_HeaderHelper_Versandart, "ebay_checkout.cVersandArt") { Size = nHeaderSizeNamesShort });

			lHeadersCheckout.Add(oHeaderKommentar = new cylatroListViewExHeader(137, 0, EbayResources.HeaderHelper_HeaderHelper_Kommentar, "ebay_checkout.cComment") { Size = 325 });

			lHeadersCheckout.Add(oHeaderVorname = new cylatroListViewExHeader(143, 0, EbayResources.HeaderHelper_HeaderHelper_Vorname, "ebay_checkout.cVorname"));

			lHeadersCheckout.Add(oHeaderNachname = new cylatroListViewExHeader(144, 0, EbayResources.HeaderHelper_HeaderHelper_Nachname, "ebay_checkout.cNachname"));

			lHeadersCheckout.Add(oHeaderAnrede = new cylatroListViewExHeader(142, 0, EbayResources.HeaderHelper_HeaderHelper_Anrede, "ebay_checkout.cAnrede"));

			lHeadersCheckout.Add(oHeaderStrasseCheckout = new cylatroListViewExHeader(149, 0, EbayResources.HeaderHelper_HeaderHelper_Straße, "ebay_checkout.cStrasse"));

			lHeadersCheckout.Add(oHeaderOrtCheckout = new cylatroListViewExHeader(147, 0, EbayResources.HeaderHelper_HeaderHelper_Ort, "ebay_checkout.cOrt"));

			lHeadersCheckout.Add(oHeaderPlzCheckout = new cylatroListViewExHeader(146, 0, EbayResources.HeaderHelper_HeaderHelper_PLZ, "ebay_checkout.cPLZ"));

			lHeadersCheckout.Add(oHeaderLandCheckout = new cylatroListViewExHeader(148, 0, EbayResources.HeaderHelper_HeaderHelper_Land, "ebay_checkout.cLand"));

			lHeadersCheckout.Add(oHeaderAdresszusatz = new cylatroListViewExHeader(141, 0, EbayResources.HeaderHelper_HeaderHelper_Adresszusatz, "ebay_checkout.cAdresszusatz"));

			lHeadersCheckout.Add(oHeaderTel = new cylatroListViewExHeader(133, 0, EbayResources.HeaderHelper_HeaderHelper_Telefon, "ebay_checkout.cTel"));

			lHeadersCheckout.Add(oHeaderMobil = new cylatroListViewExHeader(135, 0, EbayResources.HeaderHelper_HeaderHelper_Mobil, "ebay_checkout.cMobil"));

			lHeadersCheckout.Add(oHeaderEmailCheckout = new cylatroListViewExHeader(136, 0, EbayResources.HeaderHelper_HeaderHelper_Email, "ebay_checkout.cEMail") { Size = nHeaderSizeNamesShort });

			lHeadersCheckout.Add(oHeaderFax = new cylatroListViewExHeader(134, 0, EbayResources.HeaderHelper_HeaderHelper_Fax, "ebay_checkout.cFax"));

			lHeadersCheckout.Add(oHeaderFirma = new cylatroListViewExHeader(138, 0, EbayResources.HeaderHelper_HeaderHelper_Firma, "ebay_checkout.cFirma"));

			lHeadersCheckout.Add(oHeaderLieferFirma = new cylatroListViewExHeader(139, 0, EbayResources.HeaderHelper_HeaderHelper_Liefer_Firma, "ebay_checkout.cLieferFirma"));

			lHeadersCheckout.Add(oHeaderUStID = new cylatroListViewExHeader(140, 0, EbayResources.HeaderHelper_HeaderHelper_UStID, "ebay_checkout.cUStID"));

			lHeadersCheckout.Add(oHeaderInterneNummerCheckout = new cylatroListViewExHeader(150, 0, EbayResources.HeaderHelper_HeaderHelper_Interne_Nummer__Kaufabwicklung_, "ebay_checkout.kEbayCheckout") { Size = 180 });

			// The last-listing-number column is added to lHeadersItem only in tree mode for the
			// to-be-listed, not-running or deprecated planned views. This happens before the sort
			// and before the leftover computation, so in those views it appears among the hidden
			// item headers.
			if(oMode.bKnoten)
				if(oMode.bAngeboteEinzustellende || oMode.bAngeboteNichtLaufende || oMode.bDEPRECATEDAngeboteGeplante)
					lHeadersItem.Add(oHeaderLetzteAngebotsnummer = new cylatroListViewExHeader(63, 0, EbayResources.HeaderHelper_HeaderHelper_Letzte_Angebotsnummer, "[ebay_item].cRelistID") { Size = 140 });

			oHeaderEbayNameVerkaeufer = new cylatroListViewExHeader(102, 0, cHeaderNameEbayNameVerkaeufer, "ebay_alienitem.UserId") { Size = nHeaderSizeNamesShort };

			// The standard set is used only outside tree mode, when no mode-specific visible list
			// applies. It mixes item, stock and price headers, and its array order is the column
			// order.
			List<cylatroListViewExHeader> lHeadersStandard = new cylatroListViewExHeader[]
			{
					oHeaderAngebotstitel,
					oHeaderTyp,
					oHeaderEbayKonto,
					oHeaderAngebotsPreis,
					oHeaderZusatzoptionen,
					oHeaderSofortkaufpreis,
					oHeaderAngebotsMenge,
					oHeaderGesamtmengeEbay,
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
					oHeaderMarktplatz,
					oHeaderBestand,
					oHeaderVerfuegbar,
					oHeaderArtikelpreis
			}.ToList();

			// The template name is put first only when both the mass-update filter and global
			// template management flags are set.
			if(oMode.bMassenUpdateFilter && oMode.bGlobaleVorlagenVerwaltung) {
				lHeadersStandard.Insert(0, oHeaderVorlagenname);
			}

			// Called while lFinalHeaders is still empty, since nothing has been added to it yet,
			// and after every item header, including the optional last-listing-number one, is in
			// lHeadersItem.
			sort(lFinalHeaders, lHeadersItem);

			// In tree mode the first matching flag in this else-if chain decides the visible
			// columns and their order. If several flags are set, the earlier branch wins. If none
			// match, no visible list is added here.
			if(oMode.bKnoten) {
				if(oMode.bAngeboteLaufende) {
					lFinalHeaders.AddRange(
					[
						oHeaderAngebotstitel,
						oHeaderArtikelnummer,
						oHeaderAngebotsMenge,
						oHeaderVerfuegbar,
						oHeaderAngebotsPreis,
						oHeaderZusatzoptionen,
						oHeaderWaehrungEbayItem,
						oHeaderStartzeit,
						oHeaderEndzeit,
						oHeaderMarktplatz,
						oHeaderAktuellesGebot,
						oHeaderHoechstbietender,
						oHeaderAnzahlBieter,
						oHeaderAngebotsnummer,
						oHeaderEbayKonto
					]);
				} else if(oMode.bAngeboteEinzustellende) {
					// The to-be-listed view shows the planned start time and duration in place of
					// the running view's start, end and bidding columns.
					lFinalHeaders.AddRange(
					[
						oHeaderAngebotstitel,
						oHeaderArtikelnummer,
						oHeaderAngebotsMenge,
						oHeaderVerfuegbar,
						oHeaderAngebotsPreis,
						oHeaderZusatzoptionen,
						oHeaderWaehrungEbayItem,
						oHeaderTyp,
						oHeaderGeplanteStartzeit,
						oHeaderDauer,
						oHeaderMarktplatz,
						oHeaderEbayKonto
					]);
				} else if(oMode.bAngeboteNichtLaufende) {
					lFinalHeaders.AddRange(
					[
						oHeaderAngebotstitel,
						oHeaderArtikelnummer,
						oHeaderAngebotsMenge,
						oHeaderVerfuegbar,
						oHeaderAngebotsPreis,
						oHeaderZusatzoptionen,
						oHeaderWaehrungEbayItem,
						oHeaderTyp,
						oHeaderDauer,
						oHeaderGesamtmengeEbay,
						oHeaderGebuehren,
						oHeaderMarktplatz,
						oHeaderEbayKonto
					]);
				} else if(oMode.bAngeboteVorlagen) {
					lFinalHeaders.AddRange(
					[
						oHeaderVorlagenname,
						oHeaderAngebotstitel,
						oHeaderArtikelnummer,
						oHeaderAngebotsMenge,
						oHeaderVerfuegbar,
						oHeaderAngebotsPreis,
						oHeaderZusatzoptionen,
						oHeaderWaehrungEbayItem,
						oHeaderTyp,
						oHeaderDauer,
						oHeaderGesamtmengeEbay,
						oHeaderMarktplatz,
						oHeaderEbayKonto
					]);
				} else if(oMode.bDEPRECATEDAngeboteGeplante) {
					lFinalHeaders.AddRange(
					[
						oHeaderAngebotstitel,
						oHeaderPlanungsname,
						oHeaderArtikelnummer,
						oHeaderAngebotsMenge,
						oHeaderVerfuegbar,
						oHeaderAngebotsPreis,
						oHeaderZusatzoptionen,
						oHeaderWaehrungEbayItem,
						oHeaderTyp,
						oHeaderDauer,
						oHeaderGesamtmengeEbay,
						oHeaderAlleXTage,
						oHeaderMarktplatz,
						oHeaderEbayKonto
					]);
				} else if(oMode.bAngebotePreisvorschlaege) {
					// The best-offer view mixes item headers with best-offer headers. Its hidden
					// set is built from the best-offer list rather than from lHeadersItem.
					lFinalHeaders.AddRange(
					[
						oHeaderAngebotstitel,
						oHeaderAngebotsPreis,
						oHeaderPreisvorschlagBestOffer,
						oHeaderGegenpreis,
						oHeaderWaehrungEbayBestOffer,
						oHeaderAnzahlEbayBestOffer,
						oHeaderGegenanzahl,
						oHeaderAblaufszeit,
						oHeaderEbayNameKaeuferBestOffer,
						oHeaderBewertungen,
						oHeaderEmailBestOffer,
						oHeaderMarktplatz,
						oHeaderNachricht,
						oHeaderPreisvorschlagsnummer
					]);
				} else if(oMode.bAngeboteKundenanfragen) {
					lFinalHeaders.AddRange(
					[
						oHeaderAngebotstitel,
						oHeaderArtikelnummer,
						oHeaderAbsender,
						oHeaderBetreff,
						oHeaderAnfrageVom,
						oHeaderAngebotsPreis,
						oHeaderVerfuegbar,
						oHeaderMarktplatz,
						oHeaderEbayKonto,
						oHeaderInterneNummerEbayDataMemberMessageIn
					]);
				} else if(oMode.bBestellungenOffene) {
					// The open and closed order views differ in paid status: open orders use the
					// text-based BezahltOffen, and closed orders use BezahltAbgeschlossen together
					// with order number, shipping date and customer rating.
					lFinalHeaders.AddRange(
					[
						oHeaderAngebotstitel,
						oHeaderTransactionSku,
						oHeaderVerkaufsmenge,
						oHeaderTransaktionspreis,
						oHeaderZusatzoptionen,
						oHeaderKundenname,
						oHeaderEbayNameKaeufer,
						oHeaderKaufdatum,
						oHeaderKaufabwicklungErstelltAm,
						oHeaderAbgeschlossenAm,
                        oHeaderBezahltOffen,
						oHeaderMarktplatz,
						oHeaderEbayKonto
					]);
				} else if(oMode.bBestellungenAbgeschlossene) {
					lFinalHeaders.AddRange(
					[
						oHeaderAngebotstitel,
						oHeaderTransactionSku,
						oHeaderVerkaufsmenge,
						oHeaderTransaktionspreis,
						oHeaderZusatzoptionen,
						oHeaderKundenname,
						oHeaderEbayNameKaeufer,
						oHeaderKaufdatum,
						oHeaderKaufabwicklungErstelltAm,
						oHeaderAbgeschlossenAm,
						oHeaderAuftragsnummer,
						oHeaderVersendet,
						oHeaderBezahltAbgeschlossen,
						oHeaderKundenbewertung,
						oHeaderMarktplatz,
						oHeaderEbayKonto
					]);
				} else if(oMode.bDEPRECATEDFremdAngebote) {
					// The deprecated foreign-listings view uses the alien seller name and the
					// alien quantity expression chosen above for this mode.
					lFinalHeaders.AddRange(
					[
						oHeaderAngebotstitel,
						oHeaderEbayNameVerkaeufer,
						oHeaderAngebotsMenge,
						oHeaderGesamtmengeEbay,
						oHeaderVerfuegbar,
						oHeaderAktuellesGebot,
						oHeaderHoechstbietender,
						oHeaderAnzahlBieter,
						oHeaderAnzahlGebote,
						oHeaderAngebotsnummer,
						oHeaderStartzeit,
						oHeaderEndzeit
					]);
				} else if(oMode.bDEPRECATEDAbgeschlosseneKaufabwicklungen || oMode.bDEPRECATEDKomplettErledigt) {
					lFinalHeaders.AddRange(
					[
						oHeaderKaufabwicklungErstelltAm,
						oHeaderKaufabwicklungAbgeschlossen,
						oHeaderVerwendungszweck,
						oHeaderEbayKonto,
						oHeaderAngebotsnummer,
						oHeaderArtikelnummer,
						oHeaderAnzahlPositionen,
						oHeaderSumme,
						oHeaderVersendet,
						oHeaderBezahltAbgeschlossen,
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
					]);
				}
			} else {
				// Outside tree mode the standard set is used unchanged, apart from the optional
				// template-name column inserted at its front.
				lFinalHeaders.AddRange(lHeadersStandard);
			}

			// Hidden headers are collected per mode and appended after the visible ones with
			// StdVisible set to false, so users can still switch them on.
			List<cylatroListViewExHeader> lHeadersHidden = new List<cylatroListViewExHeader>();

			if(oMode.bDEPRECATEDAngeboteGeplante) {
				lHeadersHidden.AddRange(
				[
					oHeaderPlanungsende,
					oHeaderAlleXTageUhrzeit
				]);
			} else if(oMode.bAngebotePreisvorschlaege) {
				// In best-offer mode the headers that are already visible are subtracted from this
				// hidden list. This keeps a header such as Angebotstitel from being appended a
				// second time.
				lHeadersHidden.Add(oHeaderAngebotsnummer);
				lHeadersHidden.Add(oHeaderArtikelnummer);
				lHeadersHidden.AddRange(lHeadersBestOffer);

				lHeadersHidden.RemoveRange(lFinalHeaders);
			} else if(oMode.bAngeboteKundenanfragen) {
				lHeadersHidden.AddRange(
				[
					oHeaderOeffentlich
				]);
			} else if(oMode.bBestellungenOffeneOderAbgeschlossene) {
				// Both order views hide the buyer address and shipping address fields, the
				// transaction number and the conflict flag. None of these are in lHeadersItem, so
				// they are added explicitly.
				lHeadersHidden.AddRange(
				[
					oHeaderKonflikt,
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
					oHeaderSaLandKaeufer,
					oHeaderTransaktionsnummer
				]);
			} else if(oMode.bDEPRECATEDFremdAngebote) {
				lHeadersHidden.AddRange(
				[
					oHeaderTyp,
					oHeaderAngebotsPreis,
					oHeaderSofortkaufpreis,
					oHeaderUmsatzsteuer,
					oHeaderSku
				]);
			} else if(oMode.bDEPRECATEDAbgeschlosseneKaufabwicklungen || oMode.bDEPRECATEDKomplettErledigt) {
				// The deprecated checkout views hide the whole checkout group minus the columns
				// already shown.
				lHeadersHidden.AddRange(lHeadersCheckout);

				lHeadersHidden.RemoveRange(lFinalHeaders);
			}

			// In all other modes, every item header not already visible becomes hidden. For
			// example, in the running-listings view the 15 visible headers are subtracted from
			// lHeadersItem and the rest are appended hidden. The excluded modes build their hidden
			// set only from their own lists.
			if(!oMode.bAngebotePreisvorschlaege && !oMode.bDEPRECATEDFremdAngebote && !oMode.bDEPRECATEDAbgeschlosseneKaufabwicklungen && !oMode.bDEPRECATEDKomplettErledigt) {
				List<cylatroListViewExHeader> lHeadersRemaining = new List<cylatroListViewExHeader>(lHeadersItem);

				lHeadersRemaining.RemoveRange(lFinalHeaders);

				if(oMode.bAngeboteVorlagen) {
					// Templates have no listing number, so it is dropped from the leftovers and
					// not offered even as a hidden column.
					lHeadersRemaining.Remove(oHeaderAngebotsnummer);
				}else  if(oMode.bBestellungenOffeneOderAbgeschlossene) {
					// Order views show transaction quantity and price instead, so the item
					// quantity and item price are not offered as hidden columns.
					lHeadersRemaining.Remove(oHeaderAngebotsMenge);
					lHeadersRemaining.Remove(oHeaderAngebotsPreis);
				}

				lHeadersHidden.AddRange(lHeadersRemaining);
			}

			// Appending in the collected order puts all hidden headers after the visible ones, in
			// mode-specific order followed by the leftovers.
			foreach(cylatroListViewExHeader i in lHeadersHidden) {
				i.StdVisible = false;

				lFinalHeaders.Add(i);
			}

			// SiteID is requested only when the list shows ebay_item rows.
			if(lv.cylatroObjectType == typeof(cylatroEbay_item)) {
				lv.addSqlOverfillMember("[ebay_item].SiteID");
			}

			// List.Remove deletes the first occurrence and does nothing when the header is absent.
			// Because these removals run after the hidden headers are appended, they drop a header
			// whether it ended up visible or hidden.
			if(oMode.bAngeboteEinzustellende) {
				lFinalHeaders.Remove(oHeaderAngebotsnummer);
				lFinalHeaders.Remove(oHeaderAnzahlVerkauft);
			}

			if(oMode.bAngeboteVorlagen) {
				lFinalHeaders.Remove(oHeaderAnzahlVerkauft);
			}

			// Order views drop the article number and SKU columns entirely. They already show the
			// transaction SKU instead.
			if(oMode.bBestellungenOffeneOderAbgeschlossene) {
				lFinalHeaders.Remove(oHeaderArtikelnummer);
				lFinalHeaders.Remove(oHeaderSku);
			}

			// Overfill SQL is registered only for headers that survived every removal. For
			// example, in the to-be-listed view oHeaderAnzahlVerkauft was removed, so its
			// ebay_item.ItemID overfill is not requested.
			foreach(cylatroListViewExHeader i in lFinalHeaders) {
				if(dctHeadersToOverfillSqls.TryGetValue(i, out List<string> sqls)) {
					foreach(string sql in sqls) {
						lv.addSqlOverfillMember(sql);
					}
				}
			}

			// The closed paid header needs payment type, payment status and checkout creation date
			// available even if those columns are not shown. They are passed as header objects
			// rather than SQL strings.
			if(lFinalHeaders.Contains(oHeaderBezahltAbgeschlossen)) {
				lv.addSqlOverfillMember(oHeaderZahlungsartCheckout);
				lv.addSqlOverfillMember(oHeaderPaymentStatus);
				lv.addSqlOverfillMember(oHeaderKaufabwicklungErstelltAm);
			}

			// The open paid header needs payment type and payment status available even when those
			// columns are not shown.
			if(lFinalHeaders.Contains(oHeaderBezahltOffen)) {
				lv.addSqlOverfillMember(oHeaderZahlungsartCheckout);
				lv.addSqlOverfillMember(oHeaderPaymentStatus);
			}

			// One default sort per mode is set: templates by name ascending, best offers by offer
			// number descending, inquiries by internal number descending, orders by purchase date
			// descending, and every other mode, including non-tree mode, by title ascending.
			if(oMode.bAngeboteVorlagen) {
				oHeaderVorlagenname.StdOrderBy = talteNor.OrderBy.SortierungAufsteigend;
			} else if(oMode.bAngebotePreisvorschlaege) {
				oHeaderPreisvorschlagsnummer.StdOrderBy = talteNor.OrderBy.SortierungAbsteigend;
			} else if(oMode.bAngeboteKundenanfragen) {
				oHeaderInterneNummerEbayDataMemberMessageIn.StdOrderBy = talteNor.OrderBy.SortierungAbsteigend;
			} else if(oMode.bBestellungenOffeneOderAbgeschlossene) {
				oHeaderKaufdatum.StdOrderBy = talteNor.OrderBy.SortierungAbsteigend;
			} else {
				oHeaderAngebotstitel.StdOrderBy = talteNor.OrderBy.SortierungAufsteigend;
			}

			// This runs last, after all visible and hidden headers, removals, overfill members and
			// the default sort have been applied to the headers.
			lv.setListViewHeader(lFinalHeaders);
		}
	}
}
