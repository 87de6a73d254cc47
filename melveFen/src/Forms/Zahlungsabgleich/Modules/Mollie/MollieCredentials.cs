/*
 * Wraps a single Mollie access token as a credential and turns stored text back into one. Stored
 * text may be either a JSON object with a Token key or the bare token itself. Serialize always
 * writes the JSON form.
 */
using System;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie;

[Serializable]
internal class MollieCredentials : CredentialBase
{
    private string _token;

    [JsonConstructor]
    public MollieCredentials([JsonProperty("Token")] string token)
    {
        _token = token;
    }

    [JsonProperty("Token")]
    public string Token
    {
        get => _token;
        set => SetField(ref _token, value);
    }

    public static MollieCredentials Deserialize(string json)
    {
        // Null or empty input gives a credential whose token is an empty string, never null.
        if (string.IsNullOrEmpty(json))
        {
            return new MollieCredentials(string.Empty);
        }

        // JSON is tried only when the text begins with "{", so a bare token skips the parser
        // entirely.
        if (json.StartsWith("{"))
        {
            try
            {
                return JsonConvert.DeserializeObject<MollieCredentials>(json, CompactedOutputJsonSerializerSettings.Instance);
            }
            catch
            {
                // Fall through to plain text interpretation if deserialization fails
            }
        }

        // Reached for bare tokens and for brace-led text that failed to parse; the whole input
        // becomes the token unchanged.
        return new MollieCredentials(json);
    }

    public string Serialize() => JsonConvert.SerializeObject(this, CompactedOutputJsonSerializerSettings.Instance);
}
