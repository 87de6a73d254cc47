/*
 * Adds a document type to the PDF upload and redeclares OrderId.
 */
namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload;

internal interface IIduPdfUpload: IAmazonPdfUpload
{
    public string OrderId { get;  }
    public string DocumentType { get;  }
}
