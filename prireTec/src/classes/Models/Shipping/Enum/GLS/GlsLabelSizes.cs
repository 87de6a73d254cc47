namespace prireTec.classes.Models.Shipping.Enum.GLS
{
    /// <summary>
    /// Das Format des GLS-Etiketts, wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum GlsLabelSizes
    {
        A4 = 0,
        A5 = 1,
        A6 = 2,
    }
}
