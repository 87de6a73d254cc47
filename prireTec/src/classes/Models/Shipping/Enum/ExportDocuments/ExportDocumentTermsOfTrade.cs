namespace prireTec.classes.Models.Shipping.Enum.ExportDocuments
{
    /// <summary>
    /// Die Lieferbedingungen (Incoterms) in den Exportdokumenten, wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum ExportDocumentTermsOfTrade
    {
        None = 0,
        DDP = 1,
        DXV = 2,
        DDU = 3,
        DDX = 4,
        DAP = 5,
    }
}
