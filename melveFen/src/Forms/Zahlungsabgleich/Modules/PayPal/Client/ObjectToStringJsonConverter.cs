/*
 * Json converter for any type implementing IResponse. It loads the current node and rejects
 * anything that is not a JSON object. It then deserializes the node's text into the requested type
 * and stores that same text in RawContent, so callers keep the JSON behind each response. Writing
 * is not supported.
 */
using System;
using CYLATRO.Shared.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    internal class ObjectToStringJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType.ImplementsInterfaceEx(typeof(IResponse));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);
            if (token.Type != JTokenType.Object)
            {
                // Arrays, primitive values and null nodes all end here.
                throw new NotSupportedException("The related node is not object");
            }

            // JToken.ToString() writes indented JSON, so RawContent holds reformatted text rather
            // than the exact received characters.
            var jContent = token.ToString();
            var obj = (IResponse?) JsonConvert.DeserializeObject(jContent, objectType);
            if (obj != null)
            {
                obj.RawContent = jContent;
            }

            return obj;
        }
    }
}
