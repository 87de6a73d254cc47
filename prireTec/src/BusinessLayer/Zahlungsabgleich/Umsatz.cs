using System;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// A bank or payment provider transaction (dbo.tZahlungsabgleichUmsatz) as the payment matching window lists it: with
    /// its account's name and the sum of the payments assigned to it.
    /// </summary>
    public class Umsatz : IZahlungsabgleichUmsatz
    {
        public int Id { get; set; }
        public DateTime Abgleichszeitpunkt { get; set; }
        public DateTime Buchungsdatum { get; set; }
        public string Name { get; set; }
        public string Konto { get; set; }
        public string Kontozusatz { get; set; }
        public decimal Betrag { get; set; }
        public string Waehrung { get; set; }
        public string TransaktionId { get; set; }
        public string Verwendungszweck { get; set; }
        public string InternerKommentar { get; set; }
        public ZahlungsabgleichUmsatzBuchungstyp Buchungstyp { get; set; }
        public string ReferenzTransaktionId { get; set; }
        public ZahlungsabgleichUmsatzstatus Status { get; set; }
        public string Zusatzinformationen { get; set; }
        public string Referenz { get; set; }
        public string StatusText { get; set; }
        public bool Sichtbar { get; set; }
        public int kBenutzer { get; set; }

        public int ZahlungsabgleichKontoId { get; set; }

        public int KontoId => ZahlungsabgleichKontoId;

        public string ZahlungsabgleichKontoName { get; set; }

        /// <summary>The sum of the payments (tZahlung) assigned to the transaction.</summary>
        public decimal SummeZahlungszuweisungen { get; set; }
    }
}
