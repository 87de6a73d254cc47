namespace prireTec.classes.Models.Shipping.Enum.DPDMeta
{
    /// <summary>
    /// Das Produkt von DPD (Meta-API), wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart; Unknown steht für kein gewähltes Produkt.
    /// </summary>
    public enum DpdMetaProduct
    {
        Unknown = -1,
        Standard = 0,
        Kleinpaket = 1,
        Parcelletter = 2,
        Express0830 = 3,
        Express1000 = 4,
        Express1200 = 5,
        Express1800 = 6,
        PrivatKunden = 7,
        DTyre = 8,
        DB2CTyre = 9,
        InternatMailBag = 10,
    }
}
