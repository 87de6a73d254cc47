/*
 * Reads the eBay listings of one node of the marketplace window. Bedingung(MarktplatzKnotenTyp)
 * gives the node's fixed condition and Parameter gives its fixed values. Bedingung(filter, out)
 * then appends the filter's criteria as numbered parameters. Count and FindAll both use that
 * condition together with the Tabellen joins. FindAll turns each data row into an EbayAngebotBase
 * through the null-tolerant converters Zahl, Betrag and Datum and marks each row with the raw
 * state of its node.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the eBay listings (ebay_item) of one node of the marketplace window with their article, stock, eBay account
    /// and marketplace. Which listings a node holds follows 001's EbayHelper filters: templates are of type V, not sent,
    /// status below 3 and not planned; running listings are of type L, sent, status 3, not planned and have an eBay
    /// number. The filter control's account and searches narrow them, their values as parameters.
    /// </summary>
    public abstract class EbayAngeboteRepositoryBase
    {
        /// <summary>
        /// This FROM part is shared by Count and FindAll. Every join is a left join, so a listing
        /// without an article, stock row, account or site still appears with null values there. A
        /// marketplace or account filter then drops such listings, because null never equals the
        /// value.
        /// </summary>
        private const string Tabellen = @"
                  FROM dbo.ebay_item
                  LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = ebay_item.kArtikel
                  LEFT JOIN dbo.vLagerbestandEx ON vLagerbestandEx.kArtikel = ebay_item.kArtikel
                  LEFT JOIN dbo.ebay_user ON ebay_user.kEbayUser = ebay_item.kEbayUser
                  LEFT JOIN dbo.ebay_sites ON ebay_sites.SiteId = ebay_user.SiteId";

        /// <summary>
        /// This is the condition for running listings; the Marketing node reuses it and narrows it
        /// further.
        /// </summary>
        private const string Laufend = "ebay_item.Type = 'L' AND ebay_item.Status = 3 AND ebay_item.Sent = 'Y' AND ebay_item.kPlanung = 0 AND ebay_item.ItemID IS NOT NULL";

        /// <summary>The condition of the node's listings.</summary>
        private static string Bedingung(MarktplatzKnotenTyp modus)
        {
            // Every node keeps only listings with kPlanung 0. Einzustellend takes unsent listings
            // of type L with any status, while NichtLaufend takes sent ones of type L with any
            // status except 3.
            switch (modus)
            {
                case MarktplatzKnotenTyp.Vorlagen:
                    return "ebay_item.Type = 'V' AND ebay_item.Status < 3 AND ebay_item.Sent = 'N' AND ebay_item.kPlanung = 0";
                case MarktplatzKnotenTyp.Einzustellend:
                    return "ebay_item.Type = 'L' AND ebay_item.Sent = 'N' AND ebay_item.kPlanung = 0";
                case MarktplatzKnotenTyp.Laufend:
                    return Laufend;
                case MarktplatzKnotenTyp.NichtLaufend:
                    return "ebay_item.Type = 'L' AND ebay_item.Sent = 'Y' AND ebay_item.Status <> 3 AND ebay_item.kPlanung = 0";
                case MarktplatzKnotenTyp.Marketing:
                    // eBay takes offers to interested buyers for running fixed-price listings only.
                    return Laufend + " AND ebay_item.ListingType = @ListingType";
                default:
                    // Any other node value makes Count and FindAll throw before any query runs.
                    throw new ArgumentOutOfRangeException(nameof(modus), modus, null);
            }
        }

        private static pelriTix[] Parameter(MarktplatzKnotenTyp modus)
        {
            return modus == MarktplatzKnotenTyp.Marketing
                ? new[] { new pelriTix("@ListingType", nameof(ListingType.FixedPriceItem)) }
                : new pelriTix[0];
        }

        /// <summary>The node's condition with the filter control's criteria, their values as parameters.</summary>
        private static string Bedingung(EbayAngeboteFilter filter, out pelriTix[] parameter)
        {
            // The node's condition comes first, and its fixed parameters stay at the front of
            // werte, so the numbered names continue after them.
            var bedingungen = new List<string> { Bedingung(filter.Modus) };
            var werte = Parameter(filter.Modus).ToList();
            // Wo names each new value @p followed by the current number of values, which keeps the
            // names unique. For Marketing, @ListingType is the first entry, so a marketplace
            // filter becomes @p1 and an account filter @p2. The condition's {0} is replaced by
            // that name, and a {0} used twice reuses the same single parameter.
            void Wo(string bedingung, object wert)
            {
                var name = "@p" + werte.Count;
                werte.Add(new pelriTix(name, wert));
                bedingungen.Add(string.Format(bedingung, name));
            }

            // A null or non-string value skips the marketplace; an empty string still filters,
            // then for an empty domain.
            if (filter.EbayMarktplatzForBinding is string marktplatz)
                Wo("ebay_sites.TopLevelDomain = {0}", marktplatz);
            if (filter.EbayUserForBinding is string ebayUser)
                Wo("ebay_user.Name = {0}", ebayUser);
            if (!string.IsNullOrEmpty(filter.Vorlagenname))
                Wo("ebay_item.TemplateName LIKE {0}", "%" + filter.Vorlagenname + "%");
            if (!string.IsNullOrEmpty(filter.Angebotstitel))
                Wo("ebay_item.Title LIKE {0}", "%" + filter.Angebotstitel + "%");
            if (!string.IsNullOrEmpty(filter.Angebotsnummer))
                Wo("(tArtikel.cArtNr LIKE {0} OR ebay_item.ItemID LIKE {0})", "%" + filter.Angebotsnummer + "%");
            if (!string.IsNullOrEmpty(filter.Fehler))
                Wo("EXISTS (SELECT 1 FROM dbo.ebay_item_reviseerror WHERE ebay_item_reviseerror.kItem = ebay_item.kItem"
                   + " AND (ebay_item_reviseerror.ShortMessage LIKE {0} OR ebay_item_reviseerror.LongMessage LIKE {0}))", "%" + filter.Fehler + "%");
            // The parameter array and the condition text come from the same call, so callers must
            // send exactly this array with exactly this text.
            parameter = werte.ToArray();
            return string.Join(" AND ", bedingungen);
        }

        public int Count(EbayAngeboteFilter filter)
        {
            var bedingung = Bedingung(filter, out var parameter);
            // The condition and its parameters come from one call of Bedingung, and the scalar
            // result goes through Convert.ToInt32.
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + Tabellen + " WHERE " + bedingung, parameter));
        }

        public IEnumerable<EbayAngebotBase> FindAll(EbayAngeboteFilter filter)
        {
            // nAngebotsmenge is Quantity when there are no variations; otherwise it is the sum of
            // fAnzahl over ebay_item2kombi, or null if there is no such row.
            // fVerfuegbarMinusPuffer subtracts the article's buffer, so 10 available with a buffer
            // of 2 gives 8. Zusatzoptionen prefers Premium over Galerie Plus. cPlannedStartTime is
            // the server's current time as text when nothing is scheduled and ScheduleServerSide
            // is not Y; otherwise it is the date and time joined with a space.
            var sql = @"SELECT ebay_item.kItem, ebay_item.kArtikel, ebay_item.kTemplate, ebay_item.SiteID, ebay_item.ItemID, ebay_item.Title, ebay_item.TemplateName,
                      CASE WHEN ebay_item.nVariationenAktiv = 0 THEN ebay_item.Quantity
                          ELSE (SELECT SUM(ebay_item2kombi.fAnzahl) FROM dbo.ebay_item2kombi WHERE ebay_item2kombi.kItem = ebay_item.kItem) END AS nAngebotsmenge,
                      ebay_item.Quantity, ebay_item.nVariationenAktiv, vLagerbestandEx.fVerfuegbar - tArtikel.nPuffer AS fVerfuegbarMinusPuffer,
                      vLagerbestandEx.fReserviert, ebay_item.StartPrice, ebay_item.SS_CurrentPrice, ebay_item.SS_HighBidderUserId, ebay_item.SS_BidCount,
                      CASE WHEN ISNULL(ebay_item.nPremium, 0) > 0 THEN 'Premium'
                          WHEN ISNULL(ebay_item.GalleryType, 'Gallery') = 'Plus' THEN 'Galerie Plus'
                          ELSE NULL END AS Zusatzoptionen,
                      ebay_item.Currency, ebay_item.StartTime, ebay_item.EndTime,
                      CASE WHEN ebay_item.ScheduleDate IS NULL AND ebay_item.ScheduleTime IS NULL AND ebay_item.ScheduleServerSide != 'Y' THEN CAST(GETDATE() AS VARCHAR(MAX))
                          ELSE ebay_item.ScheduleDate + ' ' + ebay_item.ScheduleTime END AS cPlannedStartTime,
                      ebay_item.ListingDuration, ebay_item.ListingType, ebay_item.TotalFees, tArtikel.cArtNr, ebay_user.Name AS cEbayUserName,
                      ebay_sites.TopLevelDomain"
                      + Tabellen + " WHERE " + Bedingung(filter, out var parameter);

            // The raw state is worked out once per call, because every row of the node gets the
            // same one.
            var rawState = RawState(filter.Modus);
            return DB.getDataRows(sql, parameter).Rows.Cast<DataRow>().Select(row =>
            {
                // Null columns become 0, 0m, null text or null dates through Zahl, Betrag and
                // Datum; for example, a null fReserviert makes BestandReserviert false.
                // CurrentPrice is text with two decimals, formatted with N2 in the current
                // culture. ScheduleDateTime falls back to the current time when the planned start
                // does not parse.
                var angebot = new EbayAngebotBase
                {
                    Id = Zahl(row["kItem"]),
                    kArtikel = Zahl(row["kArtikel"]),
                    kEbayVorlage = Zahl(row["kTemplate"]),
                    SiteId = Zahl(row["SiteID"]),
                    ItemId = row["ItemID"] as string,
                    Title = row["Title"] as string,
                    TemplateName = row["TemplateName"] as string,
                    Angebotsmenge = Zahl(row["nAngebotsmenge"]),
                    Gesamtmenge = Zahl(row["Quantity"]),
                    VariationenAktiv = Zahl(row["nVariationenAktiv"]) > 0,
                    Verfuegbar = Betrag(row["fVerfuegbarMinusPuffer"]),
                    BestandReserviert = Betrag(row["fReserviert"]) > 0,
                    StartPrice = Betrag(row["StartPrice"]),
                    CurrentPrice = Betrag(row["SS_CurrentPrice"]).ToString("N2"),
                    HighBidderUserId = row["SS_HighBidderUserId"] as string,
                    BidCount = Zahl(row["SS_BidCount"]),
                    Zusatzoptionen = row["Zusatzoptionen"] as string,
                    WaehrungIso = row["Currency"] as string,
                    Starttime = Datum(row["StartTime"]),
                    Endtime = Datum(row["EndTime"]),
                    ScheduleDateTime = Datum(row["cPlannedStartTime"]) ?? DateTime.Now,
                    ListingDuration = row["ListingDuration"] as string,
                    ListingType = Angebotstyp(row["ListingType"] as string),
                    TotalFees = Betrag(row["TotalFees"]),
                    Artikelnummer = row["cArtNr"] as string,
                    EbayUserName = row["cEbayUserName"] as string,
                    Plattform = row["TopLevelDomain"] as string
                };
                // Only listings that no longer run carry their end time as BeendetUtc; for all
                // others it stays null.
                angebot.BeendetUtc = rawState == EbayAngebotsRawState.NichtLaufend ? angebot.Endtime : null;
                // This line needs StatusInfo to be non-null on a newly created EbayAngebotBase.
                angebot.StatusInfo.RawState = rawState;
                return angebot;
            }).ToList();
        }

        /// <summary>
        /// Laufend and Marketing both reach Laufend through the default case. Other values do not
        /// get here from FindAll, because Bedingung has already thrown for them while the SQL was
        /// being built.
        /// </summary>
        private static EbayAngebotsRawState RawState(MarktplatzKnotenTyp modus)
        {
            switch (modus)
            {
                case MarktplatzKnotenTyp.Vorlagen:
                    return EbayAngebotsRawState.Vorlage;
                case MarktplatzKnotenTyp.Einzustellend:
                    return EbayAngebotsRawState.Einzustellen;
                case MarktplatzKnotenTyp.NichtLaufend:
                    return EbayAngebotsRawState.NichtLaufend;
                default:
                    return EbayAngebotsRawState.Laufend;
            }
        }

        /// <summary>eBay's name of the kind: Chinese is an auction, a store's fixed price a fixed price.</summary>
        private static ListingType Angebotstyp(string name)
        {
            // Chinese maps to Auktion before any parsing. Other names are parsed case-sensitively,
            // and null, empty or unknown names become FixedPriceItem.
            if (name == "Chinese")
                return ListingType.Auktion;
            return Enum.TryParse(name, out ListingType typ) ? typ : ListingType.FixedPriceItem;
        }

        /// <summary>
        /// DBNull and null give 0. Other values go through Convert.ToInt32, which rounds a decimal
        /// to the nearest even number, so 2.5 becomes 2.
        /// </summary>
        private static int Zahl(object wert) => wert is DBNull || wert == null ? 0 : Convert.ToInt32(wert);

        /// <summary>
        /// Amounts get the same null handling as Zahl, giving 0m for DBNull and null.
        /// </summary>
        private static decimal Betrag(object wert) => wert is DBNull || wert == null ? 0m : Convert.ToDecimal(wert);

        /// <summary>A date column, or the text of one (the planned start time is joined from date and time).</summary>
        private static DateTime? Datum(object wert)
        {
            // Real date columns are returned as they are. Text is parsed with the invariant
            // culture, and anything else, including DBNull and null text, yields null.
            if (wert is DateTime datum)
                return datum;
            return DateTime.TryParse(wert as string, CultureInfo.InvariantCulture, DateTimeStyles.None, out datum) ? datum : (DateTime?)null;
        }
    }
}
