/*
 * A booking row extended with refunded and assigned amounts. BetragErstattbar is Betrag minus
 * BetragErstattet, never below zero, so 100 and 120 give 0.
 */
using System;
using CYLATRO.Entities.dbo.Table;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;

internal sealed class RefundBookingEntity : ZahlungsabgleichUmsatzEntity
{
    public decimal BetragErstattet { get; set; }

    public decimal BetragZugewiesen { get; set; }

    public decimal BetragErstattbar
    {
        get
        {
            return Math.Max(0.0m, Betrag - BetragErstattet);
        }
    }
}
