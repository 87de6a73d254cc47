namespace JalteVan
{
    /// <summary>
    /// Options of an HTML export.
    /// </summary>
    public interface IExportHtmlSettings
    {
        bool DynamischeSeitenhoehe { get; set; }

        bool TabelleAlsBild { get; set; }

        bool TextAlsBild { get; set; }

        bool LayoutZurSeitenbreite { get; set; }
    }
}
