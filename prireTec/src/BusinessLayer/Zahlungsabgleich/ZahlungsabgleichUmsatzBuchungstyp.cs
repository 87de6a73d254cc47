namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// The kind of booking of a transaction (tZahlungsabgleichUmsatz.nBuchungstyp); an incoming or outgoing amount is
    /// told by its sign. A pending transaction is 1 and a fee 50, as the first commit's queries read them.
    /// </summary>
    public enum ZahlungsabgleichUmsatzBuchungstyp
    {
        Ausgehend = 0,
        Vorgemerkter_Umsatz = 1,
        Lastschrift = 2,
        AusgehendNachname = 3,
        Erstattung = 4,
        RueckbuchungAusgehend = 5,
        Einzug = 7,
        RefundOfRemainder = 8,
        // The kinds the bank and file modules give their imported transactions:
        Eingang = 9,
        Ausgang = 10,
        Zahlungseingang = 11,
        Scheckbuchung = 12,
        // The kinds the PayPal module gives the payments and refunds it imports:
        Zahlung = 16,
        Rückzahlung = 17,
        // A payment that the payer's bank or card issuer took back (the Mollie module's chargebacks):
        Ruecklastschrift = 18,
        // A fee, of any module (the list shows "Gebühr", or "Gebührenerstattung" for a positive amount):
        Gebuehr = 50
    }
}
