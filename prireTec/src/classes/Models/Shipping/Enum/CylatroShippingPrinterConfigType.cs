namespace prireTec.classes.Models.Shipping.Enum
{
    /// <summary>
    /// Die Versanddokumente, für die ein Arbeitsplatz einen eigenen Drucker einstellt (die Dokumentarten, die der
    /// Versand druckt).
    /// </summary>
    public enum CylatroShippingPrinterConfigType
    {
        Etikett,
        DV,
        Paketkarte,
        Aviso,
        Warenbegleitschein,
        Handelsrechnung,
        Versandschein,
        Transaction,
        Retoure,
        AmazonRetoure,
        Ettikett13x18,
        Ettikett9x13
    }
}
