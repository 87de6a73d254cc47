namespace prireTec.classes.solsaTec.utils
{
    /// <summary>
    /// Der Stand einer Amazon-Bestellung (pf_amazon_bestellung.nStatus), den der Versandinfo-Sender setzt. Keine Datei nennt die
    /// Nummer: 20 gewählt (0, 30 und 40 nutzen andere Dateien).
    /// </summary>
    public enum AmazonOrderStatus
    {
        /// <summary>Versandt gemeldet, die Zahlung steht aus.</summary>
        WaitingForPayment = 20
    }
}
