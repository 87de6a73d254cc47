/*
 * Builds a filtered SQL query over received eBay ratings and maps each result row to an
 * EbayKundenfeedbackBase. Each active filter becomes a WHERE condition with its own numbered
 * parameter. The conditions are joined with AND, so every filter that is set must match; with none
 * set, all ratings are returned, latest CommentTime first. The rating time goes through Datum,
 * which accepts either a database date or text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenfeedbackListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the ratings received from eBay (ebay_data_feedback_in) with their listing (ebay_item), its article, the eBay
    /// account and its marketplace, narrowed by the list's filter; the values go as parameters.
    /// </summary>
    public class EbayKundenfeedbackRepository
    {
        public IEnumerable<EbayKundenfeedbackBase> FindAll(EbayKundenfeedbackFilter filter)
        {
            // The two lists are filled together by Wo. Each condition names the parameter that was
            // added alongside it, so they must stay in step.
            var bedingungen = new List<string>();
            var parameter = new List<pelriTix>();
            void Wo(string bedingung, object wert)
            {
                // Names come from the current parameter count, so they are unique and follow the
                // order of adding. The {0} in the condition is replaced by that name: with one
                // parameter already present, ebay_user.Name = {0} becomes ebay_user.Name = @p1.
                var name = "@p" + parameter.Count;
                parameter.Add(new pelriTix(name, wert));
                bedingungen.Add(string.Format(bedingung, name));
            }

            // The pattern only matches a non-null string. A null binding, or a value of any other
            // type, leaves the marketplace unfiltered.
            if (filter.EbayMarktplatzForBinding is string marktplatz)
                Wo("ebay_sites.TopLevelDomain = {0}", marktplatz);
            if (filter.EbayUserForBinding is string ebayUser)
                Wo("ebay_user.Name = {0}", ebayUser);
            // The enum member's name is compared as text with CommentType, so a filter only
            // matches rows whose stored type equals that name exactly. Alle adds no condition.
            if (filter.KundenfeedbackBewertung != KundenfeedbackBewertung.Alle)
                Wo("ebay_data_feedback_in.CommentType = {0}", filter.KundenfeedbackBewertung.ToString());
            // Text searches are substring matches through %…%. A % or _ in the input stays a LIKE
            // wildcard.
            if (!string.IsNullOrEmpty(filter.Artikelnummer))
                Wo("tArtikel.cArtNr LIKE {0}", "%" + filter.Artikelnummer + "%");
            if (!string.IsNullOrEmpty(filter.Angebotstitel))
                Wo("ebay_item.Title LIKE {0}", "%" + filter.Angebotstitel + "%");
            if (!string.IsNullOrEmpty(filter.Angebotsnummer))
                Wo("ebay_data_feedback_in.ItemID LIKE {0}", "%" + filter.Angebotsnummer + "%");

            // All joins are LEFT, so a rating whose listing, article, account or site is missing
            // still appears, with null columns. The account is reached through the listing's
            // kEbayUser. A rating with no stored listing therefore has no account or site, and it
            // drops out as soon as the marketplace or account filter is set.
            var sql = @"SELECT ebay_data_feedback_in.kFeedbackIn, ebay_data_feedback_in.ItemID, ebay_data_feedback_in.TransactionID,
                      ebay_data_feedback_in.CommentingUser, ebay_data_feedback_in.CommentType, ebay_data_feedback_in.CommentText,
                      ebay_data_feedback_in.CommentTime, ebay_data_feedback_in.FeedbackID, ebay_data_feedback_in.FeedbackRole,
                      ebay_item.Title, tArtikel.cArtNr, ebay_user.Name AS cEbayUserName, ebay_sites.TopLevelDomain
                  FROM dbo.ebay_data_feedback_in
                  LEFT JOIN dbo.ebay_item ON ebay_item.ItemID = ebay_data_feedback_in.ItemID
                  LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = ebay_item.kArtikel
                  LEFT JOIN dbo.ebay_user ON ebay_user.kEbayUser = ebay_item.kEbayUser
                  LEFT JOIN dbo.ebay_sites ON ebay_sites.SiteId = ebay_user.SiteId"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY ebay_data_feedback_in.CommentTime DESC";

            // Text columns read with as give null for DBNull. kFeedbackIn defaults to 0 when it is
            // null.
            return DB.getDataRows(sql, parameter.ToArray()).Rows.Cast<DataRow>().Select(row => new EbayKundenfeedbackBase
            {
                Id = row["kFeedbackIn"] is DBNull ? 0 : Convert.ToInt32(row["kFeedbackIn"]),
                ItemId = row["ItemID"] as string,
                TransactionID = row["TransactionID"] as string,
                CommentingUser = row["CommentingUser"] as string,
                CommentType = row["CommentType"] as string,
                CommentText = row["CommentText"] as string,
                CommentTime = Datum(row["CommentTime"]),
                FeedbackID = row["FeedbackID"] as string,
                FeedbackRole = row["FeedbackRole"] as string,
                Title = row["Title"] as string,
                Artikelnummer = row["cArtNr"] as string,
                EbayUserName = row["cEbayUserName"] as string,
                Plattform = row["TopLevelDomain"] as string
            }).ToList();
        }

        /// <summary>The rating's time: FeedbackHandler stores eBay's text of it, so a text is read as a date where it is one.</summary>
        private static DateTime? Datum(object wert)
        {
            // A column of date type is returned unchanged. Anything else is handled as text below.
            if (wert is DateTime datum)
                return datum;
            // Parsing uses the invariant culture, so the result does not depend on the machine's
            // regional settings. A non-string value becomes null through as, and TryParse then
            // fails. DBNull, null and unparsable text all yield null.
            return DateTime.TryParse(wert as string, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out datum) ? datum : (DateTime?)null;
        }
    }
}
