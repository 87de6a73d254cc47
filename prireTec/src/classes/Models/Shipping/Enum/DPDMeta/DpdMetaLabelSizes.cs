namespace prireTec.classes.Models.Shipping.Enum.DPDMeta
{
    /// <summary>
    /// Das Format des Etiketts von DPD (Meta-API), wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl
    /// in den Einstellungen der Versandart.
    /// </summary>
    public enum DpdMetaLabelSizes
    {
        A4 = 0,
        A5 = 1,
        A6 = 2,
        A7 = 3,
    }
}
