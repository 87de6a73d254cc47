namespace prireTec.Ebay
{
    /// <summary>
    /// Die Produktkennzeichnungen, anhand derer ein eBay-Angebot einem Produkt zugeordnet wird (ebay_item.nProduktKennzeichnung),
    /// als Flags: die Kästchen EAN, ISBN, UPC und HAN / Hersteller des Angebotsformulars. Die Zahlen nennt keine Datei, sie sind gewählt.
    /// </summary>
    [System.Flags]
    public enum ProduktKennzeichnungsFelder
    {
        Keine = 0,
        EAN = 1,
        ISBN = 2,
        UPC = 4,
        HanHersteller = 8,
    }
}
