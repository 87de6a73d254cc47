/*
 * Loads what a refund needs from AP invoices, orders, invoice corrections, payments and bank
 * bookings. Single-record lookups run raw SQL and return null through FirstOrDefault when nothing
 * matches. List lookups use the connection's Select builder. GetBookings turns payments into
 * distinct booking ids and then fills each booking's refunded and assigned totals. The injected
 * connection is the only shared state.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;

/// <summary>
/// Row shape for the GetAPInvoiceInfo query; each Column attribute binds a property to the SQL
/// alias of the same name.
/// </summary>
internal sealed class APInvoiceInfoEntity
{
    [System.ComponentModel.DataAnnotations.Schema.Column("cBelegNr")]
    public string ReceiptNo { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.Column("kLieferant")]
    public int SupplierId { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.Column("fBetrag")]
    public decimal Amount { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.Column("fAuszahlungen")]
    public decimal AmountSent { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.Column("cWaehrungISO")]
    public string CurrencyIso { get; set;}

    [System.ComponentModel.DataAnnotations.Schema.Column("cName")]
    public string CustomerInfo { get; set; }
    
    [System.ComponentModel.DataAnnotations.Schema.Column("dBelegdatum")]
    public System.DateTime CreatedAt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.Column("cIBAN")]
    public string IBAN { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.Column("cBIC")]
    public string BIC { get; set; }
}

internal sealed class RefundSourceGateway
{
    private readonly IDatabaseConnection _connection;

    public RefundSourceGateway(IDatabaseConnection connection)
    {
        _connection = connection;
    }

    public APInvoiceInfoEntity GetAPInvoiceInfo(EingangsrechnungKey apInvoice)
    {
        // The receipt number is the external number when it has a length, otherwise the own
        // number; a NULL external number also falls back. The currency comes from the first
        // standard currency, LEFT JOINed ON 1 = 1 so the invoice row survives when none exists.
        // Amount and AmountSent sum payments and outgoing matches, 0 when there are none. The bank
        // data comes from one supplier account ordered by cIBAN; when that account has no IBAN,
        // the account number and BLZ take the IBAN and BIC slots. The holder name falls back to
        // the invoice's supplier name.
        return _connection.Query<APInvoiceInfoEntity>(@"
SELECT
    IIF(LEN(tEingangsrechnung.cFremdbelegnummer) > 0,
        tEingangsrechnung.cFremdbelegnummer,
        tEingangsrechnung.cEigeneRechnungsnummer) AS cBelegNr,
    tEingangsrechnung.kLieferant,
    ISNULL(Betrag.fBetrag, 0) AS fBetrag,
    Standardwaehrung.cEAMapping AS cWaehrungISO,
    tEingangsrechnung.dBelegdatum,
    ISNULL(Auszahlungen.fBetrag, 0.0) AS fAuszahlungen,
    ISNULL(Konto.cInhaber, tEingangsrechnung.cLieferant) AS cName,
    IIF(Konto.cIBAN IS NULL, Konto.cKontoNr, Konto.cIBAN) AS cIBAN,
    IIF(Konto.cIBAN IS NULL, Konto.cBLZ, Konto.cBIC) AS cBIC
FROM dbo.tEingangsrechnung
LEFT JOIN
(
    SELECT TOP (1)
        cEAMapping
    FROM dbo.tWaehrung
    WHERE nStandard = 1
) AS Standardwaehrung ON 1 = 1
OUTER APPLY
(
    SELECT SUM(tZahlung.fBetrag) AS fBetrag
    FROM dbo.tZahlung
    WHERE tZahlung.kEingangsrechnung = tEingangsrechnung.kEingangsrechnung
) AS Betrag
OUTER APPLY
(
    SELECT SUM(tZahlungsabgleichAusgang.fBetrag) AS fBetrag
    FROM dbo.tZahlungsabgleichAusgang
    WHERE tZahlungsabgleichAusgang.kEingangsrechnung = tEingangsrechnung.kEingangsrechnung
) AS Auszahlungen
OUTER APPLY
(
    SELECT TOP (1)
        *
    FROM dbo.tkontodaten
    WHERE tkontodaten.kLieferant = tEingangsrechnung.kLieferant
    ORDER BY cIBAN
) AS Konto
WHERE tEingangsrechnung.kEingangsrechnung = @apInvoice", new { apInvoice = apInvoice.kEingangsrechnung })
            .FirstOrDefault();
    }

    public RefundOrderInfoEntity GetOrderInfo(VerkaufAuftragKey order)
    {
        // Overpaid value is the negated open value, so an open value of -20 gives 20. The inner
        // JOINs return no row, and so null, when the order lacks key figures or an address with
        // nTyp 1.
        return _connection.Query<RefundOrderInfoEntity>(
                "SELECT -tAuftragEckdaten.fOffenerWert AS fUeberzahlterWert,\r\ntAuftragEckdaten.fZahlung,\r\ntAuftrag.cAuftragsNr,\r\ntAuftrag.kKunde,\r\ntAuftrag.cWaehrung,\r\ntAuftrag.dErstellt,\r\nISNULL(tAuftragAdresse.cVorname, '') + ' ' + ISNULL(tAUftragAdresse.cName, '') AS cName\r\nFROM Verkauf.tAuftrag\r\nJOIN Verkauf.tAuftragEckdaten ON tAuftragEckdaten.kAuftrag = tAuftrag.kAuftrag\r\nJOIN Verkauf.tAuftragAdresse ON tAuftragAdresse.kAuftrag = tAuftrag.kAuftrag AND tAuftragAdresse.nTyp = 1\r\nWHERE tAuftrag.kAuftrag = @orderId",
                new { orderId = order.kAuftrag }).FirstOrDefault();
    }

    public RefundInvoiceCorrectionInfoEntity GetInvoiceCorrectionInfo(GutschriftKey invoiceCorrection)
    {
        // Payments are summed negated, so tZahlung rows of -15 and -5 give fZahlungen 20. The name
        // comes from the linked invoice's address when present, otherwise from the customer's
        // standard address; with neither, it is a single space.
        return _connection.Query<RefundInvoiceCorrectionInfoEntity>(@"SELECT
	tgutschrift.cGutschriftNr,
	tgutschrift.kRechnung,
	tgutschrift.kKunde,
	tgutschrift.fPreis,
	tgutschrift.cWaehrung,
    tgutschrift.dErstellt,
	ISNULL(Zahlungen.fBetrag, 0.0) AS fZahlungen,
	CASE 
		WHEN tRechnungAdresse.kRechnung IS NOT NULL THEN ISNULL(tRechnungAdresse.cVorname, '') + ' ' + ISNULL(tRechnungAdresse.cName, '')
		ELSE ISNULL(tAdresse.cVorname, '') + ' ' + ISNULL(tAdresse.cName, '')
	END AS cName
FROM dbo.tgutschrift
LEFT JOIN Rechnung.tRechnungAdresse ON tRechnungAdresse.kRechnung = tgutschrift.kRechnung AND tRechnungAdresse.nTyp = 1
LEFT JOIN dbo.tAdresse ON tAdresse.kKunde = tgutschrift.kKunde AND tAdresse.nStandard = 1 AND tAdresse.nTyp = 1
OUTER APPLY (
	SELECT SUM(-fBetrag) FROM dbo.tZahlung WHERE tZahlung.kGutschrift = tgutschrift.kGutschrift
) AS Zahlungen(fBetrag)
WHERE tgutschrift.kGutschrift = @invoiceCorrectionId
", new { invoiceCorrectionId = invoiceCorrection.kGutschrift }).FirstOrDefault();
    }

    public IList<ZahlungEntity> GetOrderPayments(VerkaufAuftragKey order)
    {
        // Keeps only payments booked against the order alone; a null or 0 invoice or correction id
        // counts as unlinked. That second filter runs in memory after FindAll.
        int orderId = order.kAuftrag;
        return _connection.Select<ZahlungEntity>()
            .Where(zahlung => zahlung.BestellungId == orderId)
            .FindAll().Where(zahlung => zahlung.RechnungId.GetValueOrDefault(0) == 0 && zahlung.GutschriftId.GetValueOrDefault(0) == 0).ToList();
    }

    public IList<ZahlungEntity> GetInvoicePayments(RechnungKey invoice)
    {
        int id = invoice.kRechnung;

        return _connection.Select<ZahlungEntity>()
            .Where(zahlung => zahlung.RechnungId == id)
            .FindAll();
    }

    public IList<ZahlungsabgleichAusgangEntity> GetAPInvoiceOutgoingPayments(EingangsrechnungKey apInvoice)
    {
        int id = apInvoice.kEingangsrechnung;

        return _connection.Select<ZahlungsabgleichAusgangEntity>()
            .Where(zahlung => zahlung.EingangsrechnungId == id)
            .FindAll();
    }

    public IList<ZahlungEntity> GetAPInvoicePayments(EingangsrechnungKey apInvoice)
    {
        int id = apInvoice.kEingangsrechnung;

        return _connection.Select<ZahlungEntity>()
            .Where(zahlung => zahlung.EingangsrechnungId == id)
            .FindAll();
    }

    public ZahlungEntity GetPayment(ZahlungKey paymentId)
    {
        // Returns the first payment with this id, or the default when none matches.
        int id = paymentId.kZahlung;

        return _connection.Select<ZahlungEntity>()
            .Where(zahlung => zahlung.Id == id)
            .FindFirstOrDefault();   
    }

    public IList<RefundBookingEntity> GetBookings(IEnumerable<ZahlungEntity> payments)
    {
        // Ignores payments without a booking id (null or 0) and removes duplicates, so each
        // booking is loaded once.
        return GetBookings(payments.Where(payment => payment.ZahlungsabgleichUmsatzId is not null and not 0).Select(payment => payment.ZahlungsabgleichUmsatzId.Value).Distinct().ToList());
    }

    public IList<RefundBookingEntity> GetBookings(ICollection<int> bookingIds)
    {
        // An empty id list returns an empty list without querying.
        if (!bookingIds.Any())
        {
            return [];
        }

        IList<RefundBookingEntity> bookings = _connection.Select<RefundBookingEntity>()
            .Where(booking => bookingIds.Contains(booking.Id))
            .FindAll();
        // Groups outgoing matches by incoming booking id. The lookup yields an empty sequence for
        // a missing key, so a booking with no refunds sums to 0.
        var refundedPayments = _connection.Select<ZahlungsabgleichAusgangEntity>()
            .Where(outgoing => bookingIds.Contains(outgoing.ZahlungsabgleichUmsatzEingangId))
            .FindAll()
            .ToLookup(outgoing => outgoing.ZahlungsabgleichUmsatzEingangId);
        foreach (RefundBookingEntity booking in bookings)
        {
            booking.BetragErstattet = refundedPayments[booking.Id].Sum(outgoing => outgoing.Betrag);
            int bookingId = booking.Id;
            // Runs one query per booking to total the payments assigned to it.
            IList<ZahlungEntity> zahlungen = _connection.Select<ZahlungEntity>()
                .Where(payment => payment.ZahlungsabgleichUmsatzId == bookingId)
                .FindAll();
            booking.BetragZugewiesen = zahlungen.Sum(payment => payment.Betrag);
        }

        return bookings;
    }
}
