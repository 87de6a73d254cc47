namespace prireTec.classes.Models.Shipping.Enum.ParcelOne
{
    /// <summary>
    /// Das Produkt von ParcelOne, wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum ParcelOneProductTypes
    {
        Basic = 0,
        BasicLetter = 1,
        Eco = 2,
        EcoLetter = 3,
        Plus = 4,
        PlusLetter = 5,
        BasicZ = 6,
        EcoZ = 7,
        PlusZ = 8,
    }
}
