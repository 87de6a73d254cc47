namespace prireTec.classes.Models.Shipping.Enum.DHLShared
{
    /// <summary>
    /// Die Art der Rechnung in den Exportdokumenten einer DHL-Sendung, wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum ExportDocumentInvoiceTypes
    {
        Proforma = 0,
        Commercial = 1,
    }
}
