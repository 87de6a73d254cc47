/*
 * Read-only JSON model of one platform fee entry, which holds only its amount under the key
 * amount.
 */
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class PlatformFee
    {
        [JsonConstructor]
        public PlatformFee(
            [JsonProperty("amount")] Amount amount)
        {
            Amount = amount;
        }

        [JsonProperty("amount")]
        public Amount Amount { get; }
    }
}
