/*
 * Proposes refunds for the overpaid part of a sales order. It follows the cancellation source, but
 * starts from OverpaidAmount. It also sorts the payments that carry a booking id by their
 * booking's BetragErstattbar, highest first, so the largest refundable bookings are drawn on
 * first. The loaded RefundOrderInfoEntity itself serves as the running remainder: its
 * OverpaidAmount is decreased after each refund. Whatever stays above zero becomes one refund
 * without a booking.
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

internal sealed class OrderOverpaymentRefundsSource : IRefundsSource
{
    private readonly VerkaufAuftragKey _order;
    private readonly BenutzerKey       _currentUser;

    public OrderOverpaymentRefundsSource(VerkaufAuftragKey order, BenutzerKey currentUser)
    {
        _order       = order;
        _currentUser = currentUser;
    }

    public IList<IZahlungsabgleichZahlungsausgang> GetRefunds(IDatabaseConnection connection)
    {
        var repository = new RefundSourceGateway(connection);
        var orderInfo  = repository.GetOrderInfo(_order);

        // Nothing is proposed for a missing order or for an overpaid amount of zero or less.
        if (orderInfo == null || orderInfo.OverpaidAmount <= 0.0m)
        {
            return Array.Empty<IZahlungsabgleichZahlungsausgang>();
        }

        var     purpose       = $"Rückzahlung wegen Überzahlung zu Auftrag {orderInfo.ReceiptNo} vom {orderInfo.CreatedAt:d}";

        var payments = repository.GetOrderPayments(_order);
        var bookings = repository
            .GetBookings(payments)
            .ToDictionary(booking => booking.Id);

        var refunds = new List<IZahlungsabgleichZahlungsausgang>();
        // Checking HasValue in the filter is what lets the later .Value reads on
        // ZahlungsabgleichUmsatzId run without throwing. ToList fixes the sort before
        // BetragErstattet changes in the loop.
        foreach (var payment in payments.Where(pmnt => pmnt.ZahlungsabgleichUmsatzId.HasValue &&
                                                       pmnt.ZahlungsabgleichUmsatzId.Value != 0)
                                        .OrderByDescending(payment => bookings.TryGetValue(payment.ZahlungsabgleichUmsatzId.Value, out var booking)
                                                               ? booking.BetragErstattbar
                                                               : 0.0m)
                                        .ToList())
        {
            if (orderInfo.OverpaidAmount <= 0.0m)
            {
                break;
            }

            // A payment whose booking id was not returned by GetBookings is left to the standalone refund.
            if (!bookings.TryGetValue(payment.ZahlungsabgleichUmsatzId.Value, out var booking))
            {
                continue;
            }

            // if the current associated booking belongs to the payment, add its amount for refund-calculation
            var refundWithBooking = booking.BetragErstattbar - booking.BetragZugewiesen;
            // The filter already excluded id 0, so this addition applies to every payment that
            // gets here.
            if (payment.ZahlungsabgleichUmsatzId.GetValueOrDefault() != 0)
            {
                refundWithBooking += payment.Betrag;
            }

            // Example: a booking with Betrag 100, BetragErstattet 20 and BetragZugewiesen 60, plus
            // a payment of 40, gives 80 - 60 + 40 = 60, then min(40, 60) = 40. With OverpaidAmount
            // at 25 the refund is 25.
            refundWithBooking = Math.Min(payment.Betrag, refundWithBooking);

            // calculate refund amount of the booking
            var refundAmount = Math.Min(orderInfo.OverpaidAmount, refundWithBooking);
            if (refundAmount <= 0.0m)
            {
                continue;
            }

            refunds.Add(ZahlungsabgleichZahlungsausgang.CreateForOverpayment(_currentUser,
                                                                              booking,
                                                                              orderInfo.ReceiptNo,
                                                                              refundAmount,
                                                                              orderInfo.CustomerId,
                                                                              booking.BetragErstattbar,
                                                                              purpose,
                                                                              _order.kAuftrag,
                                                                              payment.Id));
            // Decreasing the entity's OverpaidAmount feeds both the loop's break check and the
            // final remainder; in the example it drops from 25 to 0 and the loop stops.
            orderInfo.OverpaidAmount -= refundAmount;
            // The shared booking object's BetragErstattbar shrinks, which limits later payments on
            // the same booking.
            booking.BetragErstattet  += refundAmount;
        }

        // A remainder such as 10 left after all payments becomes one refund without a booking or a
        // payment.
        if (orderInfo.OverpaidAmount > 0.0m)
        {
            var overpayment = ZahlungsabgleichZahlungsausgang.CreateForOverpayment(_currentUser,
                                                                                   orderInfo.OverpaidAmount,
                                                                                   orderInfo.CurrencyIso,
                                                                                   orderInfo.CustomerInfo,
                                                                                   purpose,
                                                                                   orderInfo.ReceiptNo,
                                                                                   orderInfo.CustomerId,
                                                                                   _order.kAuftrag);
            refunds.Add(overpayment);
        }

        return refunds;
    }
}
