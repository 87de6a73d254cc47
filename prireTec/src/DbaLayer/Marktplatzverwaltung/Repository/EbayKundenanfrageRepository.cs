/*
 * Builds one SQL query over the received eBay member messages and maps each result row to an
 * EbayKundenanfrageBase. Listing, article, stock view, account and site are all joined with LEFT
 * JOIN, so a message still appears when any of those rows is missing. The only filter is an
 * optional sender search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the buyers' questions received from eBay (ebay_data_membermessage_in) with the columns 001's EbayHelper gives
    /// the customer questions list: listing title, article number, sender, subject, date, price, available stock less
    /// buffer, marketplace (sandbox accounts marked) and account; the newest question first; the filter's sender search
    /// as a parameter.
    /// </summary>
    public class EbayKundenanfrageRepository
    {
        public IEnumerable<EbayKundenanfrageBase> FindAll(EbayKundenanfrageFilter filter)
        {
            // A null or empty sender adds no WHERE clause and no parameter. This flag must drive
            // both the SQL text and the parameter array, because @Absender appears in the query
            // only when it is true.
            var absender = !string.IsNullOrEmpty(filter.Absender);
            // The stock column is computed in SQL as fVerfuegbar minus nPuffer. For example, 10
            // available with a buffer of 2 gives 8. If either value is NULL the difference is
            // NULL, which the mapping below turns into 0. The highest kMemberMessageIn comes
            // first.
            var sql = @"SELECT ebay_data_membermessage_in.kMemberMessageIn, ebay_data_membermessage_in.ItemID, ebay_item.Title, tArtikel.cArtNr,
                      ebay_data_membermessage_in.QuestionSenderID, ebay_data_membermessage_in.QuestionSubject, ebay_data_membermessage_in.CreationDate,
                      ebay_item.StartPrice, vLagerBestandEx.fVerfuegbar - tArtikel.nPuffer AS verfuegbarMinusPuffer,
                      ebay_xx_sites.www + CASE WHEN ebay_user.Umgebung = 'Sandbox' THEN ' (Sandbox)' ELSE '' END AS cPlattform,
                      ebay_user.Name AS cEbayUserName
                  FROM dbo.ebay_data_membermessage_in
                  LEFT JOIN dbo.ebay_item ON ebay_item.ItemID = ebay_data_membermessage_in.ItemID
                  LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = ebay_item.kArtikel
                  LEFT JOIN dbo.vLagerbestandEx ON vLagerbestandEx.kArtikel = ebay_item.kArtikel
                  LEFT JOIN dbo.ebay_user ON ebay_user.kEbayUser = ebay_data_membermessage_in.kEbayuser
                  LEFT JOIN dbo.ebay_xx_sites ON ebay_xx_sites.SiteID = ebay_user.SiteId"
                      + (absender ? " WHERE ebay_data_membermessage_in.QuestionSenderID LIKE @Absender" : string.Empty)
                      + " ORDER BY ebay_data_membermessage_in.kMemberMessageIn DESC";

            // The sender is wrapped in % on both sides, so LIKE matches it anywhere: abc becomes
            // %abc%. A % or _ typed in the search keeps its wildcard meaning.
            var parameter = absender ? new[] { new pelriTix("@Absender", "%" + filter.Absender + "%") } : new pelriTix[0];
            // Text and date columns are read with as, so DBNull gives null. The key, price and
            // stock columns are tested for DBNull and default to 0. ToList runs the mapping once
            // here instead of on every enumeration of the result.
            return DB.getDataRows(sql, parameter).Rows.Cast<DataRow>().Select(row => new EbayKundenanfrageBase
            {
                Id = row["kMemberMessageIn"] is DBNull ? 0 : Convert.ToInt32(row["kMemberMessageIn"]),
                ItemId = row["ItemID"] as string,
                Title = row["Title"] as string,
                Artikelnummer = row["cArtNr"] as string,
                Absender = row["QuestionSenderID"] as string,
                Betreff = row["QuestionSubject"] as string,
                AnfrageVom = row["CreationDate"] as DateTime?,
                StartPrice = row["StartPrice"] is DBNull ? 0m : Convert.ToDecimal(row["StartPrice"]),
                Verfuegbar = row["verfuegbarMinusPuffer"] is DBNull ? 0m : Convert.ToDecimal(row["verfuegbarMinusPuffer"]),
                Plattform = row["cPlattform"] as string,
                EbayUserName = row["cEbayUserName"] as string
            }).ToList();
        }
    }
}
