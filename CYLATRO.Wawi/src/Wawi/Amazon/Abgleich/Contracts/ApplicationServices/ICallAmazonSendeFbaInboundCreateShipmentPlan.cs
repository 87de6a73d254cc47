using System.Collections.Generic;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound;

namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices
{
    /// <summary>
    /// The call that asks Amazon for a shipment plan: its shipments, or the articles it left out.
    /// </summary>
    public interface ICallAmazonSendeFbaInboundCreateShipmentPlan
    {
        IList<FbaInboundShipmentPlan> InboundShipmentPlan { get; }

        IList<FbaFehlerArtikel> FehlerArtikel { get; }

        bool Execute();
    }
}
