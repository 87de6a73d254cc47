using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Wawi.Amazon.Client.Contracts.Dtos.FbaInbounds.ShipmentPlans;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.FbaInbounds
{
    /// <summary>
    /// Takes the states of shipment plans that Amazon reports into the stored FBA inbounds.
    /// </summary>
    public interface IFbaInboundSyncService
    {
        Task ImportStatusAsync(IEnumerable<AmazonShipmentPlanEntry> shipmentPlans);
    }
}
