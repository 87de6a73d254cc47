/*
 * Builds the JSON metadata for one VCS-Lite document upload from an upload item. Serialization is
 * opt-in, so Belegtyp, which has no JsonProperty, is kept on the object but not written.
 */
using System.Globalization;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload
{
    [JsonObject(MemberSerialization.OptIn)]
    internal class VcsLiteDocumentMetadata : VcsLiteMetadataBase
    {
        public VcsLiteDocumentMetadata(IVcsLitePdfUpload entity)
        {
            ShippingId = entity.ShippingId;
            Belegnummer = entity.Belegnummer;
            // The transaction id is kept only for a credit note (Gutschrift). Otherwise it stays
            // null, and NullValueHandling.Ignore leaves it out of the JSON.
            TransactionId = entity.Belegtyp == AmazonUploadQueueBelegtyp.Gutschrift
                                ? entity.TransactionId
                                : null;

            DocumentType = entity.DocumentType;
            Belegtyp = entity.Belegtyp;

            // Invariant culture writes a dot as the decimal separator, e.g. 19.99, whatever the
            // current culture.
            TotalAmount = entity.TotalAmount.ToString(CultureInfo.InvariantCulture);
            TotalVatAmount = entity.TotalVatAmount.ToString(CultureInfo.InvariantCulture);
        }

        public AmazonUploadQueueBelegtyp Belegtyp { get; set; }

        [JsonProperty("transactionId", NullValueHandling = NullValueHandling.Ignore)]
        public string TransactionId { get; set; }
    }
}
