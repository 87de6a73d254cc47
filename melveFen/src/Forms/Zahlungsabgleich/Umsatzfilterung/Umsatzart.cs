/*
 * Decides by the sign of the amount whether a transaction is of the kind a filter applies to.
 */
using System;
using System.Globalization;
using melveFen.Forms.Zahlungsabgleich.Blacklists;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Umsatzfilterung.Interface;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzfilterung
{
    /// <summary>Incoming transactions have an amount over 0, outgoing ones under 0.</summary>
    internal sealed class Umsatzart(cylatroZahlungsabgleichfilter.Umsatzart art) : IUmsatzart
    {
        /// <summary>
        /// An amount of exactly 0 matches neither kind, and any other kind setting accepts every
        /// transaction.
        /// </summary>
        public bool Matches(IZahlungsabgleichFilterItem umsatz) => art switch
        {
            cylatroZahlungsabgleichfilter.Umsatzart.zahlungseingang => umsatz.Betrag > 0,
            cylatroZahlungsabgleichfilter.Umsatzart.zahlungsausgang => umsatz.Betrag < 0,
            _ => true
        };
    }
}
