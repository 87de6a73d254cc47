/*
 * Writes a sequence of upload entities as one JSON object whose keys are file names and whose
 * values are each entity's serialized metadata. Reading is not supported and throws.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload
{
    internal class VcsLiteJsonConverter : JsonConverter<IEnumerable<VcsLiteDocumentUploadEntity>>
    {
        public override void WriteJson(JsonWriter writer, IEnumerable<VcsLiteDocumentUploadEntity> entities, JsonSerializer serializer)
        {
            writer.WriteStartObject();

            foreach (var entity in entities)
            {
                // File names become property keys, so two entities with the same file name produce
                // a repeated key.
                writer.WritePropertyName(entity.Filename);
                serializer.Serialize(writer, entity.Data);
            }

            writer.WriteEndObject();
        }

        public override IEnumerable<VcsLiteDocumentUploadEntity> ReadJson(JsonReader reader, Type objectType, IEnumerable<VcsLiteDocumentUploadEntity> existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Only writing is supported; deserializing with this converter throws.
            throw new NotSupportedException();
        }
    }
}
