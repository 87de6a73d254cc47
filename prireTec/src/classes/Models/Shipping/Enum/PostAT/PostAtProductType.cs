namespace prireTec.classes.Models.Shipping.Enum.PostAT
{
    /// <summary>
    /// Die Produkte der Post AT, wie bei der Versandart gespeichert; jedes hat die Nummer des Produkts der Auswahl, mit dem
    /// sein Mapper es paart. Paket2, das der Mapper wie Paket als Paket Österreich liest, hat 11, eine Nummer, die kein
    /// Produkt der Auswahl hat.
    /// </summary>
    public enum PostAtProductType
    {
        Paket = 1 << 3 | 1 << 1,
        Retourpaket = 1 << 4 | 1 << 3 | 1 << 2,
        Premiumlight = 1 << 3 | 1 << 2 | 1 << 1,
        PremiumSelect = 1 << 4 | 1 << 3 | 1 << 2 | 1 << 1,
        Kleinpaket = 1 << 3 | 1 << 2,
        SameDay = 1 << 6,
        NextDay = 1 << 6 | 1 << 0,
        Paket2 = 1 << 3 | 1 << 1 | 1 << 0,
        PaketInternational = 1 << 5 | 1 << 3 | 1 << 0,
        PaketPremiumInternational = 1 << 5 | 1 << 3 | 1 << 2 | 1 << 0,
        CombiFreightOesterreich = 1 << 5 | 1 << 3 | 1 << 2 | 1 << 1 | 1 << 0,
        CombiFreightInternational = 1 << 5 | 1 << 4 | 1 << 0,
        PaketPremiumOesterreichB2B = 1 << 4 | 1 << 3 | 1 << 2 | 1 << 1 | 1 << 0,
        PostExpressOesterreich = 1 << 0,
        PostExpressInternational = 1 << 5 | 1 << 3 | 1 << 2 | 1 << 1,
        PaeckchenMmitSendungsverfolgung = 1 << 6 | 1 << 3 | 1 << 2 | 1 << 1,
        PaketPlusInternationalOutbound = 1 << 6 | 1 << 2 | 1 << 1,
        PaketLightInternationalNonBoxableOutbound = 1 << 6 | 1 << 2 | 1 << 0,
    }
}
