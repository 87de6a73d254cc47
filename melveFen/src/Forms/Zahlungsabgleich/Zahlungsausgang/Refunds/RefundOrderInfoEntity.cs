/*
 * A column-mapped read model of a sales order's header for the order refund sources:
 * OverpaidAmount drives overpayment refunds, PaidAmount drives cancellation refunds, and the other
 * fields fill the proposals.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;

internal sealed class RefundOrderInfoEntity
{
    [Column("fUeberzahlterWert")]
    public decimal OverpaidAmount { get; set; }

    [Column("fZahlung")]
    public decimal PaidAmount { get; set; }

    [Column("cAuftragsNr")]
    public string ReceiptNo { get; set; }

    [Column("kKunde")]
    public int? CustomerId { get; set; }

    [Column("cWaehrung")]
    public string CurrencyIso { get; set; }

    [Column("cName")]
    public string CustomerInfo { get; set; }

    [Column("dErstellt")]
    public DateTime CreatedAt { get; set; }
}
