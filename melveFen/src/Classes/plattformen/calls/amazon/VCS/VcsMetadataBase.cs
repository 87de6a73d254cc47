/*
 * Holds the invoice number and document type, serialized under camel-case names, for derived
 * upload metadata.
 */
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.VCS
{
	[JsonObject(MemberSerialization.OptIn)]
	internal class VcsMetadataBase
	{
		[JsonProperty("invoiceNumber")]
		public string InvoiceNumber { get; set; }

		[JsonProperty("documentType")]
		public string DocumentType { get; set; }
	}
}
