/*
 * Response type that keeps its raw body text in a settable property marked JsonIgnore for
 * Json.NET.
 */
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    internal interface IResponse
    {
        [JsonIgnore]
        string RawContent { get; set; }
    }
}
