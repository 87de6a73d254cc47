namespace prireTec.classes.Models.Shipping.Enum.ExportDocuments
{
    /// <summary>
    /// Die Art der Ausfuhr in den Exportdokumenten, wie bei der Versandart gespeichert; jede Art hat die Nummer der Art der Auswahl, mit der ihr Mapper sie paart.
    /// </summary>
    public enum ExportDocumentExportTypes
    {
        Undefined = 0,
        Gift = 1,
        Document = 2,
        Sale = 3,
        GoodsReturn = 4,
        Sample = 5,
    }
}
