namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// The kind of booking of a transaction (tZahlungsabgleichUmsatz.nBuchungstyp); an incoming or outgoing amount is
    /// told by its sign.
    /// </summary>
    public enum ZahlungsabgleichUmsatzBuchungstyp
    {
        Ausgehend = 0,
        AusgehendVormerkung = 1,
        Lastschrift = 2,
        AusgehendNachname = 3,
        Erstattung = 4,
        RueckbuchungAusgehend = 5,
        Transaktionsgebuehr = 6,
        Einzug = 7,
        RefundOfRemainder = 8,
        // The kinds the bank and file modules give their imported transactions:
        Eingang = 9,
        Ausgang = 10,
        Zahlungseingang = 11,
        Scheckbuchung = 12,
        Vorgemerkt = 13,
        Vorgemerkter_Umsatz = 14,
        Fee = 15,
        // The kinds the PayPal module gives the payments, refunds and fees it imports:
        Zahlung = 16,
        Rückzahlung = 17,
        Gebühr = 18
    }
}
