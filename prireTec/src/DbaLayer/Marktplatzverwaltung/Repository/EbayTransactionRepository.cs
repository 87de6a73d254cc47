/*
 * Builds one filtered SQL query over eBay sales and maps each result row to an
 * EbayTransactionBase. The open/closed condition is always present, so the WHERE clause is never
 * empty. Date bounds use fixed parameter names, and the remaining filters use numbered names from
 * Wo. The shipping date and the payment date are SQL fragments held in the constants Versendet and
 * Bezahlt. Each is used both as a selected column and in the not-shipped or not-paid filter, so a
 * change to either fragment affects both uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the eBay sales (ebay_transaction) with the columns and joins of 001's order lists (EbayHelper's order
    /// headers and cSqlTableBaseExtensionBestellungen): listing, buyer, checkout, the Wawi's order with its latest
    /// shipment, and the buyer's rating. Closed orders are those turned into an order (kBestellung), open ones the rest;
    /// the period narrows the purchase date, the filter control's choices and searches the rest; the values go as parameters.
    /// </summary>
    public class EbayTransactionRepository
    {
        public IEnumerable<EbayTransactionBase> FindAll(EbayTransactionFilter filter)
        {
            // Abgeschlossen selects sales with a positive kBestellung; every other OrderState
            // selects sales whose kBestellung is NULL or 0. Because the list always starts with
            // one condition, the SQL can append WHERE unconditionally.
            var bedingungen = new List<string>
            {
                filter.OrderState == OrderState.Abgeschlossen ? "ISNULL(ebay_transaction.kBestellung, 0) > 0" : "ISNULL(ebay_transaction.kBestellung, 0) = 0"
            };
            var parameter = new List<pelriTix>();
            // The period is half-open: Von is inclusive and Bis exclusive. A sale created exactly
            // at the Bis instant is therefore left out. Each bound is optional and checked on its
            // own.
            if (filter.TimePeriod.Von is DateTime von)
            {
                bedingungen.Add("ebay_transaction.CreateDate >= @Von");
                parameter.Add(new pelriTix("@Von", von));
            }
            if (filter.TimePeriod.Bis is DateTime bis)
            {
                bedingungen.Add("ebay_transaction.CreateDate < @Bis");
                parameter.Add(new pelriTix("@Bis", bis));
            }
            // Wo is declared after the date parameters are added and names parameters by the
            // count. With both bounds set, the first numbered parameter is @p2, and the names
            // cannot collide with @Von or @Bis.
            void Wo(string bedingung, object wert)
            {
                var name = "@p" + parameter.Count;
                parameter.Add(new pelriTix(name, wert));
                bedingungen.Add(string.Format(bedingung, name));
            }

            if (filter.EbayMarktplatzForBinding is string marktplatz)
                Wo("ebay_sites.TopLevelDomain = {0}", marktplatz);
            if (filter.EbayUserForBinding is string ebayUser)
                Wo("ebay_user.Name = {0}", ebayUser);
            // Abgeschlossen compares nCheckout with 1, and any other state except Alle compares it
            // with 0. A NULL nCheckout counts as 0, so it falls among the unfinished checkouts.
            if (filter.CheckoutState != CheckoutState.Alle)
                Wo("ISNULL(ebay_transaction.nCheckout, 0) = {0}", filter.CheckoutState == CheckoutState.Abgeschlossen ? 1 : 0);
            // The article-number search matches the sale's SKU, not tArtikel.cArtNr, and this
            // query does not join tArtikel at all.
            if (!string.IsNullOrEmpty(filter.Artikelnummer))
                Wo("ebay_transaction.SKU LIKE {0}", "%" + filter.Artikelnummer + "%");
            if (!string.IsNullOrEmpty(filter.Angebotstitel))
                Wo("ebay_item.Title LIKE {0}", "%" + filter.Angebotstitel + "%");
            if (!string.IsNullOrEmpty(filter.Angebotsnummer))
                Wo("ebay_transaction.ItemID LIKE {0}", "%" + filter.Angebotsnummer + "%");
            if (!string.IsNullOrEmpty(filter.EbayNameKaeufer))
                Wo("ebay_buyer.UserID LIKE {0}", "%" + filter.EbayNameKaeufer + "%");
            if (!string.IsNullOrEmpty(filter.EbayVerwendungszweck))
                Wo("ebay_checkout.cVerwendungszweck LIKE {0}", "%" + filter.EbayVerwendungszweck + "%");
            // These apply whatever OrderState is chosen. For an open sale, which has no order, the
            // shipment subquery is always NULL. Its payment date is NULL as well, unless a PayPal
            // checkout reports no payment failure.
            if (filter.ClosedOrderFilterValue == ClosedOrderFilterValue.NichtBezahlt)
                bedingungen.Add(Bezahlt + " IS NULL");
            if (filter.ClosedOrderFilterValue == ClosedOrderFilterValue.NichtVersendet)
                bedingungen.Add(Versendet + " IS NULL");
            // This search compares tBestellung.cBestellNr, which is NULL for sales without an
            // order. Setting it therefore returns no open sales.
            if (!string.IsNullOrEmpty(filter.Auftragsnummer))
                Wo("tBestellung.cBestellNr LIKE {0}", "%" + filter.Auftragsnummer + "%");
            if (!string.IsNullOrEmpty(filter.EbayTransaktionsnummer))
                Wo("ebay_transaction.TransactionID LIKE {0}", "%" + filter.EbayTransaktionsnummer + "%");

            // The buyer join is an inner JOIN, so a sale whose kBuyer has no ebay_buyer row is
            // left out; all other joins are LEFT. Checkout positions and ratings are matched on
            // ItemID plus TransactionID. If several rows match, the sale appears once per match.
            // Zusatzoptionen is 'Premium' when nPremium is positive. Otherwise it is 'Galerie
            // Plus' when GalleryType is Plus, with NULL treated as Gallery, and NULL in every
            // other case.
            var sql = @"SELECT ebay_transaction.kTransaction, ebay_transaction.kBuyer, ebay_transaction.kBestellung, ebay_transaction.ItemID,
                      ebay_item.kItem, ebay_item.kArtikel, ebay_item.kTemplate,
                      ebay_transaction.TransactionID, ebay_item.Title, ebay_transaction.SKU, ebay_transaction.QuantityPurchased, ebay_transaction.AmountPaid,
                      CASE WHEN ISNULL(ebay_item.nPremium, 0) > 0 THEN 'Premium'
                          WHEN ISNULL(ebay_item.GalleryType, 'Gallery') = 'Plus' THEN 'Galerie Plus'
                          ELSE NULL END AS Zusatzoptionen,
                      ebay_buyer.Name AS cEbayBuyerName, ebay_buyer.UserID, ebay_transaction.CreateDate, ebay_checkout.dErstelltAm,
                      ebay_checkout.dAbgeschlossenAm, tBestellung.cBestellNr,
                      " + Versendet + @" AS dVersendet,
                      " + Bezahlt + @" AS dMyBezahlt,
                      ebay_data_feedback_in.CommentText AS cBewertungKunde, ebay_data_feedback_in.CommentType, ebay_transaction.nKonflikt,
                      ebay_user.Name AS cEbayUserName, ebay_sites.TopLevelDomain, ebay_transaction.SiteID, ebay_transaction.nCheckout,
                      ebay_transaction.kEigenschaftKombi, ebay_transaction.VariationTitle, ebay_transaction.TransactionPrice,
                      ebay_transaction.SSS_ShippingService, ebay_transaction.SSS_ShippingServiceCost, ebay_transaction.SSS_ShippingServiceAdditionalCost
                  FROM dbo.ebay_transaction
                  LEFT JOIN dbo.ebay_item ON ebay_item.ItemID = ebay_transaction.ItemID
                  JOIN dbo.ebay_buyer ON ebay_transaction.kBuyer = ebay_buyer.kBuyer
                  LEFT JOIN dbo.tbestellung ON ebay_transaction.kBestellung = tbestellung.kBestellung
                  LEFT JOIN dbo.ebay_checkoutpos ON ebay_checkoutpos.ItemID = ebay_transaction.ItemID
                      AND ebay_checkoutpos.TransactionID = ebay_transaction.TransactionID
                  LEFT JOIN dbo.ebay_checkout ON ebay_checkout.kEbayCheckout = ebay_checkoutpos.kEbayCheckout
                  LEFT JOIN dbo.ebay_data_feedback_in ON ebay_transaction.ItemID = ebay_data_feedback_in.ItemID
                      AND ebay_transaction.TransactionID = ebay_data_feedback_in.TransactionID
                  LEFT JOIN dbo.ebay_user ON ebay_user.kEbayUser = ebay_transaction.kEbayuser
                  LEFT JOIN dbo.ebay_sites ON ebay_sites.SiteId = ebay_user.SiteId
                  WHERE " + string.Join(" AND ", bedingungen) + " ORDER BY ebay_transaction.CreateDate DESC";

            // Konflikt and CheckOut are true for any nonzero value and false for NULL or 0. Date
            // and text columns read with as become null when missing.
            return DB.getDataRows(sql, parameter.ToArray()).Rows.Cast<DataRow>().Select(row => new EbayTransactionBase
            {
                Id = Zahl(row["kTransaction"]),
                kBuyer = Zahl(row["kBuyer"]),
                kBestellung = Zahl(row["kBestellung"]),
                kEbayItem = Zahl(row["kItem"]),
                kArtikel = Zahl(row["kArtikel"]),
                kEbayTemplate = Zahl(row["kTemplate"]),
                ItemId = row["ItemID"] as string,
                TransactionId = row["TransactionID"] as string,
                Title = row["Title"] as string,
                Sku = row["SKU"] as string,
                QuantityPurchased = Zahl(row["QuantityPurchased"]),
                AmountPaid = Betrag(row["AmountPaid"]),
                Zusatzoptionen = row["Zusatzoptionen"] as string,
                Kundenname = row["cEbayBuyerName"] as string,
                EbayNameKaeufer = row["UserID"] as string,
                Kaufdatum = row["CreateDate"] as DateTime?,
                KaufabwicklungErstelltAm = row["dErstelltAm"] as DateTime?,
                AbgeschlossenAm = row["dAbgeschlossenAm"] as DateTime?,
                BestellNr = row["cBestellNr"] as string,
                Versendet = row["dVersendet"] as DateTime?,
                BezahltAbgeschlossen = row["dMyBezahlt"] as DateTime?,
                CommentTextIn = row["cBewertungKunde"] as string,
                CommentTypeIn = row["CommentType"] as string,
                Konflikt = Zahl(row["nKonflikt"]) != 0,
                EbayUserName = row["cEbayUserName"] as string,
                Plattform = row["TopLevelDomain"] as string,
                SiteId = Zahl(row["SiteID"]),
                CheckOut = Zahl(row["nCheckout"]) != 0,
                kEigenschaftKombi = Zahl(row["kEigenschaftKombi"]),
                VariationTitle = row["VariationTitle"] as string,
                TransactionPrice = Betrag(row["TransactionPrice"]),
                SSS_ShippingService = row["SSS_ShippingService"] as string,
                SSS_ShippingServiceCost = Betrag(row["SSS_ShippingServiceCost"]),
                SSS_ShippingServiceAdditionalCost = Betrag(row["SSS_ShippingServiceAdditionalCost"])
            }).ToList();
        }

        /// <summary>The latest shipment of the sale's order.</summary>
        private const string Versendet = @"(SELECT MAX(tversand.dVersendet) FROM dbo.tLieferschein JOIN dbo.tversand ON tversand.kLieferschein = tLieferschein.kLieferschein
                          WHERE tLieferschein.kBestellung = ebay_transaction.kBestellung)";

        /// <summary>When the sale was paid: PayPal's checkout without a payment failure, else the order's payment date.</summary>
        private const string Bezahlt = @"CASE WHEN ebay_checkout.cZahlungsart = 'PayPal'
                          THEN CASE WHEN ebay_checkout.cPaymentStatus = 'NoPaymentFailure' THEN ebay_checkout.dErstelltAm ELSE NULL END
                          ELSE tbestellung.dBezahlt END";

        /// <summary>
        /// Null or DBNull gives 0. A sale without an order therefore shows kBestellung 0, the same
        /// value the open/closed condition treats as having no order.
        /// </summary>
        private static int Zahl(object wert) => wert is DBNull || wert == null ? 0 : Convert.ToInt32(wert);

        /// <summary>
        /// Amounts default to 0m. For example, a NULL SSS_ShippingServiceAdditionalCost reads as 0,
        /// the same as a real zero cost.
        /// </summary>
        private static decimal Betrag(object wert) => wert is DBNull || wert == null ? 0m : Convert.ToDecimal(wert);
    }
}
