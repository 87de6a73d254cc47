namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Die Versandart erstellt Exportdokumente.
    /// </summary>
    public interface IExportDocumentSettings
    {
        bool CreateExportDocuments { get; set; }
    }
}
