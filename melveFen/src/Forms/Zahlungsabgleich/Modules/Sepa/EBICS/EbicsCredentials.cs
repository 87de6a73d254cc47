/*
 * Stores the path of an EBICS key file as compact JSON and reads it back; with opt-in
 * serialization only the path is written, under the key Schlüsseldatei.
 */
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using Newtonsoft.Json;
using System;

#nullable enable
namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS
{
    [Serializable, JsonObject(MemberSerialization.OptIn)]
    internal class EbicsCredentials
    {
        [JsonProperty("Schlüsseldatei")]
        public string? SchluesseldateiPfad { get; set; }

        public string Serialize()
        {
            if (!string.IsNullOrEmpty(SchluesseldateiPfad))
            {
                return JsonConvert.SerializeObject(this, CompactedOutputJsonSerializerSettings.Instance);
            }
            // With no path set nothing is serialized and the empty string is returned.
            return string.Empty;
        }

        public static EbicsCredentials Deserialize(string serializedData)
        {
            if (!string.IsNullOrEmpty(serializedData))
            {
                try
                {
                    var data = JsonConvert.DeserializeObject<EbicsCredentials>(serializedData, CompactedOutputJsonSerializerSettings.Instance);
                    if (data is not null)
                    {
                        return data;
                    }
                }
                catch (Exception)
                { }
            }
            // Empty input, a JSON error or a null result all fall back to a new empty object, so
            // callers always get a non-null instance.
            return new EbicsCredentials();
        }
    }
}
