/*
 * Converts a cylatroObject to and from a flat JSON object with one property per member. WriteJson
 * writes the members in the order of Members.Values. ReadJson fills a given or newly created
 * instance and stores every value as NVarChar text.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace prireTec
{
    /// <summary>
    /// Schreibt ein <see cref="cylatroObject"/> als JSON-Objekt mit je einer Eigenschaft je Wert (Name: Wert als Text) und liest es
    /// so wieder.
    /// </summary>
    public class cylatroObjectJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(cylatroObject).IsAssignableFrom(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            foreach (cylatroMember oMember in ((cylatroObject)value).Members.Values)
            {
                writer.WritePropertyName(oMember.getName());
                writer.WriteValue(oMember.getWert());
            }
            writer.WriteEndObject();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            // An existing object is filled in place. Otherwise objectType needs a parameterless
            // constructor.
            var oObjekt = (cylatroObject)(existingValue ?? Activator.CreateInstance(objectType));
            // JSON null stays null. Any other token is stored as its text: {"a":5} sets member a
            // to "5", and nested objects or arrays keep their JSON text.
            foreach (JProperty oWert in JObject.Load(reader).Properties())
                oObjekt.addOrSetMember(oWert.Name, oWert.Value.Type == JTokenType.Null ? null : oWert.Value.ToString(), System.Data.SqlDbType.NVarChar);
            return oObjekt;
        }
    }
}
