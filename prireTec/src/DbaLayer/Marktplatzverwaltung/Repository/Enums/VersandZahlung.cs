namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums
{
    /// <summary>
    /// Whether the shipping and the payment of an eBay order were confirmed to eBay, and with which result; Default where
    /// nothing was confirmed.
    /// </summary>
    public enum VersandZahlung
    {
        Default = 0,
        Versandbesttigung_erfolgreich = 1,
        Versandbesttigung_Fehler = 2,
        Zahlung_erfolgreich = 3,
        Zahlung_Fehler = 4,
        Zahlung_und_Versandbesttigung_erfolgreich = 5,
        Zahlung_und_Versandbesttigung_Fehler = 6
    }
}
