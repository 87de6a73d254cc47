using System;

using CYLATRO.Domain.Contracts;

using Newtonsoft.Json;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.DownloadJobs.Data
{
    /// <summary>
    /// Model for downloaded orders
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class OrderData: DownloadData
    {
        /// <summary>
        /// Reference point for the millisecond timestamps in "date_order".
        /// </summary>
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public OrderData()
            : base()
        {
            // Gives every order a UTC placement date when the JSON has no "date_order".
            this.OrderPlaceDate = new DateTime(DateTime.UtcNow.Ticks, DateTimeKind.Utc);
        }

        public override string BuildSignature()
        {
            // Date plus reason, with a literal "null" for a missing reason, so a null reason and
            // an empty one give different signatures.
            return this.DateLong.ToString() + (Reason ?? "null");
        }

        /// <summary>
        /// Wawi- unique WarenkorbPos_Id for the order
        /// </summary>
        [JsonProperty("bestand_id")]
        public long StockId
        {
            get;
            set;
        }

        /// <summary>
        /// Wawi-internal shop ID for the order, unused for us.
        /// </summary>
        [JsonProperty("orig_shop")]
        public int ShopId
        {
            get;
            set;
        }

        /// <summary>
        /// Order number. Sales channels usually generate something for this.
        /// </summary>
        [JsonProperty("order_number")]
        public string TransactionId
        {
            get;
            set;
        }

        /// <summary>
        /// The amount in this order
        /// </summary>
        [JsonProperty("ammount")]
        public int Quantity
        {
            get;
            set;
        }

        /// <summary>
        /// Currency for the order, usually ISO 4217
        /// </summary>
        [JsonProperty("currency")]
        public string Currency
        {
            get;
            set;
        }

        /// <summary>
        /// Total price of the order
        /// </summary>
        [JsonProperty("total_price")]
        public decimal Price
        {
            get;
            set;
        }

        /// <summary>
        /// A field used to write information about the sales channel, only used by PayPal.
        /// </summary>
        [JsonProperty("refarance_id")]
        public string PaypalReference
        {
            get;
            set;
        }

        /// <summary>
        /// Wawi's internal item No.
        /// </summary>
        [JsonProperty("itemno")]
        public string ItemNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Wawi's receiving warehouse for the order.
        /// </summary>
        [JsonProperty("warehouse")]
        public string Warehouse
        {
            get;
            set;
        }

        /// <summary>
        /// Date of the Order being transfered.
        /// </summary>
        [JsonProperty("date_order")]
        public long DateOrderMilliseconds
        {
            get
            {
                // Converts to UTC first, so a local DateTime is shifted; e.g. 1970-01-01 00:00:01
                // UTC gives 1000. Sub-millisecond ticks are truncated.
                return (this.OrderPlaceDate.ToUniversalTime().Ticks - UnixEpoch.Ticks) / TimeSpan.TicksPerMillisecond;
            }
            set
            {
                // Any sub-millisecond part is lost, and values outside the DateTime range throw
                // when assigned.
                this.OrderPlaceDate = UnixEpoch.AddTicks(value * TimeSpan.TicksPerMillisecond);
            }
        }
        [JsonIgnore]
        public DateTime OrderPlaceDate
        {
            get;
            set;
        }
    }
}
