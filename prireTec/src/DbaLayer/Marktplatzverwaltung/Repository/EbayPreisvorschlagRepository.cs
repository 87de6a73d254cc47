/*
 * Builds a filtered SQL query over eBay best offers and maps each result row to an
 * EbayPreisvorschlagBase. Every active filter adds a condition joined with AND. Value filters also
 * add a numbered parameter through the local Wo, while the offer kind adds fixed SQL without a
 * parameter. With no filter set, every offer is returned, highest BestOfferID first. Zahl and
 * Betrag turn missing numbers into 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the buyers' best offers (ebay_bestoffer) with the columns 001's EbayHelper gives the price proposals list:
    /// the listing's title and price, the offer and the counter-offer, the buyer, the marketplace (sandbox accounts
    /// marked) and the offer's number, the newest first; narrowed by the filter's marketplace, account, kind and searches,
    /// the values as parameters.
    /// </summary>
    public class EbayPreisvorschlagRepository
    {
        public IEnumerable<EbayPreisvorschlagBase> FindAll(EbayPreisvorschlagsFilter filter)
        {
            // Conditions and parameters are collected side by side. Only Wo adds to both; the
            // offer-kind branches add to the conditions alone.
            var bedingungen = new List<string>();
            var parameter = new List<pelriTix>();
            void Wo(string bedingung, object wert)
            {
                // Names follow the count so far. With marketplace and account set, the article
                // search becomes @p2. The fixed offer-kind conditions take no name, so they do not
                // shift the numbering.
                var name = "@p" + parameter.Count;
                parameter.Add(new pelriTix(name, wert));
                bedingungen.Add(string.Format(bedingung, name));
            }

            // Only a non-null string binding filters. Null leaves every marketplace.
            if (filter.EbayMarktplatzForBinding is string marktplatz)
                Wo("ebay_sites.TopLevelDomain = {0}", marktplatz);
            if (filter.EbayUserForBinding is string ebayUser)
                Wo("ebay_user.Name = {0}", ebayUser);
            // A NULL CounterPrice counts as 0. Without a counter-offer therefore means null or
            // zero, and with one means above zero. Any kind other than these two adds no
            // condition.
            if (filter.PreisvorschlagsTyp == PreisvorschlagsTyp.OhneGegenvorschlag)
                bedingungen.Add("ISNULL(ebay_bestoffer.CounterPrice, 0) = 0");
            if (filter.PreisvorschlagsTyp == PreisvorschlagsTyp.MitGegenvorschlag)
                bedingungen.Add("ISNULL(ebay_bestoffer.CounterPrice, 0) > 0");
            // Searches are substring matches: 123 becomes %123%. A % or _ in the input remains a
            // wildcard.
            if (!string.IsNullOrEmpty(filter.Artikelnummer))
                Wo("tArtikel.cArtNr LIKE {0}", "%" + filter.Artikelnummer + "%");
            if (!string.IsNullOrEmpty(filter.Angebotstitel))
                Wo("ebay_item.Title LIKE {0}", "%" + filter.Angebotstitel + "%");
            if (!string.IsNullOrEmpty(filter.Angebotsnummer))
                Wo("ebay_bestoffer.ItemID LIKE {0}", "%" + filter.Angebotsnummer + "%");
            if (!string.IsNullOrEmpty(filter.EbayNameKaeufer))
                Wo("ebay_bestoffer.UserID LIKE {0}", "%" + filter.EbayNameKaeufer + "%");

            // Both site tables are joined on the account's SiteId. ebay_xx_sites gives the shown
            // web address, with ' (Sandbox)' appended for sandbox accounts. ebay_sites gives the
            // TopLevelDomain that the marketplace filter compares. All joins are LEFT, so an offer
            // without a stored listing keeps null title, price and account. It then fails any
            // marketplace, account, article or title filter.
            var sql = @"SELECT ebay_bestoffer.kBestOffer, ebay_item.kArtikel, ebay_bestoffer.ItemID, ebay_item.Title, ebay_item.StartPrice,
                      ebay_bestoffer.Price, ebay_bestoffer.CounterPrice, ebay_bestoffer.Currency, ebay_bestoffer.Quantity, ebay_bestoffer.CounterQuantity,
                      ebay_bestoffer.ExpirationTime, ebay_bestoffer.UserID, ebay_bestoffer.FeedbackScore, ebay_bestoffer.Email,
                      ebay_xx_sites.www + CASE WHEN ebay_user.Umgebung = 'Sandbox' THEN ' (Sandbox)' ELSE '' END AS cPlattform,
                      ebay_bestoffer.Message, ebay_bestoffer.BestOfferID
                  FROM dbo.ebay_bestoffer
                  LEFT JOIN dbo.ebay_item ON ebay_item.ItemID = ebay_bestoffer.ItemID
                  LEFT JOIN dbo.ebay_user ON ebay_user.kEbayUser = ebay_item.kEbayUser
                  LEFT JOIN dbo.ebay_xx_sites ON ebay_xx_sites.SiteID = ebay_user.SiteId
                  LEFT JOIN dbo.ebay_sites ON ebay_sites.SiteId = ebay_user.SiteId
                  LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = ebay_item.kArtikel"
                + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : "") + " ORDER BY ebay_bestoffer.BestOfferID DESC";

            // Keys and quantities go through Zahl and amounts through Betrag. A missing
            // counter-price therefore reads as 0, matching how the offer-kind filter treats it.
            // BestOfferID is passed through Convert.ToString, so it becomes text whether the
            // column holds a number or a string.
            return DB.getDataRows(sql, parameter.ToArray()).Rows.Cast<DataRow>().Select(row => new EbayPreisvorschlagBase
            {
                Id = Zahl(row["kBestOffer"]),
                kArtikel = Zahl(row["kArtikel"]),
                ItemId = row["ItemID"] as string,
                Title = row["Title"] as string,
                StartPrice = Betrag(row["StartPrice"]),
                Price = Betrag(row["Price"]),
                CounterPrice = Betrag(row["CounterPrice"]),
                Currency = row["Currency"] as string,
                Quantity = Zahl(row["Quantity"]),
                CounterQuantity = Zahl(row["CounterQuantity"]),
                ExpirationTime = row["ExpirationTime"] as DateTime?,
                UserId = row["UserID"] as string,
                FeedbackScore = Zahl(row["FeedbackScore"]),
                Email = row["Email"] as string,
                Plattform = row["cPlattform"] as string,
                Message = row["Message"] as string,
                BestOfferId = Convert.ToString(row["BestOfferID"])
            }).ToList();
        }

        /// <summary>
        /// Null and DBNull give 0. Any other value goes to Convert.ToInt32, which throws if the
        /// value cannot be converted or lies outside the int range.
        /// </summary>
        private static int Zahl(object wert) => wert is DBNull || wert == null ? 0 : Convert.ToInt32(wert);

        /// <summary>
        /// The same defaulting for amounts: a missing StartPrice reads as 0m and cannot be told
        /// apart from a stored zero.
        /// </summary>
        private static decimal Betrag(object wert) => wert is DBNull || wert == null ? 0m : Convert.ToDecimal(wert);
    }
}
