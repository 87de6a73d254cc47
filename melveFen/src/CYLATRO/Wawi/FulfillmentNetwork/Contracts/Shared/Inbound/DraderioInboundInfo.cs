using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.FulfillmentNetwork.Contracts.Shared.Inbound
{
    /// <summary>The inbound of a supplier order that the network sync has sent to the fulfillment network.</summary>
    public class DraderioInboundInfo
    {
        public DraderioInboundInfo(LieferantenBestellungKey lieferantenBestellungKey, string inboundId)
        {
            LieferantenBestellungKey = lieferantenBestellungKey;
            InboundId = inboundId;
        }

        public LieferantenBestellungKey LieferantenBestellungKey { get; }

        /// <summary>The network's id of the inbound.</summary>
        public string InboundId { get; }
    }
}
