namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// The state of a transaction at its payment provider (tZahlungsabgleichUmsatz.nStatus).
    /// </summary>
    public enum ZahlungsabgleichUmsatzstatus : byte
    {
        NichtDefiniert = 0,
        Abgeschlossen = 1,
        InBearbeitung = 2,
        Abgebrochen = 3,
        Fehlerhaft = 4,
        Abgelaufen = 5,
        // The state the bank and file modules give a transaction they import:
        Neu = 6,
        Unbearbeitet = 7,
        // The state the PayPal module gives a transaction it imports:
        New = 8
    }
}
