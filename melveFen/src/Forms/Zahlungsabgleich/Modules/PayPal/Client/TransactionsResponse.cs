/*
 * Represents one page of a transaction search reply: the transaction records plus paging counters
 * and links. Newtonsoft.Json fills it through the marked constructor. RawContent stays outside the
 * JSON mapping and is set separately.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// The search transactions response.
    /// </summary>
    internal sealed class TransactionsResponse : IResponse
    {
        [JsonConstructor]
        public TransactionsResponse(
            [JsonProperty("transaction_details")] List<TransactionDetail> transactionDetails,
            [JsonProperty("account_number")] string accountNumber,
            [JsonProperty("last_refreshed_datetime")] DateTime lastRefreshedDatetime,
            [JsonProperty("page")] int page,
            [JsonProperty("total_items")] int totalItems,
            [JsonProperty("total_pages")] int totalPages,
            [JsonProperty("links")] List<Link> links)
        {
            // The List passed in is kept as the same instance and exposed only through
            // IReadOnlyList. A missing transaction_details leaves it null rather than empty.
            this.TransactionDetails = transactionDetails;
            this.AccountNumber = accountNumber;
            this.LastRefreshedDatetime = lastRefreshedDatetime;
            this.Page = page;
            this.TotalItems = totalItems;
            this.TotalPages = totalPages;
            this.Links = links;
        }

        [JsonProperty("transaction_details")]
        public IReadOnlyList<TransactionDetail> TransactionDetails { get; }

        [JsonProperty("account_number")]
        public string AccountNumber { get; }

        [JsonProperty("last_refreshed_datetime")]
        public DateTime LastRefreshedDatetime { get; }

        /// <summary>
        /// Paging counters the JSON omits default to 0, so a reply without page reads as page 0
        /// even when total_pages is, say, 3.
        /// </summary>
        [JsonProperty("page")]
        public int Page { get; }

        [JsonProperty("total_items")]
        public int TotalItems { get; }

        [JsonProperty("total_pages")]
        public int TotalPages { get; }

        [JsonProperty("links")]
        public IReadOnlyList<Link> Links { get; }
        /// <summary>
        /// Marked JsonIgnore, so the raw body is neither read from nor written to JSON. Its setter
        /// is the only way it gets a value.
        /// </summary>
        [JsonIgnore]
        public string RawContent { get; set; }
    }
}
