/*
 * Adds the shipping id and the two amounts, kept as preformatted strings, to the shared document
 * metadata under camel-case JSON names.
 */
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload
{
    [JsonObject(MemberSerialization.OptIn)]
    internal class VcsLiteMetadataBase : AmazonDocumentMetadataBase
    {
        [JsonProperty("shippingId")]
        public string ShippingId { get; set; }

        [JsonProperty("totalAmount")]
        public string TotalAmount { get; set; }

        [JsonProperty("totalVatAmount")]
        public string TotalVatAmount { get; set; }
    }
}
