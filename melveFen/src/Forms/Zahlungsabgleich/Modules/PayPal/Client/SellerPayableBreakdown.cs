/*
 * Read-only model of the seller side of a refund's money breakdown, as found under
 * seller_payable_breakdown in RefundResponse. It holds the gross, fee, net and total refunded
 * amounts, plus a list of platform fees.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class SellerPayableBreakdown
    {
        /// <summary>
        /// All five values are stored as given. Nothing here checks that the net amount matches the
        /// gross amount less fees, and absent keys stay null, platform_fees included.
        /// </summary>
        [JsonConstructor]
        public SellerPayableBreakdown(
            [JsonProperty("gross_amount")] Amount grossAmount,
            [JsonProperty("paypal_fee")] Amount paypalFee,
            [JsonProperty("platform_fees")] List<PlatformFee> platformFees,
            [JsonProperty("net_amount")] Amount netAmount,
            [JsonProperty("total_refunded_amount")] Amount totalRefundedAmount)
        {
            GrossAmount = grossAmount;
            PaypalFee = paypalFee;
            PlatformFees = platformFees;
            NetAmount = netAmount;
            TotalRefundedAmount = totalRefundedAmount;
        }
        
        [JsonProperty("gross_amount")]
        public Amount GrossAmount { get; }

        [JsonProperty("paypal_fee")]
        public Amount PaypalFee { get; }

        [JsonProperty("platform_fees")]
        public IReadOnlyList<PlatformFee> PlatformFees { get; }

        [JsonProperty("net_amount")]
        public Amount NetAmount { get; }

        [JsonProperty("total_refunded_amount")]
        public Amount TotalRefundedAmount { get; }
    }
}
