using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Shared.Inbound;

namespace CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio
{
    /// <summary>What merchant and fulfiller share of the fulfillment network: the inbounds of supplier orders.</summary>
    public static class Shared
    {
        /// <summary>The inbounds of supplier orders in the network.</summary>
        public static InboundService InboundService { get; } = new InboundService();

        /// <summary>Shows an inbound to the user.</summary>
        public static InboundUiService InboundUiService { get; } = new InboundUiService();
    }
}
