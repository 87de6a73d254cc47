/*
 * Extends the zip-file data with one document's upload context. It adds the document id, attempt
 * count, document type, invoice and document numbers, order id and user.
 */
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload;

internal interface IAmazonPdfUpload : IZipData
{
    public int BelegId { get;  }
    public int Versuche { get;  }
    public AmazonUploadQueueBelegtyp Belegtyp { get;  }
    public string Rechnungsnummer { get;  }
    public string Belegnummer { get;  }
    public string OrderId { get;  }
    public int UserId { get;  }
}
