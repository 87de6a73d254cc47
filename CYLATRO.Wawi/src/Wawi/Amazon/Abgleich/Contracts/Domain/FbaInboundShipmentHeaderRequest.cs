using System.Collections.Generic;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound;

namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.Domain
{
    /// <summary>
    /// The head of an inbound shipment that is created at Amazon: its name, state, fulfilment centre, sender and articles.
    /// </summary>
    public class FbaInboundShipmentHeaderRequest
    {
        public string ShipmentName { get; set; }

        public string ShipmentStatus { get; set; }

        public string DestinationFulfillmentCenterId { get; set; }

        public FbaFromAddress FromAddress { get; set; }

        public List<FbaInboundShipmentPlanRequestItem> InboundShipmentPlanRequestItem { get; set; }

        public string StateOrProvinceCode { get; set; }
    }
}
