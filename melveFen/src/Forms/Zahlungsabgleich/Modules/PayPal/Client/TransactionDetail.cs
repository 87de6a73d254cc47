/*
 * Groups the seven sections of one transaction record from a search reply into a single read-only
 * object. Newtonsoft.Json builds it through the marked constructor, mapping each JSON section name
 * to its parameter, and the values never change afterwards.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    using Newtonsoft.Json;

    /// <summary>
    /// A transaction detail object.
    /// </summary>
    public class TransactionDetail
    {
        /// <summary>
        /// Every property is get-only, so deserialization depends on this constructor to set any
        /// value. A section absent from the JSON gets its type's default, so callers should check
        /// each section before reading it.
        /// </summary>
        [JsonConstructor]
        public TransactionDetail(
            [JsonProperty("transaction_info")] TransactionInfo transactionInfo,
            [JsonProperty("payer_info")] PayerInfo payerInfo,
            [JsonProperty("shipping_info")] ShippingInfo shippingInfo,
            [JsonProperty("cart_info")] CartInfo cartInfo,
            [JsonProperty("store_info")] StoreInfo storeInfo,
            [JsonProperty("auction_info")] AuctionInfo auctionInfo,
            [JsonProperty("incentive_info")] IncentiveInfo incentiveInfo)
        {
            this.TransactionInfo = transactionInfo;
            this.PayerInfo = payerInfo;
            this.ShippingInfo = shippingInfo;
            this.CartInfo = cartInfo;
            this.StoreInfo = storeInfo;
            this.AuctionInfo = auctionInfo;
            this.IncentiveInfo = incentiveInfo;
        }

        /// <summary>
        /// The property attributes repeat the constructor's names, so writing this object back out
        /// produces the same JSON keys it was read from.
        /// </summary>
        [JsonProperty("transaction_info")]
        public TransactionInfo TransactionInfo { get; }

        [JsonProperty("payer_info")]
        public PayerInfo PayerInfo { get; }

        [JsonProperty("shipping_info")]
        public ShippingInfo ShippingInfo { get; }

        [JsonProperty("cart_info")]
        public CartInfo CartInfo { get; }

        [JsonProperty("store_info")]
        public StoreInfo StoreInfo { get; }

        [JsonProperty("auction_info")]
        public AuctionInfo AuctionInfo { get; }

        [JsonProperty("incentive_info")]
        public IncentiveInfo IncentiveInfo { get; }
    }
}
