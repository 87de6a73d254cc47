namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// Bearbeitungsstand eines Umsatzes oder einer Zahlung im Zahlungsabgleich (die Namen, unter denen die Module und der
    /// Abgleich ihn lesen).
    /// </summary>
    public enum ZahlungsabgleichUmsatzstatus
    {
        NichtDefiniert,
        Neu,
        New,
        Unbearbeitet,
        Erzeugt,
        Open,
        Ausstehend,
        Aktiv,
        InBearbeitung,
        Abgeschlossen,
        Abgebrochen,
        Abgelaufen,
        Storniert,
        Reediert,
        Fehler,
        Fehlerhaft,
    }
}
