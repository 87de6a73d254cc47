namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.Domain
{
    /// <summary>
    /// Amazon's answer to a created inbound shipment: the id it confirms the shipment under.
    /// </summary>
    public class AmazonCreateInboundShipmentResponse
    {
        public string ShipmentConfirmationId { get; set; }
    }
}
