using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared
{
    /// <summary>The inbound of a supplier order in the fulfillment network, as merchant and fulfiller name it.</summary>
    public static class InboundService
    {
        /// <summary>The network's id of the order's inbound: the order's key, as the network sync sends it.</summary>
        public static string GetInboundId(LieferantenBestellungKey key)
        {
            return key.klieferantenBestellung.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
