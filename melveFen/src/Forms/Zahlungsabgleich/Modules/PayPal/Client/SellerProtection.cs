/*
 * Read-only JSON model of seller protection data: a status string and a list of dispute category
 * strings. Both are stored exactly as received and are null when absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class SellerProtection
    {
        [JsonConstructor]
        public SellerProtection(
            [JsonProperty("status")] string status,
            [JsonProperty("dispute_categories")] List<string> disputeCategories
            )
        {
            Status = status;
            DisputeCategories = disputeCategories;
        }

        [JsonProperty("status")]
        public string Status { get; }

        [JsonProperty("dispute_categories")]
        public IReadOnlyList<string> DisputeCategories { get; }
    }
}
