using System;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace prireTec
{
    /// <summary>
    /// Schreibt ein <see cref="cylatroObject"/> als JSON-Objekt seiner Werte (Name: Wert, typisiert nach dem
    /// SQL-Typ des Werts) und liest es so wieder ein.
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
                object oWert = oMember.getDbWert();
                if (oWert == DBNull.Value)
                    writer.WriteNull();
                else
                    writer.WriteValue(oWert);
            }
            writer.WriteEndObject();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            var oObject = (cylatroObject)(existingValue ?? Activator.CreateInstance(objectType));
            foreach (JProperty oWert in JObject.Load(reader).Properties())
            {
                object oClr = oWert.Value.Type == JTokenType.Null ? null : ((JValue)oWert.Value).Value;
                oObject.addOrSetMember(oWert.Name, cylatroObject.ToText(oClr), oClr == null ? SqlDbType.NVarChar : cylatroObject.SqlTypVon(oClr));
            }
            return oObject;
        }
    }
}
