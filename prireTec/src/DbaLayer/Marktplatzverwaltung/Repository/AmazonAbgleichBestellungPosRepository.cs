/*
 * Reads the positions of one Amazon order and returns them sorted by the requested columns. Each
 * position gets a per-unit price and a shipping state derived from the shipments joined to it. The
 * filter overload only forwards the order key and sorting to the generic method, with the base row
 * type. The inner query is wrapped as Positionen so the ORDER BY can name its aliases, which carry
 * the rows' property names.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the positions of one Amazon order to update (pf_amazon_bestellungpos) with the columns, unit price and shipping
    /// state of the first commit's old orders list's position list (the shipped quantities of pf_amazon_bestellung_versand),
    /// sorted by the list's columns, the order's key as a parameter.
    /// </summary>
    public class AmazonAbgleichBestellungPosRepository
    {
        /// <summary>The columns the list may sort by (the rows' properties).</summary>
        private static readonly string[] Sortierspalten =
        {
            "Name", "ArtNr", "QuantityPurchased", "Einzelpreis", "VersandStatus", "Carrier", "TrackingNumber", "EstimatedArrivalDate",
            "FulfillmentCenterId", "FulfillmentChannel", "ErrorCode", "ErrorMessage", "GeschenkverpackungKosten",
            "GeschenkverpackungTyp", "Grusstext"
        };

        public IEnumerable<AmazonAbgleichBestellungPosBase> FindAll(AmazonAbgleichBestellungPosFilter filter)
        {
            return FindAll<AmazonAbgleichBestellungPosBase>(filter.AmazonAbgleichBestellung, filter.Sorting);
        }

        /// <summary>The positions of the order as rows of the type (the orders list's rows add the position's key and customisation page).</summary>
        public IEnumerable<T> FindAll<T>(int kAmazonBestellung, IEnumerable<FilterSortInfo> sorting) where T : AmazonAbgleichBestellungPosBase
        {
            // Entries with unknown names are dropped and the rest keep their order. Example: Name
            // descending plus an unknown Foo gives "Positionen.Name DESC". Null sorting, or only
            // unknown names, gives "Positionen.Id ASC".
            var sortierung = (sorting ?? Enumerable.Empty<FilterSortInfo>())
                .Where(sort => Sortierspalten.Contains(sort.PropertyName))
                .Select(sort => "Positionen." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .DefaultIfEmpty("Positionen.Id ASC");

            // Einzelpreis is fItemPrice divided by the purchased quantity and rounded to two
            // places; a quantity of 0 is treated as 1 so the division stays defined. For example,
            // 20.00 for 3 pieces gives 6.67. VersandStatus divides the shipped sum by the same
            // quantity: 1 or more gives 2, 0 gives 0, anything else gives 1. A position with no
            // shipment rows has its sum made 0 by ISNULL, so its status is 0. GROUP BY names every
            // selected position column, so each position yields one row however many shipments it
            // has.
            var sql = @"SELECT Positionen.* FROM (
                    SELECT pf_amazon_bestellungpos.kAmazonBestellungPos AS Id, pf_amazon_bestellungpos.kAmazonBestellung AS AmazonBestellungId,
                        pf_amazon_bestellungpos.kAmazonBestellungPos AS AmazonBestellungPosId, pf_amazon_bestellungpos.cCustomUrl AS CustomUrl,
                        pf_amazon_bestellungpos.cName AS Name, pf_amazon_bestellungpos.cArtNr AS ArtNr,
                        pf_amazon_bestellungpos.nQuantityPurchased AS QuantityPurchased,
                        round(pf_amazon_bestellungpos.fItemPrice / CASE WHEN pf_amazon_bestellungpos.nQuantityPurchased = 0 THEN 1 ELSE pf_amazon_bestellungpos.nQuantityPurchased END,2) AS Einzelpreis,
                        CASE WHEN SUM(ISNULL(pf_amazon_bestellung_versand.nQuantity,0)) / CASE WHEN pf_amazon_bestellungpos.nQuantityPurchased = 0 THEN 1 ELSE pf_amazon_bestellungpos.nQuantityPurchased END >= 1 THEN 2
                            WHEN SUM(ISNULL(pf_amazon_bestellung_versand.nQuantity,0)) / CASE WHEN pf_amazon_bestellungpos.nQuantityPurchased = 0 THEN 1 ELSE pf_amazon_bestellungpos.nQuantityPurchased END = 0 THEN 0
                            ELSE 1
                        END AS VersandStatus,
                        pf_amazon_bestellungpos.cCarrier AS Carrier, pf_amazon_bestellungpos.cTrackingNumber AS TrackingNumber,
                        pf_amazon_bestellungpos.dEstimatedArrivalDate AS EstimatedArrivalDate,
                        pf_amazon_bestellungpos.cFulfillmentCenterId AS FulfillmentCenterId,
                        pf_amazon_bestellungpos.cFulfillmentChannel AS FulfillmentChannel,
                        pf_amazon_bestellungpos.nErrorCode AS ErrorCode, pf_amazon_bestellungpos.cErrorMessage AS ErrorMessage,
                        pf_amazon_bestellungpos.fGeschenkverpackungKosten AS GeschenkverpackungKosten,
                        pf_amazon_bestellungpos.cGeschenkverpackungTyp AS GeschenkverpackungTyp, pf_amazon_bestellungpos.cGrusstext AS Grusstext
                    FROM dbo.pf_amazon_bestellungpos
                    LEFT JOIN dbo.pf_amazon_bestellung_versand ON pf_amazon_bestellung_versand.kAmazonBestellungPos = pf_amazon_bestellungpos.kAmazonBestellungPos
                    WHERE pf_amazon_bestellungpos.kAmazonBestellung = @kAmazonBestellung
                    GROUP BY pf_amazon_bestellungpos.kAmazonBestellungPos, pf_amazon_bestellungpos.kAmazonBestellung, pf_amazon_bestellungpos.cName,
                        pf_amazon_bestellungpos.cArtNr, pf_amazon_bestellungpos.nQuantityPurchased, pf_amazon_bestellungpos.fItemPrice,
                        pf_amazon_bestellungpos.cCarrier, pf_amazon_bestellungpos.cTrackingNumber, pf_amazon_bestellungpos.dEstimatedArrivalDate,
                        pf_amazon_bestellungpos.cFulfillmentCenterId, pf_amazon_bestellungpos.cFulfillmentChannel, pf_amazon_bestellungpos.nErrorCode,
                        pf_amazon_bestellungpos.cErrorMessage, pf_amazon_bestellungpos.fGeschenkverpackungKosten,
                        pf_amazon_bestellungpos.cGeschenkverpackungTyp, pf_amazon_bestellungpos.cGrusstext, pf_amazon_bestellungpos.cCustomUrl
                ) AS Positionen ORDER BY " + string.Join(", ", sortierung);

            // ToList runs the query and holds all rows before the using block disposes the
            // connection.
            using (var connection = DB.DatabaseConnection())
            {
                // The order key travels as the @kAmazonBestellung parameter. The sort text is the
                // only part built from input, and it is limited to the names in Sortierspalten.
                return connection.Query<T>(sql, new Dictionary<string, object> { { "@kAmazonBestellung", kAmazonBestellung } }).ToList();
            }
        }
    }
}
