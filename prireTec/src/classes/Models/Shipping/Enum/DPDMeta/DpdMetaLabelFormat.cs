namespace prireTec.classes.Models.Shipping.Enum.DPDMeta
{
    /// <summary>
    /// Das Dateiformat des Etiketts von DPD (Meta-API), wie bei der Versandart gespeichert. Die Nummern sind die der
    /// Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum DpdMetaLabelFormat
    {
        PDF = 0,
        EPL = 1,
        ZPL = 2,
        TIFF = 3,
        PPR = 4,
        SPD = 5,
        Z2D = 6,
        THE = 7,
        XML = 8,
        XML2D = 9,
        THEPSG = 10,
        ZPLPSG = 11,
        ZPL300 = 12,
        JSON = 13,
        PS = 14,
        DATA = 15,
        CLP = 16,
        HTML = 17,
        PNG = 18,
    }
}
