namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// Art der Buchung eines Umsatzes im Zahlungsabgleich, wie die Zahlungsmodule sie beim Import setzen
    /// (die Namen, unter denen die Module und der Abgleich sie lesen).
    /// </summary>
    public enum ZahlungsabgleichUmsatzBuchungstyp
    {
        Unbekannt,
        Unbestimmt,
        Standard,
        Sonstiges,
        Eingang,
        Ausgang,
        Zahlungseingang,
        Zahlung,
        Gutschrift,
        Lastschrift,
        Einzug,
        Debiting,
        Scheckbuchung,
        Ausgehend,
        AusgehendNachname,
        AusgehendVormerkung,
        Vorgemerkt,
        Vorgemerkter_Umsatz,
        Gebucht,
        Nicht_verbucht,
        Ausgleich,
        Erstattung,
        Rueckzahlung,
        RefundOfRemainder,
        RueckbuchungAusgehend,
        Ruecklastschrift,
        RuecklastschriftChargeback,
        RuecklastschriftRefund,
        Chargeback,
        R,
        Fee,
        Geb,
        Gebuehr,
        Transaktionsgebuehr,
        Wartungsgebuehren,
        Zahlungsgebuehr,
    }
}
