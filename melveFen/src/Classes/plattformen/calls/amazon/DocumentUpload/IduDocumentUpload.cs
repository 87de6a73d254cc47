/*
 * Builds upload metadata from an IIduPdfUpload and writes a batch of uploads as one JSON object
 * keyed by file name. Each IduDocumentUploadEntity copies the receipt id and file name from its
 * source and wraps a metadata object built from the same source. The converter then emits one
 * property per entity, with that metadata as its value. Reading JSON back is not supported and
 * throws.
 */
using CYLATRO.Database.Entities.Amazon;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload;

[JsonObject(MemberSerialization.OptIn)]
internal class IduDocumentMetadata : AmazonDocumentMetadataBase
{
	[JsonProperty("orderId")]
	public string OrderId { get; set; }

	public IduDocumentMetadata(IIduPdfUpload entity)
	{
		this.OrderId = entity.OrderId;
		this.Belegnummer = entity.Belegnummer;
		this.DocumentType = entity.DocumentType;
	}
}

[JsonObject(MemberSerialization.OptIn)]
internal class IduDocumentUploadEntity : AmazonDocumentUploadEntityBase
{
	[JsonProperty]
	public IduDocumentMetadata Data { get; set; }

	public IduDocumentUploadEntity(IIduPdfUpload entity)
	{
		this.BelegId = entity.BelegId;
		this.Filename = entity.Filename;
		this.Data = new IduDocumentMetadata(entity);
	}
}


internal class IduJsonConverter : JsonConverter<IEnumerable<IduDocumentUploadEntity>>
{
	public override void WriteJson(JsonWriter writer, IEnumerable<IduDocumentUploadEntity> entities, JsonSerializer serializer)
	{
		writer.WriteStartObject();

		foreach (IduDocumentUploadEntity entity in entities)
		{
			// The file name becomes the key and the metadata its value, e.g. {"a.pdf": {"orderId":
			// ..., "invoiceNumber": ..., "documentType": ...}}.
			writer.WritePropertyName(entity.Filename);
			serializer.Serialize(writer, entity.Data);
		}

		writer.WriteEndObject();
	}

	public override IEnumerable<IduDocumentUploadEntity> ReadJson(JsonReader reader, Type objectType, IEnumerable<IduDocumentUploadEntity> existingValue, bool hasExistingValue, JsonSerializer serializer)
	{
		throw new NotSupportedException();
	}
}
