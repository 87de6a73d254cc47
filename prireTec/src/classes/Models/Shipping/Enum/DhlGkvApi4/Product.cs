namespace prireTec.classes.Models.Shipping.Enum.DhlGkvApi4
{
    /// <summary>
    /// Das Produkt, wie bei der Versandart gespeichert (DHL Geschäftskunden-API 4). Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum Product
    {
        Paket = 0,
        PaketInternational = 1,
        Europaket = 2,
        Kleinpaket = 3,
        WarenpostInternational = 4,
    }
}
