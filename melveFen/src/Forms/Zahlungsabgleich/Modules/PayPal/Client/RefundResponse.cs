/*
 * Read-only model of PayPal's answer to a refund, filled by Json.NET through the annotated
 * constructor. Besides the JSON fields it carries RawContent, which the JSON ignores and which a
 * caller sets afterwards. The money details are nested in SellerPayableBreakdown.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public sealed class RefundResponse : IResponse
    {
        /// <summary>
        /// create_time and update_time are non-nullable DateTime values, so a key missing from the
        /// JSON leaves DateTime.MinValue rather than null. String and object fields that are absent
        /// stay null.
        /// </summary>
        [JsonConstructor]
        public RefundResponse(
            [JsonProperty("id")] string id,
            [JsonProperty("amount")] Amount amount,
            [JsonProperty("status")] string status,
            [JsonProperty("note")] string note,
            [JsonProperty("seller_payable_breakdown")] SellerPayableBreakdown sellerPayableBreakdown,
            [JsonProperty("invoice_id")] string invoiceId,
            [JsonProperty("create_time")] DateTime createTime,
            [JsonProperty("update_time")] DateTime updateTime,
            [JsonProperty("links")] List<Link> links
            )
        {
            Id = id;
            Amount = amount;
            Status = status;
            Note = note;
            SellerPayableBreakdown = sellerPayableBreakdown;
            InvoiceId = invoiceId;
            CreateTime = createTime;
            UpdateTime = updateTime;
            Links = links;
        }

        [JsonProperty("id")]
        public string Id { get; }

        [JsonProperty("amount")]
        public Amount Amount { get; }

        [JsonProperty("status")]
        public string Status { get; }

        [JsonProperty("note")]
        public string Note { get; }

        [JsonProperty("seller_payable_breakdown")]
        public SellerPayableBreakdown SellerPayableBreakdown { get; }

        [JsonProperty("invoice_id")]
        public string InvoiceId { get; }

        [JsonProperty("create_time")]
        public DateTime CreateTime { get; }

        [JsonProperty("update_time")]
        public DateTime UpdateTime { get; }

        /// <summary>
        /// Exposed as IReadOnlyList but backed by the same List the constructor received, so it is
        /// null when the JSON has no links key.
        /// </summary>
        [JsonProperty("links")]
        public IReadOnlyList<Link> Links { get; }

        /// <inheritdoc />
        [JsonIgnore]
        public string RawContent { get; set; }
    }
}
