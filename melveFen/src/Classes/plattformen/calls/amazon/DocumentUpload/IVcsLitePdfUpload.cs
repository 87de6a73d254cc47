/*
 * Adds shipping and transaction ids, a document type, and total and VAT amounts to a PDF upload.
 */
namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload;

internal interface IVcsLitePdfUpload: IAmazonPdfUpload
{
    public string ShippingId { get; }
    public string TransactionId { get; }
    public string DocumentType { get; }
    public decimal TotalAmount { get; }
    public decimal TotalVatAmount { get; }
}
