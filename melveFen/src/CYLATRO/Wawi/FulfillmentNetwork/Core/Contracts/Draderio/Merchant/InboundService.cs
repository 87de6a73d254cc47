using System.Globalization;
using CYLATRO.Database;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Inbound;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant
{
    /// <summary>
    /// The merchant's side of a supplier order's inbound into a fulfillment warehouse: whether the network has received it
    /// (FulfillmentNetwork.tInboundRef) and whether it may still be changed.
    /// </summary>
    public static class InboundService
    {
        /// <summary>True when the network sync has sent the order's inbound to the network.</summary>
        public static bool IsSentToFulfillmentNetwork(string inboundId)
        {
            return int.TryParse(inboundId, NumberStyles.Integer, CultureInfo.InvariantCulture, out int kLieferantenBestellung)
                && kLieferantenBestellung > 0
                && Run(db => db.ExecuteScalar<int>("SELECT COUNT(*) FROM FulfillmentNetwork.tInboundRef WHERE kLieferantenBestellung = @kLieferantenBestellung",
                    new { kLieferantenBestellung })) > 0;
        }

        /// <summary>
        /// Whether the sent inbound may be changed so that it goes to the warehouse with the network id given: not into another
        /// network warehouse than the one it was sent to, and only while the order is not released (state below 5, as the sync
        /// sends them).
        /// </summary>
        public static InboundUpdateCheckResult CanUpdate(string inboundId, string receivableWarehouseId)
        {
            if (!IsSentToFulfillmentNetwork(inboundId))
            {
                return InboundUpdateCheckResult.Ok;
            }

            int kLieferantenBestellung = int.Parse(inboundId, CultureInfo.InvariantCulture);
            var order = Run(db => db.Query<SentOrder>(@"SELECT b.nStatus, ISNULL(w.cJfwid, N'') AS cJfwid FROM dbo.tLieferantenBestellung AS b
LEFT JOIN FulfillmentNetwork.tWarenlager AS w ON w.kWarenLager = b.kLager
WHERE b.kLieferantenBestellung = @kLieferantenBestellung", new { kLieferantenBestellung }));
            if (order.Count == 0)
            {
                return InboundUpdateCheckResult.InvalidState;
            }

            if (!string.Equals(order[0].cJfwid, receivableWarehouseId ?? string.Empty, System.StringComparison.OrdinalIgnoreCase))
            {
                return InboundUpdateCheckResult.WarhouseChangeRestricted;
            }

            return order[0].nStatus >= 5 ? InboundUpdateCheckResult.InvalidState : InboundUpdateCheckResult.Ok;
        }

        /// <summary>Sends the changed inbound to the fulfillment network.</summary>
        public static UpdateInboundResult UpdateInbound(string inboundId)
        {
            // Stand-in: the change goes to the fulfillment network's cloud, which does not run here; the result says so.
            return new UpdateInboundResult { HasError = true, Message = "The fulfillment network cannot be reached to update inbound " + inboundId + "." };
        }

        private static T Run<T>(System.Func<IDatabaseConnection, T> query)
        {
            using (var db = prireTec.DB.DatabaseConnection())
            {
                return query(db);
            }
        }

        private sealed class SentOrder
        {
            public int nStatus { get; set; }

            public string cJfwid { get; set; }
        }
    }
}
