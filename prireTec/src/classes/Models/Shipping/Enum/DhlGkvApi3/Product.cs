namespace prireTec.classes.Models.Shipping.Enum.DhlGkvApi3
{
    /// <summary>
    /// Das Produkt, wie bei der Versandart gespeichert (DHL Geschäftskunden-API 3). Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum Product
    {
        Paket = 0,
        PaketInternational = 1,
        Europaket = 2,
        PaketConnect = 3,
        PaketAustria = 4,
        PaketAustriaInternational = 5,
        PaketAustriaConnect = 6,
        WarenpostNational = 7,
        WarenpostInternational = 8,
    }
}
