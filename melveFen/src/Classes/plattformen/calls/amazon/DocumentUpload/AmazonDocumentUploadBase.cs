/*
 * Shared bases for document uploads; with opt-in serialization only invoiceNumber and documentType
 * reach JSON, while BelegId and Filename are never serialized.
 */
using CYLATRO.Database.Entities.Amazon;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload;

[JsonObject(MemberSerialization.OptIn)]
internal class AmazonDocumentMetadataBase
{
	[JsonProperty("invoiceNumber")]
	public string Belegnummer { get; set; }
	[JsonProperty("documentType")]
	public string DocumentType { get; set; }
}

[JsonObject(MemberSerialization.OptIn)]
internal class AmazonDocumentUploadEntityBase
{
	public int BelegId { get; set; }
	public string Filename { get; set; }
}
