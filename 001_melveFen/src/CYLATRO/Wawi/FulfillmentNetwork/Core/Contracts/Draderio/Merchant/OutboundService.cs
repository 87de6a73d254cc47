using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Outbound;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant
{
    /// <summary>
    /// The merchant's side of a fulfilment order's outbound in the fulfillment network: its order was sent there when the network
    /// sync holds a reference for it (FulfillmentNetwork.tOutboundRef, by the order's key).
    /// </summary>
    public static class OutboundService
    {
        /// <summary>True when the network sync has sent the order's outbound to the network.</summary>
        public static bool IsSentToFulfillmentNetwork(int kBestellung)
        {
            using (var db = prireTec.DB.DatabaseConnection())
            {
                return kBestellung > 0
                    && db.ExecuteScalar<int>("SELECT COUNT(*) FROM FulfillmentNetwork.tOutboundRef WHERE kBestellung = @kBestellung", new { kBestellung }) > 0;
            }
        }

        /// <summary>
        /// Cancels the fulfilment order's outbound in the network, as the shipping window deletes it; an order whose outbound the
        /// network never got throws <see cref="OutboundNotFoundException" />, so that it is deleted here only.
        /// </summary>
        public static CancelOutboundResult DeleteFulfillmentAuftragFromVersandverwaltung(FulfillmentAuftragKey key)
        {
            var auftrag = new cylatroFulfillmentauftrag(key.kFulfillmentAuftrag);
            if (!IsSentToFulfillmentNetwork(auftrag.kBestellung))
            {
                throw new OutboundNotFoundException("Der Fulfillment-Auftrag " + key.kFulfillmentAuftrag + " ist im Fulfillment-Netzwerk nicht angemeldet.");
            }

            // Stand-in: the cancellation goes to the fulfillment network's cloud, which does not run here; the result says so.
            return new CancelOutboundResult { HasError = true, Message = "Das Fulfillment-Netzwerk ist nicht erreichbar." };
        }
    }
}
