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
        // The state the modules give a transaction they import:
        New = 6,
        Unbearbeitet = 7
    }
}
