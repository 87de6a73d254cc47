/*
 * Builds and runs one SQL query for the Amazon orders list. FindAll turns the filter's account and
 * search text into WHERE conditions with named parameters and the filter's sort entries into an
 * ORDER BY over allowed column names. Both are placed outside a derived table so they can use its
 * aliases. Inside that table, each order is read with aggregates over its positions and with its
 * cancellation data, and the derived state columns are computed. The rows are read completely
 * before the connection closes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the Amazon orders list: the orders of pf_amazon_bestellung of the active accounts that are not deleted and
    /// no own multi-channel fulfilment order, with the counts and sums of their positions (pf_amazon_bestellungpos) and
    /// their cancellation (pf_amazon_bestellung_storno), the states and colour groups as the old order list computes
    /// them, narrowed by the list's filter and sorted by its columns, the values as parameters.
    /// </summary>
    public class AmazonBestellungsRepository
    {
        /// <summary>The columns the list may sort by (the rows' properties).</summary>
        private static readonly string[] Sortierspalten =
        {
            "OrderId", "BuyerName", "BillCity", "BillCountry", "Currency", "Purchasedate", "PaymentsDate", "Erstellt",
            "AnzahlPos", "SumGesamtOfItemPrice", "UserName", "AnzahlArtikel", "Status", "VersandStatus", "Versandkosten"
        };

        /// <summary>
        /// With no filter values and no allowed sort entry, it returns all orders with the newest
        /// purchase first. Positions come in through OUTER APPLY, so an order without positions
        /// still appears, with AnzahlPos 0 and null sums; its IstCustom is then 0 and its Fehler
        /// null, so only the order's own error code can make it 50. The inner JOIN on pf_user with
        /// nAktiv 1 drops orders whose account is missing or inactive. An order without a
        /// cancellation row gets Stornogrund -1.
        /// </summary>
        public IEnumerable<AmazonBestellungBase> FindAll(AmazonBestellungsFilter filter)
        {
            // Conditions are collected here and joined with AND, so each filter value narrows the
            // list further.
            var bedingungen = new List<string>();
            // Parameters are bound by name, which lets the single @Suche appear several times in
            // one condition.
            var parameter = new Dictionary<string, object>();
            // A null or non-string value skips the account condition; an empty string keeps it and
            // then matches only orders whose account name is empty. The comparison is on UserName,
            // the account's name, not on its key.
            if (filter.AmazonUserForBinding is string amazonUser)
            {
                parameter.Add("@AmazonUser", amazonUser);
                bedingungen.Add("Bestellungen.UserName = @AmazonUser");
            }
            if (!string.IsNullOrEmpty(filter.SearchText))
            {
                // The % on both sides makes LIKE find the text anywhere, so Meier becomes %Meier%.
                parameter.Add("@Suche", "%" + filter.SearchText + "%");
                // The same pattern is tried on four columns, and an order matches if any one of
                // them contains the text; for example, Meier hits an order whose buyer or
                // recipient is called Meier.
                bedingungen.Add("(Bestellungen.OrderId LIKE @Suche OR Bestellungen.BuyerName LIKE @Suche OR Bestellungen.RecipientName LIKE @Suche OR Bestellungen.BuyerEmail LIKE @Suche)");
            }

            // Unknown property names are dropped, so only fixed column names enter the SQL text;
            // for example, sorting by Status ascending gives "Bestellungen.Status ASC". Without
            // any allowed entry, the order falls back to Purchasedate descending.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<FilterSortInfo>())
                .Where(sort => Sortierspalten.Contains(sort.PropertyName))
                .Select(sort => "Bestellungen." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .DefaultIfEmpty("Bestellungen.Purchasedate DESC");

            // PaymentsDate and Purchasedate are shifted by the server's current local-minus-UTC
            // offset in minutes, so with an offset of +120 a stored 10:00 reads as 12:00; the
            // offset is taken at query time, not at the date's own time. VersandStatus maps
            // cOrderStatus to 10, 20, 30 or 40 and anything else to 0. OrderStatus checks its
            // cases from the top and the first hit wins: pending gives 80 even when errors exist,
            // then FBA gives 100, nStatus 5 gives 90, any order or position error gives 50, and
            // only after that come nStatus 0 and the shipping states, with -1 for the rest.
            var sql = @"SELECT Bestellungen.* FROM (
                    SELECT pf_amazon_bestellung.kAmazonBestellung AS Id, pf_amazon_bestellung.kAmazonBestellung AS AmazonBestellungId,
                        pf_amazon_bestellung.kUser AS UserId, pf_user.cName AS UserName, pf_amazon_bestellung.cOrderId AS OrderId,
                        pf_amazon_bestellung.cBuyerName AS BuyerName, pf_amazon_bestellung.cBuyerEmail AS BuyerEmail,
                        pf_amazon_bestellung.cBuyerPhoneNumber AS BuyerPhonenumber, pf_amazon_bestellung.cBuyerCompanyName AS BuyerCompanyName,
                        pf_amazon_bestellung.cBuyerTaxRegistrationId AS BuyerTaxRegistrationId, pf_amazon_bestellung.cBuyerCSTNumber AS BuyerCSTNumber,
                        pf_amazon_bestellung.dEarliestShipAt AS EarliestShipAt, pf_amazon_bestellung.dLatestShipAt AS LatestShipAt,
                        pf_amazon_bestellung.dEarliestDeliveryAt AS EarliestDeliveryAt, pf_amazon_bestellung.dLatestDeliveryAt AS LatestDeliveryAt,
                        pf_amazon_bestellung.cShipServiceName AS ShipServiceName, pf_amazon_bestellung.cShipServiceLevel AS ShipServicelevel,
                        pf_amazon_bestellung.cPaymentMethod AS PaymentMethod,
                        pf_amazon_bestellung.cBillAddress1 AS BillAddress1, pf_amazon_bestellung.cBillAddress2 AS BillAddress2,
                        pf_amazon_bestellung.cBillAddress3 AS BillAddress3, pf_amazon_bestellung.cBillCity AS BillCity,
                        pf_amazon_bestellung.cBillState AS BillState, pf_amazon_bestellung.cBillPostalCode AS BillPostalCode,
                        pf_amazon_bestellung.cBillCountry AS BillCountry, pf_amazon_bestellung.cRecipientName AS RecipientName,
                        pf_amazon_bestellung.cShipAddress1 AS ShipAddress1, pf_amazon_bestellung.cShipAddress2 AS ShipAddress2,
                        pf_amazon_bestellung.cShipAddress3 AS ShipAddress3, pf_amazon_bestellung.cShipCity AS ShipCity,
                        pf_amazon_bestellung.cShipState AS ShipState, pf_amazon_bestellung.cShipPostalCode AS ShipPostalcode,
                        pf_amazon_bestellung.cShipCountry AS ShipCountry, pf_amazon_bestellung.cShipPhoneNumber AS ShipPhonenumber,
                        pf_amazon_bestellung.cCurrency AS Currency, ISNULL(pf_amazon_bestellung.fItemPromotionDiscount, 0) AS ItemPromotionalDiscount,
                        pf_amazon_bestellung.cItemPromotionId AS ItemPromotionId, pf_amazon_bestellung.cShipPromotionId AS ShipPromotionId,
                        ISNULL(pf_amazon_bestellung.fVersandkosten, 0) AS Versandkosten,
                        DATEADD(mi, DATEDIFF(mi, GETUTCDATE(), GETDATE()), pf_amazon_bestellung.dPaymentsDate) AS PaymentsDate,
                        DATEADD(mi, DATEDIFF(mi, GETUTCDATE(), GETDATE()), pf_amazon_bestellung.dPurchaseDate) AS Purchasedate,
                        pf_amazon_bestellung.dErstellt AS Erstellt,
                        Positionen.AnzahlPos, Positionen.SumGesamtOfItemPrice, Positionen.AnzahlArtikel,
                        pf_amazon_bestellung.nStatus AS Status,
                        CASE pf_amazon_bestellung.cOrderStatus WHEN 'Pending' THEN 10 WHEN 'Canceled' THEN 20
                            WHEN 'PartiallyShipped' THEN 30 WHEN 'Shipped' THEN 40 ELSE 0 END AS VersandStatus,
                        CASE WHEN pf_amazon_bestellung.cOrderStatus = 'Pending' THEN 80
                            WHEN pf_amazon_bestellung.nFBA = 1 THEN 100
                            WHEN pf_amazon_bestellung.nStatus = 5 THEN 90
                            WHEN ISNULL(pf_amazon_bestellung.nErrorCode, 0) > 0 OR Positionen.Fehler > 0 THEN 50
                            WHEN pf_amazon_bestellung.nStatus = 0 THEN 0
                            WHEN pf_amazon_bestellung.cOrderStatus = 'PartiallyShipped' THEN 30
                            WHEN pf_amazon_bestellung.cOrderStatus = 'Shipped' THEN 40
                            ELSE -1 END AS OrderStatus,
                        pf_amazon_bestellung.cSalesChannel AS SalesChannel, pf_amazon_bestellung.nErrorCode AS ErrorCode,
                        pf_amazon_bestellung.cErrorMessage AS ErrorMessage, pf_amazon_bestellung.nFBA AS Fba,
                        pf_amazon_bestellung.cVersandlandISO AS VersandlandIso, Positionen.IstGeschenk,
                        CAST(CASE WHEN Positionen.IstCustom > 0 THEN 1 ELSE 0 END AS BIT) AS IstCustom,
                        ISNULL(pf_amazon_bestellung_storno.nCancelReason, -1) AS Stornogrund, tBenutzer.cName AS Stornobenutzer,
                        pf_amazon_bestellung_storno.dErstellt AS Stornozeitpunkt, CAST(ISNULL(pf_amazon_bestellung.nB2B, 0) AS BIT) AS B2B
                    FROM dbo.pf_amazon_bestellung
                    JOIN dbo.pf_user ON pf_user.kUser = pf_amazon_bestellung.kUser AND pf_user.nAktiv = 1
                    OUTER APPLY (
                        SELECT COUNT(*) AS AnzahlPos, SUM(pf_amazon_bestellungpos.fItemPrice) AS SumGesamtOfItemPrice,
                            SUM(pf_amazon_bestellungpos.nQuantityPurchased) AS AnzahlArtikel,
                            SUM(ISNULL(pf_amazon_bestellungpos.nErrorCode, 0)) AS Fehler,
                            CAST(MAX(CASE WHEN pf_amazon_bestellungpos.nGeschenk > 0 THEN 1 ELSE 0 END) AS SMALLINT) AS IstGeschenk,
                            MAX(CASE WHEN pf_amazon_bestellungpos.nCustom = 1 THEN 1 ELSE 0 END) AS IstCustom
                        FROM dbo.pf_amazon_bestellungpos
                        WHERE pf_amazon_bestellungpos.kAmazonBestellung = pf_amazon_bestellung.kAmazonBestellung
                    ) AS Positionen
                    LEFT JOIN dbo.pf_amazon_bestellung_storno ON pf_amazon_bestellung_storno.cOrderId = pf_amazon_bestellung.cOrderId
                    LEFT JOIN dbo.tBenutzer ON tBenutzer.kBenutzer = pf_amazon_bestellung_storno.kBenutzer
                    WHERE pf_amazon_bestellung.nDeleted = 0 AND pf_amazon_bestellung.kFulfillmentAuftrag = 0
                ) AS Bestellungen"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY " + string.Join(", ", sortierung);

            // The connection is opened per call and disposed at the end of the block.
            using (var connection = DB.DatabaseConnection())
            {
                // ToList reads every row before the using block disposes the connection; returning
                // the lazy sequence would enumerate it too late.
                return connection.Query<AmazonBestellungBase>(sql, parameter).ToList();
            }
        }
    }
}
