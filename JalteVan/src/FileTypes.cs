namespace JalteVan
{
    /// <summary>
    /// The file formats a template can be exported to.
    /// </summary>
    public enum FileTypes
    {
        Bitmap,
        Docx,
        Html,
        Jpeg,
        Jqm,
        MetaFile,
        Mhtml,
        MultiTiff,
        Pdf,
        Png,
        Rtf,
        Text,
        Tiff,
        Xhtml,
        Xls,
        Xml,
        Xps
    }
}
