using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.Domain
{
    /// <summary>
    /// What the call that creates an inbound shipment sends: the Amazon account, the shipment's id from its plan and its head.
    /// </summary>
    public class CallAmazonSendeFbaInboundCreateShipmentContext
    {
        public AmazonUserKey UserKey { get; set; }

        public string ShipmentId { get; set; }

        public FbaInboundShipmentHeaderRequest FbaInboundShipmentHeaderRequest { get; set; }
    }
}
