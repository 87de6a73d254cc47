/*
 * Field holder for one inbound shipment plan: destination center, label prep type, ship-to
 * address, shipment id and its items.
 */
namespace melveFen.Classes.plattformen.calls.amazon
{
    using System.Collections.Generic;

    public class sInboundShipmentPlan
    {
        public string DestinationFulfillmentCenterId;
        public string LabelPrepType;
        public List<sInboundShipmentPlanItem> lInboundShipmentPlanItem;
        public sShipToAddress oShipToAddress;
        public string ShipmentId;
    }
}
