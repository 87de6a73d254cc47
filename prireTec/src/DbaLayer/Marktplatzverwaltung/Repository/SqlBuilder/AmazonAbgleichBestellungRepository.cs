/*
 * Builds a SELECT over a derived table of Amazon orders that still have an unsent shipment or
 * cancellation. It then filters by account or search text and sorts by a fixed list of columns.
 * Values go as parameters, and a fresh connection lives only while the rows are read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository.SqlBuilder
{
    /// <summary>
    /// Reads the Amazon orders to update: the orders of pf_amazon_bestellung with a shipment not yet sent to Amazon
    /// (pf_amazon_bestellung_versand of one of its positions with dBearbeitet empty, what the sync's
    /// <c>CallAmazonSendeVersand</c> sends) or a cancellation not yet sent (pf_amazon_bestellung_storno with dBearbeitet
    /// empty, what <c>CallAmazonSendeStorno</c> sends), with their account, narrowed by the list's filter and sorted by its
    /// columns, the values as parameters.
    /// </summary>
    public class AmazonAbgleichBestellungRepository
    {
        /// <summary>The columns the list may sort by (the rows' properties).</summary>
        private static readonly string[] Sortierspalten =
        {
            "OrderId", "BuyerName", "BuyerEmail", "BillCity", "BillCountry", "RecipientName", "ShipCity", "ShipCountry", "Currency",
            "PaymentsDate", "PurchaseDate", "Erstellt", "Name"
        };

        /// <summary>
        /// With no filter and no valid sort column, every pending order is returned, ordered by
        /// order ID ascending.
        /// </summary>
        public IEnumerable<AmazonAbgleichBestellungBase> FindAll(AmazonAbgleichBestellungFilter filter)
        {
            var bedingungen = new List<string>();
            var parameter = new Dictionary<string, object>();
            if (filter.AmazonUserForBinding is string amazonUser)
            {
                parameter.Add("@AmazonUser", amazonUser);
                // Name is the alias of pf_user.cName. Orders without an account have a null Name
                // and are excluded when an account is chosen.
                bedingungen.Add("Bestellungen.Name = @AmazonUser");
            }
            if (!string.IsNullOrEmpty(filter.BestellNrEtc))
            {
                parameter.Add("@Suche", "%" + filter.BestellNrEtc + "%");
                // The search text, wrapped in %, is matched against the order ID, the buyer name
                // and the recipient name.
                bedingungen.Add("(Bestellungen.OrderId LIKE @Suche OR Bestellungen.BuyerName LIKE @Suche OR Bestellungen.RecipientName LIKE @Suche)");
            }

            // Only names in Sortierspalten are concatenated into ORDER BY, and unknown ones are
            // dropped. Example: [PurchaseDate descending] gives "Bestellungen.PurchaseDate DESC";
            // an empty result falls back to OrderId ascending.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<FilterSortInfo>())
                .Where(sort => Sortierspalten.Contains(sort.PropertyName))
                .Select(sort => "Bestellungen." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .DefaultIfEmpty("Bestellungen.OrderId ASC");

            // The payment and purchase dates are shifted by the server's current difference
            // between local time and UTC, in minutes. At UTC+2, 120 minutes are added to every
            // date. A missing item discount reads as 0. Shipments are matched to the order through
            // its positions, while cancellations are matched by order ID.
            var sql = @"SELECT Bestellungen.* FROM (
                    SELECT pf_amazon_bestellung.kAmazonBestellung AS Id, pf_amazon_bestellung.kAmazonBestellung AS AmazonBestellungId,
                        pf_amazon_bestellung.cOrderId AS OrderId, pf_amazon_bestellung.cBuyerName AS BuyerName,
                        pf_amazon_bestellung.cBuyerEmail AS BuyerEmail, pf_amazon_bestellung.cBuyerPhoneNumber AS BuyerPhonenumber,
                        pf_amazon_bestellung.cBillAddress1 AS Billaddress1, pf_amazon_bestellung.cBillAddress2 AS Billaddress2,
                        pf_amazon_bestellung.cBillAddress3 AS Billaddress3, pf_amazon_bestellung.cBillCity AS BillCity,
                        pf_amazon_bestellung.cBillState AS BillState, pf_amazon_bestellung.cBillPostalCode AS BillPostalcode,
                        pf_amazon_bestellung.cBillCountry AS BillCountry, pf_amazon_bestellung.cRecipientName AS RecipientName,
                        pf_amazon_bestellung.cShipAddress1 AS ShipAddress1, pf_amazon_bestellung.cShipAddress2 AS Shipaddress2,
                        pf_amazon_bestellung.cShipAddress3 AS Shipaddress3, pf_amazon_bestellung.cShipCity AS ShipCity,
                        pf_amazon_bestellung.cShipState AS ShipState, pf_amazon_bestellung.cShipPostalCode AS ShipPostalcode,
                        pf_amazon_bestellung.cShipCountry AS ShipCountry, pf_amazon_bestellung.cShipPhoneNumber AS ShipPhonenumber,
                        pf_amazon_bestellung.cCurrency AS Currency, pf_amazon_bestellung.cShipServiceLevel AS Shipserviceleve,
                        ISNULL(pf_amazon_bestellung.fItemPromotionDiscount, 0) AS ItemPromotionDiscount,
                        pf_amazon_bestellung.cItemPromotionId AS ItemPromotionId, pf_amazon_bestellung.cShipPromotionId AS ShippromotionId,
                        DATEADD(mi, DATEDIFF(mi, GETUTCDATE(), GETDATE()), pf_amazon_bestellung.dPaymentsDate) AS PaymentsDate,
                        DATEADD(mi, DATEDIFF(mi, GETUTCDATE(), GETDATE()), pf_amazon_bestellung.dPurchaseDate) AS PurchaseDate,
                        pf_amazon_bestellung.dErstellt AS Erstellt, pf_user.cName AS Name
                    FROM dbo.pf_amazon_bestellung
                    LEFT JOIN dbo.pf_user ON pf_user.kUser = pf_amazon_bestellung.kUser
                    WHERE EXISTS (SELECT 1 FROM dbo.pf_amazon_bestellung_versand
                            JOIN dbo.pf_amazon_bestellungpos ON pf_amazon_bestellungpos.kAmazonBestellungPos = pf_amazon_bestellung_versand.kAmazonBestellungPos
                            WHERE pf_amazon_bestellungpos.kAmazonBestellung = pf_amazon_bestellung.kAmazonBestellung
                                AND pf_amazon_bestellung_versand.dBearbeitet IS NULL)
                        OR EXISTS (SELECT 1 FROM dbo.pf_amazon_bestellung_storno
                            WHERE pf_amazon_bestellung_storno.cOrderId = pf_amazon_bestellung.cOrderId
                                AND pf_amazon_bestellung_storno.dBearbeitet IS NULL)
                ) AS Bestellungen"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY " + string.Join(", ", sortierung);

            // The connection is disposed on leaving the block, so ToList reads all rows first.
            using (var connection = DB.DatabaseConnection())
            {
                return connection.Query<AmazonAbgleichBestellungBase>(sql, parameter).ToList();
            }
        }
    }
}
