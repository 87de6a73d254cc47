using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Outbound;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant
{
    /// <summary>
    /// The merchant's side of a fulfilment order's outbound in the fulfillment network: its order was sent there when the network
    /// sync holds a reference for it (FulfillmentNetwork.tOutboundRef, by the order's key); it is cancelled through the first
    /// commit's network service (029's FulfillmentNetwork.DeleteFulfillentOrder).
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

            var response = DiContainer.Instance.GetInstance<IFulfillmentNetwork>().DeleteFulfillentOrder(key.kFulfillmentAuftrag).Result;
            return response.Result == CallResult.Success
                ? new CancelOutboundResult()
                : new CancelOutboundResult { HasError = true, Message = response.ShowError ?? response.Exception?.Message ?? response.Result.ToString() };
        }
    }
}
