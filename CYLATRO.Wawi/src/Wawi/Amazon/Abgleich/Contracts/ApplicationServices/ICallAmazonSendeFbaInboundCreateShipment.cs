using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Domain;

namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices
{
    /// <summary>
    /// The call that creates an inbound shipment at Amazon.
    /// </summary>
    public interface ICallAmazonSendeFbaInboundCreateShipment
    {
        AmazonCreateInboundShipmentResponse Response { get; }

        bool Execute();
    }
}
