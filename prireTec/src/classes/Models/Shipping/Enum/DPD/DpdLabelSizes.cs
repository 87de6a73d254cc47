namespace prireTec.classes.Models.Shipping.Enum.DPD
{
    /// <summary>
    /// Das Format des DPD-Etiketts, wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum DpdLabelSizes
    {
        A4 = 0,
        A6 = 1,
    }
}
