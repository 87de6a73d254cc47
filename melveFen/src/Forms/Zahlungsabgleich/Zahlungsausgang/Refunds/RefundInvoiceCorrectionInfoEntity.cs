/*
 * A column-mapped read model of an invoice correction's header, holding the amounts, receipt
 * number, customer, linked invoice, currency and creation date that the refund sources use.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;

using System;
using System.ComponentModel.DataAnnotations.Schema;

internal sealed class RefundInvoiceCorrectionInfoEntity
{
    [Column("fPreis")]
    public decimal Amount { get; set; }

    [Column("fZahlungen")]
    public decimal RefundedAmount { get; set; }

    [Column("cGutschriftNr")]
    public string ReceiptNo { get; set; }

    [Column("kKunde")]
    public int? CustomerId { get; set; }

    /// <summary>
    /// A value of 0 here selects the Gutschrift wording in InvoiceCorrectionRefundsSource.
    /// </summary>
    [Column("kRechnung")]
    public int InvoiceId { get; set; }

    [Column("cWaehrung")]
    public string CurrencyIso { get; set; }

    [Column("cName")]
    public string CustomerInfo { get; set; }

    [Column("dErstellt")]
    public DateTime CreatedAt { get; set; }
}
