/*
 * Converts imported payments into payment records for an order, saves them, then reads the order's
 * stored payments back so Rollback can delete them. Each payment is paired with its voucher
 * redemption, which is bound to the order when it has no order key yet. Rollback swallows any
 * error from the delete.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Keys;

namespace melveFen.Classes.Auftragsimport.Saver;

internal sealed class OrderPaymentsSaver : IOrderPaymentsSaver
{
    private readonly AuftragsimportRepository _repository;
    /// <summary>
    /// Null until Save runs; holds what the store returns for the order id rather than the
    /// converted objects.
    /// </summary>
    private List<cylatroZahlung>? _orderPayments;

    public OrderPaymentsSaver(AuftragsimportRepository repository)
    {
        _repository = repository;
    }

    public IReadOnlyList<cylatroZahlung>? Payments => _orderPayments;

    public void Save(IList<CustomerOrderPayment> inputPayments, int orderId)
    {
        _repository.SavePayments(ConvertToPayment(inputPayments, orderId));
        _orderPayments = _repository.FindPaymentsByOrderId(orderId).ToList();
    }

    public void Rollback()
    {
        try
        {
            _repository.DeletePayments(_orderPayments!);
            _orderPayments?.Clear();
        }
        catch (Exception)
        {}
    }

    /// <summary>
    /// The name falls back to the payment method's name, then to an empty string. UserId 0 means
    /// the logged-in user, and the assignment type is fixed to 0 with no info.
    /// </summary>
    internal List<(cylatroZahlung, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity)> ConvertToPayment(IList<CustomerOrderPayment> inputPayments, int orderId)
    {
        return inputPayments.Select(payment =>
        {
            var orderPayment = new cylatroZahlung
            {
                cName = !string.IsNullOrEmpty(payment.PaymentName) ?
                    payment.PaymentName
                    : _repository.FindPaymentMethodById(payment.PaymentMethodId)?.cName ?? string.Empty,
                dDatum = payment.Date,
                fBetrag = payment.Amount,
                kBenutzer = payment.UserId == 0 ? BenutzerManager.Current.kAngemeldeterBenutzer : payment.UserId,
                IstAnzahlung = payment.IsDeposit,
                cHinweis = payment.Note,
                cExternalTransactionId = payment.ExternalTransactionId,
                kZahlungsart = payment.PaymentMethodId,
                nZahlungstyp = payment.PaymentType,
                kBestellung = orderId,
                nZuweisungstyp = 0,
                cZuweisungsinfo = null,
            };

            // Changes the caller's voucher object: an existing order key is kept, only a missing
            // or new one is replaced.
            if (payment.VoucherEinloesungen is not null && payment.VoucherEinloesungen.AuftragKey.IsNullOrNew())
            {
                payment.VoucherEinloesungen.AuftragKey = new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(orderId);
            }

            return (orderPayment, payment.VoucherEinloesungen);

        }).ToList();
    }
}
