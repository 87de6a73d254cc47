namespace CYLATRO.Database.Entities.Amazon
{
    /// <summary>
    /// What an upload to Amazon's document upload carries; the VCS Lite upload names only its documents (invoices and
    /// credit notes). No file gives a number: chosen.
    /// </summary>
    public enum AmazonMaschineUploadType
    {
        Invoice = 0
    }
}
