namespace JalteVan
{
    /// <summary>
    /// What an export writes: format, file and the format's options.
    /// </summary>
    public interface IExportSettings
    {
        FileTypes FileType { get; set; }

        string FileName { get; set; }

        IExportHtmlSettings Html { get; }

        IExportPdfSettings Pdf { get; }
    }
}
