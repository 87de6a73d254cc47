/*
 * Wraps one upload item as an upload entity. The new Data hides the base member with the VCS-Lite
 * metadata type. OrderId has no JsonProperty, so it is not serialized.
 */
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload
{
    [JsonObject(MemberSerialization.OptIn)]
    internal class VcsLiteDocumentUploadEntity : AmazonDocumentUploadEntityBase
    {
        public VcsLiteDocumentUploadEntity(IVcsLitePdfUpload entity)
        {
            BelegId = entity.BelegId;
            Filename = entity.Filename;
            Data = new VcsLiteDocumentMetadata(entity);
            OrderId = entity.OrderId;
        }

        [JsonProperty]
        public new VcsLiteDocumentMetadata Data { get; set; }

        public string OrderId { get; }
    }
}
