/*
 * Turns the invoice correction identified by _invoiceCorrection into refund proposals. GetRefunds
 * computes the still-open amount from the correction header. It then walks the linked invoice's
 * payments that carry a booking id, largest refundable booking first, and carves the open amount
 * out of them. GetRefundWithBooking caps each share by the booking's free amount, while
 * GetRefundWithoutBooking caps it only by the payment amount. The booking objects in the
 * dictionary are updated as refunds are made, so later payments that share a booking see less
 * room. Whatever remains above half a cent becomes one standalone refund.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Identity.Abstractions;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;

internal sealed class InvoiceCorrectionRefundsSource : IRefundsSource
{
    private readonly GutschriftKey _invoiceCorrection;
    private readonly BenutzerKey _currentUser;

    public InvoiceCorrectionRefundsSource(GutschriftKey invoiceCorrection, BenutzerKey currentUser)
    {
        _invoiceCorrection = invoiceCorrection;
        _currentUser = currentUser;
    }

    public IList<IZahlungsabgleichZahlungsausgang> GetRefunds(IDatabaseConnection connection)
    {
        var repository   = new RefundSourceGateway(connection);
        var invoiceInfo  = repository.GetInvoiceCorrectionInfo(_invoiceCorrection);
        if (invoiceInfo == null)
        {
            return Array.Empty<IZahlungsabgleichZahlungsausgang>();
        }

        // Amount minus RefundedAmount, floored at zero; for example 100.00 and 40.00 give 60.00,
        // while an over-refunded 100.00 and 110.00 give 0.
        var amount = Math.Max(0.0m,
                              invoiceInfo.Amount - invoiceInfo.RefundedAmount);

        // Anything under half a cent counts as nothing to refund: 100.00 against 99.996 leaves
        // 0.004, and an empty array is returned.
        if (amount < 0.005m)
        {
            return Array.Empty<IZahlungsabgleichZahlungsausgang>();
        }

        // Payments are read for the invoice named by InvoiceId, the same id that decides the
        // purpose wording below.
        var payments = repository.GetInvoicePayments(new RechnungKey(invoiceInfo.InvoiceId));
        // The Gutschrift wording is used when InvoiceId is 0, and the Rechnungskorrektur wording
        // otherwise.
        var purpose  = invoiceInfo.InvoiceId == 0
                           ? $"Rückzahlung wegen Gutschrift {invoiceInfo.ReceiptNo} vom {invoiceInfo.CreatedAt:d}"
                           : $"Rückzahlung wegen Rechnungskorrektur {invoiceInfo.ReceiptNo} vom {invoiceInfo.CreatedAt:d}";
        var refunds = new List<IZahlungsabgleichZahlungsausgang>();
        // Without payments the loop is skipped, and the whole open amount falls through to the
        // standalone refund below.
        if (payments is not null && payments.Any())
        {
            // Keyed by booking Id so each payment can find its booking; duplicate ids from
            // GetBookings would make ToDictionary throw.
            var bookings = repository
                .GetBookings(payments)
                .ToDictionary(booking => booking.Id);

            // Payments without a booking id are left out, and the rest are sorted by their
            // booking's BetragErstattbar, highest first, with unknown bookings sorting as 0.
            // ToList fixes this order before the loop changes any BetragErstattet.
            foreach (var payment in payments.Where(pmnt => pmnt.ZahlungsabgleichUmsatzId.GetValueOrDefault() != 0)
                                            .OrderByDescending(pmnt => bookings.TryGetValue(pmnt.ZahlungsabgleichUmsatzId.GetValueOrDefault(),
                                                                                            out var booking)
                                                                           ? booking.BetragErstattbar
                                                                           : 0.0m)
                                            .ToList())
            {
                // The loop stops once the open amount is at most half a cent. The final check uses
                // > 0.005, so a remainder of exactly 0.005 yields neither another payment refund
                // nor a standalone one.
                if (amount <= 0.005m)
                {
                    break;
                }

                IZahlungsabgleichZahlungsausgang refund;
                if (bookings.TryGetValue(payment.ZahlungsabgleichUmsatzId.GetValueOrDefault(0), out var booking))
                {
                    refund = GetRefundWithBooking(amount,
                                                  payment,
                                                  booking,
                                                  invoiceInfo,
                                                  purpose);
                    // A null refund means this payment has no room; the open amount stays
                    // unchanged for the next payment.
                    if (refund == null)
                    {
                        continue;
                    }

                    // Raising BetragErstattet lowers BetragErstattbar on the shared dictionary
                    // entry, so a later payment pointing to the same booking only gets what is
                    // left.
                    booking.BetragErstattet += refund.Betrag;
                }
                else
                {
                    // A payment whose booking id is not among the loaded bookings is refunded up
                    // to its own amount, with no booking cap.
                    refund = GetRefundWithoutBooking(amount,
                                                     payment,
                                                     invoiceInfo,
                                                     purpose);
                    if (refund == null)
                    {
                        continue;
                    }
                }

                refunds.Add(refund);
                // Example: with 50.00 open, a first refund of 30.00 leaves 20.00 for the next
                // payment.
                amount -= refund.Betrag;
            }
        }

        // The part not covered by payments becomes one refund built from the customer and invoice
        // data, without a booking or a payment.
        if (amount > 0.005m)
        {
            var overpayment = ZahlungsabgleichZahlungsausgang.CreateForInvoiceCorrection(_currentUser,
                                                                                          amount,
                                                                                          invoiceInfo.CurrencyIso,
                                                                                          invoiceInfo.CustomerInfo,
                                                                                          purpose,
                                                                                          invoiceInfo.ReceiptNo,
                                                                                          invoiceInfo.CustomerId,
                                                                                          0,
                                                                                          invoiceInfo.InvoiceId,
                                                                                          _invoiceCorrection.kGutschrift);
            refunds.Add(overpayment);
        }

        return refunds;
    }

    /// <summary>
    /// Returns null when the capped amount is zero or less, which GetRefunds treats as a skip.
    /// </summary>
    internal IZahlungsabgleichZahlungsausgang GetRefundWithBooking(decimal                        openAmount,
                                                                   ZahlungEntity                  payment,
                                                                   RefundBookingEntity            booking,
                                                                   RefundInvoiceCorrectionInfoEntity invoiceCorrectionInfo,
                                                                   string                                  verwendungszweck)
    {
        // if the current associated booking belongs to the payment, add its amount for refund-calculation
        var refundWithBooking = booking.BetragErstattbar - booking.BetragZugewiesen;
        if (payment.ZahlungsabgleichUmsatzId.GetValueOrDefault(0) == booking.Id)
        {
            refundWithBooking += payment.Betrag;
        }

        // Flooring at zero keeps an over-assigned booking from producing a negative cap. The
        // refund is then min(open, payment, this cap): with 50 open, a payment of 30 and a free
        // amount of 100 - 80 = 20 plus 30 = 50, the result is 30.
        refundWithBooking = Math.Max(refundWithBooking, 0.0m);

        // calculate refund amount of the booking
        var refundAmount = Math.Min(Math.Min(openAmount, payment.Betrag), refundWithBooking);

        // skip if refund amount is nothing
        if (refundAmount <= 0.0m)
        {
            return null;
        }

        // The booking and its BetragErstattbar before this refund are passed along with the capped
        // amount, the payment's order id and the payment id.
        return ZahlungsabgleichZahlungsausgang.CreateForInvoiceCorrection(_currentUser,
                                                                          booking,
                                                                          invoiceCorrectionInfo.ReceiptNo,
                                                                          refundAmount,
                                                                          invoiceCorrectionInfo.CustomerId,
                                                                          booking.BetragErstattbar,
                                                                          verwendungszweck,
                                                                          payment.BestellungId,
                                                                          payment.Id,
                                                                          invoiceCorrectionInfo.InvoiceId,
                                                                          _invoiceCorrection.kGutschrift);
    }

    /// <summary>
    /// Applies the same limits as GetRefundWithBooking except the booking cap: 50 open and a
    /// payment of 70 give 50, while a payment of 0 or less gives null.
    /// </summary>
    private IZahlungsabgleichZahlungsausgang GetRefundWithoutBooking(decimal                           openAmount,
                                                                    ZahlungEntity                     payment,
                                                                    RefundInvoiceCorrectionInfoEntity invoiceCorrectionInfo,
                                                                    string                            verwendungszweck)
    {
        var refundAmount = Math.Min(openAmount, payment.Betrag);
        if (refundAmount <= 0.0m)
        {
            return null;
        }

        return ZahlungsabgleichZahlungsausgang.CreateForInvoiceCorrection(_currentUser,
                                                                          refundAmount,
                                                                          invoiceCorrectionInfo.CurrencyIso,
                                                                          invoiceCorrectionInfo.CustomerInfo,
                                                                          verwendungszweck,
                                                                          invoiceCorrectionInfo.ReceiptNo,
                                                                          invoiceCorrectionInfo.CustomerId,
                                                                          0,
                                                                          invoiceCorrectionInfo.InvoiceId,
                                                                          _invoiceCorrection.kGutschrift
                                                                         );
    }
}
