/*
 * Reads, through raw SQL, the fee amounts that should be booked as order costs, mapping each
 * result row onto Fee. GetFeesPairsByFeeTransaction starts from fee transactions and looks up the
 * payment they reference. GetFeeByTransaction starts from a payment transaction and looks for a
 * fee that references it. Both queries split a fee across the orders paid by the referenced
 * transaction, in proportion to each payment's share. Both also skip any order that already has a
 * tAuftragKosten row for that fee transaction, so a repeated run yields no duplicates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

internal sealed class GebuehrAuftragskostenzuordnungGateway
{
    /// <summary>
    /// Row shape for both queries; each Column attribute names the SQL alias the property is read
    /// from.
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

    /// <summary>
    /// Splits the transactions into chunks and runs one query per chunk, with the chunk's Ids
    /// written straight into the IN list. Only transactions whose nBuchungstyp is 50 can produce
    /// rows. One fee transaction can yield several Fee rows, one for each tZahlung on its reference
    /// transaction.
    /// </summary>
    public IEnumerable<Fee> GetFeesPairsByFeeTransaction(IDatabaseConnection connection, IList<IZahlungsabgleichUmsatz> transactions)
    {
        return transactions.FactorizeInSetsOf(chunk =>
        {
            // The fee links to its reference through cReferenzTransaktionID on the same
            // kZahlungsabgleichKonto. Its amount is then shared out by payment. Example: a fee of
            // 3.00 whose reference of 100.00 was split into payments of 60.00 and 40.00 gives 1.80
            // and 1.20. dDatum is the database server's UTC time at query time.
            var query = $"""
                         SELECT
                             tZahlung.kBestellung,
                             GETUTCDATE() AS dDatum,
                             tZahlungsabgleichUmsatz.fBetrag * tZahlung.fBetrag / ReferenzUmsatz.fBetrag AS fBetrag,
                             tZahlungsabgleichUmsatz.cVerwendungszweck AS cBeschreibung,
                             tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz
                         FROM dbo.tZahlungsabgleichUmsatz
                         JOIN dbo.tZahlungsabgleichUmsatz AS ReferenzUmsatz ON ReferenzUmsatz.cTransaktionID = tZahlungsabgleichUmsatz.cReferenzTransaktionID AND ReferenzUmsatz.kZahlungsabgleichKonto = tZahlungsabgleichUmsatz.kZahlungsabgleichKonto
                         JOIN dbo.tZahlung ON tZahlung.kZahlungsabgleichUmsatz = ReferenzUmsatz.kZahlungsabgleichUmsatz
                         LEFT JOIN Verkauf.tAuftragKosten ON tAuftragKosten.kAuftrag = tZahlung.kBestellung AND tAuftragKosten.kZahlungsabgleichUmsatz = tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz
                         WHERE tAuftragKosten.kAuftrag IS NULL AND tZahlungsabgleichUmsatz.nBuchungstyp = 50 AND tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz IN ({string.Join(",", chunk.Select(item => item.Id))})
                         """;
            return connection.Query<Fee>(query);
        });
    }

    /// <summary>
    /// Takes the payment transaction itself and finds fee rows with nBuchungstyp 50 that reference
    /// its cTransaktionID. It returns only the first result row, or null when no uncosted fee
    /// exists.
    /// </summary>
    public Fee GetFeeByTransaction(IDatabaseConnection connection, IZahlungsabgleichUmsatz transaction)
    {
        // Computes the same share in a different order: payment amount divided by transaction
        // amount, times the fee amount.
        return connection.Query<Fee>(
                """
                SELECT 
                	tZahlung.kBestellung,
                	GETUTCDATE() AS dDatum,
                	tZahlung.fBetrag / tZahlungsabgleichUmsatz.fBetrag * GebuehrUmsatz.fBetrag AS fBetrag,
                	GebuehrUmsatz.cVerwendungszweck AS cBeschreibung,
                	GebuehrUmsatz.kZahlungsabgleichUmsatz
                FROM dbo.tZahlungsabgleichUmsatz
                JOIN dbo.tZahlungsabgleichUmsatz AS GebuehrUmsatz ON GebuehrUmsatz.nBuchungstyp = 50 AND GebuehrUmsatz.cReferenzTransaktionID = tZahlungsabgleichUmsatz.cTransaktionID AND GebuehrUmsatz.kZahlungsabgleichKonto = tZahlungsabgleichUmsatz.kZahlungsabgleichKonto
                JOIN dbo.tZahlung ON tZahlung.kZahlungsabgleichUmsatz = tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz
                LEFT JOIN Verkauf.tAuftragKosten ON tAuftragKosten.kAuftrag = tZahlung.kBestellung AND tAuftragKosten.kZahlungsabgleichUmsatz = GebuehrUmsatz.kZahlungsabgleichUmsatz
                WHERE tAuftragKosten.kAuftrag IS NULL AND tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz = @kZahlungsabgleichUmsatz
                """, new
                {
                    kZahlungsabgleichUmsatz = transaction.Id
                }).FirstOrDefault();
    }
}
