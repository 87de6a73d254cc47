/*
 * JSON payload of a sales lock, holding the user name under the short key "BN". The empty
 * constructor serves deserialization.
 */
using Newtonsoft.Json;

namespace melveFen.Classes.UniqueSessionManager.Verkauf.SessionInfos;

public class SessionInfoBase
{
    [JsonProperty("BN")]
    public string Benutername { get; set; }

    public SessionInfoBase() { }

    public SessionInfoBase(string benutername)
    {
        Benutername = benutername;
    }
}
