using System;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// Ein Umsatz eines Zahlungsabgleichskontos, wie ein Modul ihn liefert und der Abgleich ihn speichert (tZahlungsabgleichUmsatz).
    /// </summary>
    public interface IZahlungsabgleichUmsatz
    {
        int Id { get; set; }

        DateTime Abgleichszeitpunkt { get; }

        DateTime Buchungsdatum { get; }

        string Name { get; }

        string Konto { get; }

        string Kontozusatz { get; }

        decimal Betrag { get; set; }

        string Waehrung { get; }

        /// <summary>Die Kennung des Umsatzes beim Anbieter oder der Hash seiner Daten.</summary>
        string TransaktionId { get; }

        string Verwendungszweck { get; set; }

        string InternerKommentar { get; set; }

        ZahlungsabgleichUmsatzBuchungstyp Buchungstyp { get; }

        bool Sichtbar { get; set; }

        /// <summary>Der Benutzer, der den Abgleich ausgeführt hat.</summary>
        int kBenutzer { get; }
    }
}
