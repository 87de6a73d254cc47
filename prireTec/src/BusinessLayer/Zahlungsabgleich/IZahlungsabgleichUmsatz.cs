/*
 * Declares the members shared by payment matching transactions; Umsatz implements every one of
 * them, all as auto-properties except KontoId.
 */
using System;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// A transaction of a payment matching account (a row of tZahlungsabgleichUmsatz).
    /// </summary>
    public interface IZahlungsabgleichUmsatz
    {
        int Id { get; set; }

        DateTime Abgleichszeitpunkt { get; set; }

        DateTime Buchungsdatum { get; set; }

        string Name { get; set; }

        string Konto { get; set; }

        string Kontozusatz { get; set; }

        decimal Betrag { get; set; }

        string Waehrung { get; set; }

        string TransaktionId { get; set; }

        string Verwendungszweck { get; set; }

        string InternerKommentar { get; set; }

        ZahlungsabgleichUmsatzBuchungstyp Buchungstyp { get; set; }

        string ReferenzTransaktionId { get; set; }

        ZahlungsabgleichUmsatzstatus Status { get; set; }

        string Zusatzinformationen { get; set; }

        string Referenz { get; set; }

        string StatusText { get; set; }

        bool Sichtbar { get; set; }

        /// <summary>
        /// This is the only get-only member, so each implementer decides where the account id comes
        /// from; Umsatz returns its ZahlungsabgleichKontoId.
        /// </summary>
        int KontoId { get; }

        int kBenutzer { get; set; }
    }
}
