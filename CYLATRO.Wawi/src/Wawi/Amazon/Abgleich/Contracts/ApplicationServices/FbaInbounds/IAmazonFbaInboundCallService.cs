using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Amazon.Client.Contracts.Dtos.FbaInbounds.ShipmentPlans;

namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices.FbaInbounds
{
    /// <summary>
    /// The calls to Amazon's FBA inbound service for one seller account.
    /// </summary>
    public interface IAmazonFbaInboundCallService
    {
        /// <summary>Fetches the shipment plan of the given id with its current status.</summary>
        Task<AmazonShipmentPlanResponse> GetShipmentPlanAsync(AmazonUserKey amazonUserKey, string planId, CancellationToken cancellationToken);
    }
}
