/*
 * Proposes refunds of what was paid on a cancelled sales order. The paid amount from the order
 * header is spread over the order's payments that carry a booking id, in the order the gateway
 * returns them. Each share is capped by the payment amount and by its booking's free amount. The
 * booking's BetragErstattet is raised in place, so later payments on the same booking see less
 * room. Any remainder becomes a single refund not tied to a booking.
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

internal sealed class OrderCancellationRefundsSource : IRefundsSource
{
    private readonly VerkaufAuftragKey _order;
    private readonly BenutzerKey _currentUser;

    public OrderCancellationRefundsSource(VerkaufAuftragKey order, BenutzerKey currentUser)
    {
        _order = order;
        _currentUser = currentUser;
    }

    public IList<IZahlungsabgleichZahlungsausgang> GetRefunds(IDatabaseConnection connection)
    {
        var repository = new RefundSourceGateway(connection);
        var orderInfo = repository.GetOrderInfo(_order);
        // A missing order, or a paid amount of zero or less, returns an empty array before any
        // payments are read.
        if (orderInfo == null || orderInfo.PaidAmount <= 0.0m)
        {
            return Array.Empty<IZahlungsabgleichZahlungsausgang>();
        }

        var payments = repository.GetOrderPayments(_order);
        var bookings = repository
            .GetBookings(payments)
            .ToDictionary(booking => booking.Id);

        var purpose  = $"Rückzahlung wegen storniertem Auftrag {orderInfo.ReceiptNo} vom {orderInfo.CreatedAt:d}";
        // restOverpaidAmount starts at PaidAmount and is the running remainder that each refund
        // reduces.
        var restOverpaidAmount = orderInfo.PaidAmount;
        var refunds = new List<IZahlungsabgleichZahlungsausgang>();
        // Unlike the invoice correction source, payments are not sorted here, and the thresholds
        // are zero rather than half a cent.
        foreach (var payment in payments.Where(pmnt => pmnt.ZahlungsabgleichUmsatzId.GetValueOrDefault() != 0))
        {
            if (restOverpaidAmount <= 0.0m)
            {
                break;
            }

            // A payment whose booking id was not returned by GetBookings is left to the standalone refund.
            if (!bookings.TryGetValue(payment.ZahlungsabgleichUmsatzId.GetValueOrDefault(), out var booking))
            {
                continue;
            }

            // if the current associated booking belongs to the payment, add its amount for refund-calculation
            var refundWithBooking = booking.BetragErstattbar - booking.BetragZugewiesen;
            // Every payment reaching this point has a non-zero booking id, so its amount is added
            // to the booking's free amount each time.
            if (payment.ZahlungsabgleichUmsatzId.GetValueOrDefault() != 0)
            {
                refundWithBooking += payment.Betrag;
            }

            // Example: a booking with Betrag 50, BetragErstattet 0 and BetragZugewiesen 50, plus a
            // payment of 50, gives 0 + 50 = 50, capped to 50 by the payment. With
            // restOverpaidAmount at 80 the refund is 50, leaving 30.
            refundWithBooking = Math.Min(payment.Betrag, refundWithBooking);

            // calculate refund amount of the booking
            var refundAmount = Math.Min(refundWithBooking, restOverpaidAmount);

            // A refund with zero or negative amount is skipped, as in the other sources.
            if (refundAmount <= 0.0m)
            {
                continue;
            }

            var refund = ZahlungsabgleichZahlungsausgang.CreateForOverpayment(_currentUser,
                                                                            booking,
                                                                            orderInfo.ReceiptNo,
                                                                            refundAmount,
                                                                            orderInfo.CustomerId,
                                                                            booking.BetragErstattbar,
                                                                            purpose,
                                                                            _order.kAuftrag,
                                                                            payment.Id);

            refunds.Add(refund);
            // Updating the shared booking object lowers its BetragErstattbar for any later payment
            // that points to the same booking.
            booking.BetragErstattet += refundAmount;
            restOverpaidAmount      -= refundAmount;
        }

        // In the example, the 30 left over becomes one refund built from the order's currency,
        // customer and receipt data, without a booking.
        if (restOverpaidAmount > 0.0m)
        {
            var overpayment = ZahlungsabgleichZahlungsausgang.CreateForOverpayment(_currentUser,
                                                                                    restOverpaidAmount,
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
