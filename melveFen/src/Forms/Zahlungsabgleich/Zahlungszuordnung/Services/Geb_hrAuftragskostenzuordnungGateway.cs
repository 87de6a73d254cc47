/*
 * Reads fee transactions from the payment-matching tables and turns them into order-cost rows that
 * do not exist yet. Both queries pair a fee transaction with the transaction it references,
 * matching on module, account identification and transaction id. They then follow that referenced
 * transaction's payment to its order. The left join to order costs, together with the IS NULL
 * filter, keeps only order and fee pairs that have no cost row yet. Rows map to the nested Fee
 * type by the Column names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Linq;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Database;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services
{
    internal sealed class GebührAuftragskostenzuordnungGateway
    {
        /// <summary>
        /// Starts from the fee transactions themselves. FactorizeInSetsOf runs the query once per
        /// chunk of the list, and each chunk's ids are written directly into the IN list.
        /// </summary>
        public IEnumerable<Fee> GetFeesPairsByFeeTransaction(IDatabaseConnection connection, IList<IZahlungsabgleichUmsatz> transactions)
        {
            return transactions.FactorizeInSetsOf(chunk =>
            {
                // The fee is scaled by the payment's share of the referenced transaction. For
                // example, a fee of -3, a payment of 40 and a referenced amount of 100 give -3 *
                // 40 / 100 = -1.2. A referenced transaction split over several payments yields one
                // row per payment.
                var sql = @"SELECT
                tZahlung.kBestellung,
                GETUTCDATE() AS dDatum,
                tZahlungsabgleichUmsatz.fBetrag * tZahlung.fBetrag / ReferenzUmsatz.fBetrag AS fBetrag,
                tZahlungsabgleichUmsatz.cVerwendungszweck AS cBeschreibung,
                tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz
            FROM dbo.tZahlungsabgleichUmsatz
            JOIN dbo.tZahlungsabgleichUmsatz AS ReferenzUmsatz ON ReferenzUmsatz.kZahlungsabgleichModul = tZahlungsabgleichUmsatz.kZahlungsabgleichModul AND ReferenzUmsatz.cKontoIdentifikation = tZahlungsabgleichUmsatz.cKontoIdentifikation AND ReferenzUmsatz.cTransaktionID = tZahlungsabgleichUmsatz.cReferenzTransaktionID
            JOIN dbo.tZahlung ON tZahlung.kZahlungsabgleichUmsatz = ReferenzUmsatz.kZahlungsabgleichUmsatz
            LEFT JOIN Verkauf.tAuftragKosten ON tAuftragKosten.kAuftrag = tZahlung.kBestellung AND tAuftragKosten.kZahlungsabgleichUmsatz = tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz
            WHERE tAuftragKosten.kAuftrag IS NULL AND tZahlungsabgleichUmsatz.nBuchungstyp = 50 AND tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz IN (" + string.Join(",", chunk.Select(item => item.Id)) + ")";
                return connection.Query<Fee>(sql);
            });
        }

        /// <summary>
        /// Works the other way round from the batch query: it starts from the original transaction
        /// and looks for a fee transaction whose reference id points at it. Only the first matching
        /// row is returned, or null when there is none.
        /// </summary>
        public Fee GetFeeByTransaction(IDatabaseConnection connection, IZahlungsabgleichUmsatz transaction)
        {
            // Uses the same share as the batch query, just in a different order: 40 / 100 * -3 =
            // -1.2. The transaction id is bound as a parameter here rather than inlined.
            return connection.Query<Fee>(@"SELECT 
	tZahlung.kBestellung,
	GETUTCDATE() AS dDatum,
	tZahlung.fBetrag / tZahlungsabgleichUmsatz.fBetrag * GebuehrUmsatz.fBetrag AS fBetrag,
	GebuehrUmsatz.cVerwendungszweck AS cBeschreibung,
	GebuehrUmsatz.kZahlungsabgleichUmsatz
FROM dbo.tZahlungsabgleichUmsatz
JOIN dbo.tZahlungsabgleichUmsatz AS GebuehrUmsatz ON GebuehrUmsatz.nBuchungstyp = 50 AND GebuehrUmsatz.cKontoIdentifikation = tZahlungsabgleichUmsatz.cKontoIdentifikation AND GebuehrUmsatz.kZahlungsabgleichModul = tZahlungsabgleichUmsatz.kZahlungsabgleichModul AND GebuehrUmsatz.cReferenzTransaktionID = tZahlungsabgleichUmsatz.cTransaktionID
JOIN dbo.tZahlung ON tZahlung.kZahlungsabgleichUmsatz = tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz
LEFT JOIN Verkauf.tAuftragKosten ON tAuftragKosten.kAuftrag = tZahlung.kBestellung AND tAuftragKosten.kZahlungsabgleichUmsatz = GebuehrUmsatz.kZahlungsabgleichUmsatz
WHERE tAuftragKosten.kAuftrag IS NULL AND tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz = @kZahlungsabgleichUmsatz", new ed<int>(transaction.Id)).FirstOrDefault();
        }

        /// <summary>
        /// One order-cost candidate as returned by the queries. Timestamp is the database's UTC
        /// time at the moment of the query.
        /// </summary>
        public sealed class Fee
        {
            [Column("kBestellung")]
            public int OrderId { get; set; }

            [Column("dDatum")]
            public DateTime Timestamp { get; set; }

            [Column("fBetrag")]
            public decimal Amount { get; set; }

            [Column("cBeschreibung")]
            public string Description { get; set; }

            [Column("kZahlungsabgleichUmsatz")]
            public int ZahlungsabgleichUmsatzId { get; set; }
        }
    }
}
