using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.FbaInbounds
{
    /// <summary>
    /// The FBA inbound of a stock transfer: the Amazon seller account it was announced under, its shipment plan and the
    /// plan's last known status.
    /// </summary>
    public class FbaInboundData
    {
        public UmlagerungKey UmlagerungKey { get; set; }

        public AmazonUserKey AmazonUserKey { get; set; }

        public string PlanId { get; set; }

        public string Status { get; set; }
    }
}
