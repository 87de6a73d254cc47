namespace CYLATRO.Ausgabe.Entities.Report
{
    /// <summary>
    /// A file attached to a sales order for its output: its name, path, file type and document type (written from the order's
    /// attachment proxy, 001 Models/PropertyProxy/Auftrag/AuftragAnhang; no file names the table that holds them).
    /// </summary>
    public sealed class SalesOrderAttachmentEntity
    {
        public string Filename { get; set; }

        public string FilePath { get; set; }

        public string FileType { get; set; }

        public string DocumentType { get; set; }
    }
}
