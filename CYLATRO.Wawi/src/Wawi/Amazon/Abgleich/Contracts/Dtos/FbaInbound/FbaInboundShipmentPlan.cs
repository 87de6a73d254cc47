using System.Collections.Generic;

namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound
{
    /// <summary>
    /// One shipment of a plan that Amazon answers: the fulfilment centre the articles go to, with its address, and the
    /// articles.
    /// </summary>
    public class FbaInboundShipmentPlan
    {
        public string ShipmentId { get; set; }

        public string DestinationFulfillmentCenterId { get; set; }

        public FbaFromAddress ShipToAddress { get; set; }

        public List<FbaInboundShipmentPlanItem> InboundShipmentPlanItems { get; set; } = new List<FbaInboundShipmentPlanItem>();
    }
}
