namespace CYLATRO.Database.Entities.Amazon
{
    /// <summary>
    /// What the IDU document upload carries; its upload names only its documents (invoices and credit notes). No file gives a
    /// number: chosen.
    /// </summary>
    public enum IduDocumentsEnum
    {
        Invoice = 0
    }
}
