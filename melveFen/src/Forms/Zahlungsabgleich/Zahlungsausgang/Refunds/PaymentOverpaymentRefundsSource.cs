/*
 * Proposes one refund for the unassigned part of a single payment booking. The booking is loaded
 * by its key, and the refundable amount is BetragErstattbar minus BetragZugewiesen, floored at
 * zero. A missing booking, or an amount below half a cent, yields an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Identity.Abstractions;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;

internal sealed class PaymentOverpaymentRefundsSource : IRefundsSource
{
    private readonly ZahlungsabgleichUmsatzKey _payment;
    private readonly BenutzerKey _currentUser;

    public PaymentOverpaymentRefundsSource(ZahlungsabgleichUmsatzKey payment, BenutzerKey currentUser)
    {
        _payment        = payment;
        _currentUser    = currentUser;
    }

    public IList<IZahlungsabgleichZahlungsausgang> GetRefunds(IDatabaseConnection connection)
    {
        var repository = new RefundSourceGateway(connection);
        var booking = repository.GetBookings(new [] { _payment.kZahlungsabgleichUmsatz }).FirstOrDefault();
        if (booking == null)
        {
            return Array.Empty<IZahlungsabgleichZahlungsausgang>();
        }

        // Example: Betrag 200, BetragErstattet 50 and BetragZugewiesen 120 give 150 - 120 = 30.
        var amount = Math.Max(0.0m,
                              booking.BetragErstattbar - booking.BetragZugewiesen);

        if (amount < 0.005m)
        {
            return Array.Empty<IZahlungsabgleichZahlungsausgang>();
        }

        // The purpose here is a fixed text, with no receipt number or date.
        var  refunds       = new IZahlungsabgleichZahlungsausgang[]
        {
            ZahlungsabgleichZahlungsausgang.CreateForOverpayment(_currentUser, booking, amount, "Rückzahlung wegen Überzahlung")
        };
        return refunds;
    }
}
