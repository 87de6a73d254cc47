namespace JalteVan
{
    /// <summary>
    /// Options of a PDF export.
    /// </summary>
    public interface IExportPdfSettings
    {
        bool PdfA { get; set; }
    }
}
