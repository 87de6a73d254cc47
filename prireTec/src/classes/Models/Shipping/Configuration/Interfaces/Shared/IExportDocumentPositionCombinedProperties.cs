namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Die Positionen der Exportdokumente als eine Position: ihr Text, Herkunftsland und Zolltarifnummer.
    /// </summary>
    public interface IExportDocumentPositionCombinedProperties
    {
        string ExportDocumentPositionAt { get; set; }

        string ExportDocumentPositionCombinedText { get; set; }

        string ExportDocumentOrigionCountry { get; set; }

        string ExportDoumentCombinedPositionTaricCode { get; set; }

        bool UseExportDocumentsPositionCombinedControl { get; set; }
    }
}
