/*
 * One payment or deposit recorded for an order, with amount, method, payment type, date, user and
 * an optional voucher redemption.
 */
using CYLATRO.Database.Entities.Dbo;
using Zahlungstyp = prireTec.classes.solsaTec.cylatroZahlungBase.Zahlungstyp;

namespace melveFen.Classes.Auftragsimport.Models;

public class CustomerOrderPayment
{
    public decimal Amount { get; set; }

    public bool IsDeposit { get; set; }

    public int PaymentMethodId { get; set; }

    public string? PaymentName { get; set; }

    public string? Note { get; set; }

    public string? ExternalTransactionId { get; set; }

    public Zahlungstyp PaymentType { get; set; }

    /// <summary>
    /// Not nullable, so an unset date is DateTime.MinValue.
    /// </summary>
    public DateTime Date { get; set; }

    public int UserId { get; set; }

    public VoucherEinloesungenEntity? VoucherEinloesungen { get; set; }
}
