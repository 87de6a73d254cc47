/*
 * Read-only JSON model whose single value, read from the key tax_amount, is exposed through a
 * property named Amount.
 */
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class TaxAmount
    {
        [JsonConstructor]
        public TaxAmount(
            [JsonProperty("tax_amount")] Amount taxAmount)
        {
            Amount = taxAmount;
        }

        [JsonProperty("tax_amount")]
        public Amount Amount { get; }
    }
}
