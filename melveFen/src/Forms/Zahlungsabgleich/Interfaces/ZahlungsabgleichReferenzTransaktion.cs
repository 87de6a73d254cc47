/*
 * Immutable carrier for one referenced bank transaction in payment matching, exposed through
 * IZahlungsabgleichReferenzTransaktion. The constructor copies each of its seventeen arguments
 * into the get-only property of the same name, without checks or conversions, so whatever the
 * caller passes, null included, is what readers see.
 */
using System;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// Referenzierter Zahlungsumsatz im Zahlungsabgleich.
    /// </summary>
    internal sealed class ZahlungsabgleichReferenzTransaktion : IZahlungsabgleichReferenzTransaktion
    {
        /// <summary>
        /// Several string parameters sit next to each other (konto, kontozusatz, verwendungszweck,
        /// statusText, referenz), so two of them swapped at a call site still compile; named
        /// arguments make such a mix-up visible.
        /// </summary>
        public ZahlungsabgleichReferenzTransaktion(
            string transaktionId,
            DateTime buchungsdatum,
            decimal betrag,
            string waehrung,
            string? name,
            string konto,
            string? kontozusatz,
            string verwendungszweck,
            string statusText,
            string referenz,
            string? zusatzinformationen,
            bool sichtbar,
            ZahlungsabgleichUmsatzBuchungstyp buchungstyp,
            string? referenzTransaktionId,
            ZahlungsabgleichUmsatzstatus status,
            string? details,
            string? internerKommentar)
        {
            TransaktionId = transaktionId;
            Buchungsdatum = buchungsdatum;
            Betrag = betrag;
            Waehrung = waehrung;
            Name = name;
            Konto = konto;
            Kontozusatz = kontozusatz;
            Verwendungszweck = verwendungszweck;
            StatusText = statusText;
            Referenz = referenz;
            Zusatzinformationen = zusatzinformationen;
            Sichtbar = sichtbar;
            Buchungstyp = buchungstyp;
            ReferenzTransaktionId = referenzTransaktionId;
            Status = status;
            Details = details;
            InternerKommentar = internerKommentar;
        }

        public string TransaktionId { get; }
        public DateTime Buchungsdatum { get; }
        /// <summary>
        /// The amount is a bare decimal; its currency is held separately in Waehrung rather than
        /// bound to it as in Amount.
        /// </summary>
        public decimal Betrag { get; }
        public string Waehrung { get; }
        public string? Name { get; }
        public string Konto { get; }
        public string? Kontozusatz { get; }
        public string Verwendungszweck { get; }
        public string StatusText { get; }
        public string Referenz { get; }
        public string? Zusatzinformationen { get; }
        /// <summary>
        /// Stored exactly as given; nothing in this class filters or hides the transaction on this
        /// flag.
        /// </summary>
        public bool Sichtbar { get; }
        public ZahlungsabgleichUmsatzBuchungstyp Buchungstyp { get; }
        public string? ReferenzTransaktionId { get; }
        /// <summary>
        /// Status and StatusText are separate inputs, and neither is derived from the other here.
        /// </summary>
        public ZahlungsabgleichUmsatzstatus Status { get; }
        public string? Details { get; }
        public string? InternerKommentar { get; }
    }
}
