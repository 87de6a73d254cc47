namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// The state of a transaction at its payment provider (tZahlungsabgleichUmsatz.nStatus). A pending transaction is 5,
    /// as the first commit's pending-transactions query reads it.
    /// </summary>
    public enum ZahlungsabgleichUmsatzstatus : byte
    {
        NichtDefiniert = 0,
        // A transaction that its provider has carried out (a paid payment, a refund made):
        Erzeugt = 1,
        InBearbeitung = 2,
        Abgebrochen = 3,
        Fehlerhaft = 4,
        Ausstehend = 5,
        // The state the modules give a transaction they import:
        New = 6,
        Unbearbeitet = 7,
        Abgelaufen = 8
    }
}
