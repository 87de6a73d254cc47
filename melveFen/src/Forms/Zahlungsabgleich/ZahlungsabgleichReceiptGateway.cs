/*
 * Resolves the source document behind an outgoing payment match into a ReceiptInformation that
 * carries an id, a document number, a date and a ReceiptType. FindByZahlungsausgang checks the
 * reference ids in a fixed order: inbound invoice, then credit note, then payment, then bank
 * transaction. The first id that is non-zero decides the outcome. If that lookup finds no row, the
 * method returns ReceiptInformation.None and never tries the later ids. Every lookup goes through
 * the shared connection as Select<T>().Where().FindFirstOrDefault().
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using CYLATRO.Database;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Entities.Verkauf.Table;

namespace melveFen.Forms.Zahlungsabgleich;

internal sealed class ZahlungsabgleichReceiptGateway
{
    /// <summary>
    /// Supplied by the caller and used for every lookup; the gateway never opens or disposes it.
    /// </summary>
    private readonly IDatabaseConnection _connection;

    public ZahlungsabgleichReceiptGateway(IDatabaseConnection connection)
    {
        _connection = connection;
    }

    [Serializable]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    private sealed class RecipientEntity
    {
        /// <summary>
        /// Loads the invoice id, the own invoice number falling back to the foreign document
        /// number, and the document date for one outgoing match row. The inner join on tkontodaten
        /// drops invoices whose supplier has no bank data row.
        /// </summary>
        public static string EingangsrechnungQuery = @"SELECT
    tEingangsrechnung.kEingangsrechnung AS kId,
	ISNULL(tEingangsrechnung.cEigeneRechnungsnummer, tEingangsrechnung.cFremdbelegnummer) AS cVorgang,
    tEingangsrechnung.dBelegdatum AS dDatum
FROM dbo.tZahlungsabgleichAusgang
JOIN dbo.tEingangsrechnung ON tEingangsrechnung.kEingangsrechnung = tZahlungsabgleichAusgang.kEingangsrechnung
JOIN dbo.tkontodaten ON tkontodaten.kLieferant = tEingangsrechnung.kLieferant
LEFT JOIN dbo.tansprechpartner ON tansprechpartner.kAnsprechpartner = tEingangsrechnung.kAnsprechpartner
WHERE kZahlungsabgleichAusgang = @kZahlungsabgleichAusgang";

        /// <summary>
        /// The Column names must match the aliases kId, cVorgang and dDatum in the query above.
        /// </summary>
        [Column("kId")]
        public int Id { get; set; }

        [Column("cVorgang")]
        public string Number { get; set; }

        [Column("dDatum")]
        public DateTime Date { get; set; }
    }

    /// <summary>
    /// The precedence is strict. With EingangsrechnungId = 5 and GutschriftId = 7, only invoice 5
    /// is looked up, and if it is missing the result is None rather than credit note 7.
    /// </summary>
    internal ReceiptInformation FindByZahlungsausgang(IZahlungsabgleichZahlungsausgang zahlungsausgang)
    {
        // GetValueOrDefault makes both null and 0 mean "no reference", so a stored 0 falls through
        // to the next id.
        if (zahlungsausgang.EingangsrechnungId.GetValueOrDefault() != 0)
        {
            var inboundInvoice = _connection.Select<EingangsrechnungEntity>()
                .Where(i => i.Id == zahlungsausgang.EingangsrechnungId)
                .FindFirstOrDefault();

            if (inboundInvoice is not null)
            {
                // The number is the foreign document number unless it is null or empty, in which
                // case the own invoice number is used.
                return new ReceiptInformation(inboundInvoice.Id,
                    string.IsNullOrEmpty(inboundInvoice.Fremdbelegnummer)
                        ? inboundInvoice.EigeneRechnungsnummer
                        : inboundInvoice.Fremdbelegnummer,
                    inboundInvoice.Belegdatum, ReceiptType.APInvoice);
            }

            return ReceiptInformation.None;
        }

        if (zahlungsausgang.GutschriftId.GetValueOrDefault() != 0)
        {
            var gutschrift = _connection.Select<GutschriftEntity>()
                .Where(i => i.Id == zahlungsausgang.GutschriftId)
                .FindFirstOrDefault();

            // A credit note that points to an invoice (RechnungId non-zero) counts as an invoice
            // correction. One without an invoice falls through to Refund.
            if (gutschrift is not null && gutschrift.RechnungId.GetValueOrDefault() != default)
            {
                return new ReceiptInformation(gutschrift.Id, gutschrift.GutschriftNr,
                    gutschrift.Erstellt, ReceiptType.InvoiceCorrection);
            }

            if (gutschrift is not null)
            {
                return new ReceiptInformation(gutschrift.Id, gutschrift.GutschriftNr,
                    gutschrift.Erstellt, ReceiptType.Refund);
            }

            return ReceiptInformation.None;
        }

        if (zahlungsausgang.ZahlungAusgangId.GetValueOrDefault() != 0)
        {
            var payment = _connection.Select<ZahlungEntity>()
                .Where(z => z.Id == zahlungsausgang.ZahlungAusgangId)
                .FindFirstOrDefault();

            // The receipt describes the order the payment belongs to, not the payment itself. A
            // missing payment skips the order query, and a missing order yields None.
            var order = payment is null ? null : _connection.Select<AuftragEntity>()
                .Where(o => o.Id == payment.BestellungId)
                .FindFirstOrDefault();

            if (order is not null)
            {
                return new ReceiptInformation(order.Id, order.AuftragsNr, order.Erstellt,
                    ReceiptType.Order);
            }

            return ReceiptInformation.None;
        }

        if (zahlungsausgang.ZahlungsabgleichUmsatzEingangId.GetValueOrDefault() != 0)
        {
            var bankTransaction = _connection.Select<ZahlungsabgleichUmsatzEntity>()
                .Where(z => z.Id == zahlungsausgang.ZahlungsabgleichUmsatzEingangId)
                .FindFirstOrDefault();

            if (bankTransaction is not null)
            {
                // For a bank transaction the bank's transaction id serves as the number and the
                // booking date as the date.
                return new ReceiptInformation(bankTransaction.Id, bankTransaction.TransaktionID,
                    bankTransaction.Buchungsdatum, ReceiptType.Payment);
            }

            return ReceiptInformation.None;
        }

        // Reached only when all four ids are null or 0.
        return ReceiptInformation.None;
    }
}
