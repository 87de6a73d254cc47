namespace prireTec.classes.Models.Shipping.Enum.DPD
{
    /// <summary>
    /// Das Express-Produkt von DPD, wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum DpdExpressTypes
    {
        None = 0,
        EightThirty = 1,
        Ten = 2,
        Twelve = 3,
        Eighteen = 4,
        Saturday = 5,
    }
}
