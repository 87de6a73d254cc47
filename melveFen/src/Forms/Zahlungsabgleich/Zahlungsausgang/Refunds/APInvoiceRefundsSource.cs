/*
 * Builds at most one outgoing-payment proposal for a supplier invoice. RefundSourceGateway reads
 * the invoice and the given payment through the caller's connection. An empty array is returned
 * when the invoice is missing, when the payment is missing or tied to another invoice, or when an
 * outgoing payment already points at this payment. Otherwise a single entry settles the payment's
 * amount against the first account that supports both SEPA and unbounded transactions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Identity.Abstractions;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;

internal sealed class APInvoiceRefundsSource : IRefundsSource
{
    private readonly EingangsrechnungKey _apInvoice;

    private readonly BenutzerKey _currentUser;

    private readonly ZahlungKey _paymentId;

    /// <summary>
    /// The parameter named invoiceCorrection is stored as the supplier invoice key; all three keys
    /// are only held here and read in GetRefunds.
    /// </summary>
    public APInvoiceRefundsSource(EingangsrechnungKey invoiceCorrection, ZahlungKey payment, BenutzerKey currentUser)
    {
        _apInvoice   = invoiceCorrection;
        _currentUser = currentUser;
        _paymentId   = payment;
    }

    public IList<IZahlungsabgleichZahlungsausgang> GetRefunds(IDatabaseConnection connection)
    {
        var repository  = new RefundSourceGateway(connection);
        var invoiceInfo = repository.GetAPInvoiceInfo(_apInvoice);

        if (invoiceInfo == null)
        {
            return Array.Empty<IZahlungsabgleichZahlungsausgang>();
        }

        // verify if payment is associated with this ap invoice
        var payment = repository.GetPayment(_paymentId);
        if (payment == null || payment.EingangsrechnungId != _apInvoice.kEingangsrechnung)
        {
            return Array.Empty<IZahlungsabgleichZahlungsausgang>();
        }

        var outgoingPayments = repository.GetAPInvoiceOutgoingPayments(_apInvoice);
        // An existing outgoing payment whose ZahlungAusgangId equals this payment's Id means the
        // payment is already covered, so no second proposal is made.
        if (outgoingPayments.Any(op => op.ZahlungAusgangId == payment.Id))
        {
            return Array.Empty<IZahlungsabgleichZahlungsausgang>();
        }

        var purpose = $"Begleichung {invoiceInfo.ReceiptNo} vom {invoiceInfo.CreatedAt:d}";
        // FirstOrDefault yields null when no account meets both conditions, and that null is
        // handed to the factory unchanged.
        var zahlungsabgleich
            = KontoRepository.Instance
                             .GetKonten()
                             .OfType<IZahlungsabgleichZahlungsausgangKonto>()
                             .Where(k => k.CanHandleSepaTransactions && k.CanHandleUnboundedTransactions)
                             .FirstOrDefault();

        // The payment amount is negated, so a payment of 120.00 yields a proposal of -120.00.
        return new IZahlungsabgleichZahlungsausgang[]
        {
            ZahlungsabgleichZahlungsausgang.CreateForAPInvoice(_currentUser,
                                                               -payment.Betrag,
                                                               invoiceInfo.CurrencyIso,
                                                               invoiceInfo.CustomerInfo,
                                                               purpose,
                                                               invoiceInfo.ReceiptNo,
                                                               new LieferantKey(invoiceInfo.SupplierId),
                                                               _apInvoice,
                                                               _paymentId,
                                                               invoiceInfo.IBAN,
                                                               invoiceInfo.BIC,
                                                               zahlungsabgleich)
        };
    }
}
