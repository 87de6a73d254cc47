/*
 * Body of a refund request sent to PayPal. Its properties map to the snake_case JSON keys
 * custom_id, invoice_id, note_to_payer and amount.
 */
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    [System.Serializable]
    internal sealed class RefundRequest
    {
        /// <summary>
        /// The properties stay settable, so a caller can build the request through this constructor
        /// and still change fields before it is serialized.
        /// </summary>
        [JsonConstructor]
        public RefundRequest(
            [JsonProperty("custom_id")] string customId,
            [JsonProperty("invoice_id")] string invoiceId,
            [JsonProperty("note_to_payer")] string noteToPayer,
            [JsonProperty("amount")] Amount amount)
        {
            CustomId = customId;
            InvoiceId = invoiceId;
            NoteToPayer = noteToPayer;
            Amount = amount;
        }

        [JsonProperty("custom_id")]
        public string CustomId { get; set; }

        [JsonProperty("invoice_id")]
        public string InvoiceId { get; set; }

        [JsonProperty("note_to_payer")]
        public string NoteToPayer { get; set; }

        [JsonProperty("amount")]
        public Amount Amount { get; set; }
    }
}
