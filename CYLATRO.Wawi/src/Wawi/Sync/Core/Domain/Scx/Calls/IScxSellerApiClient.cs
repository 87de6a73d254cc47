using System.Collections.Generic;
using System.Threading;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls
{
    /// <summary>
    /// The client of SCX's seller API (the SCX host, not this program) as the SCX sync's order step calls it: the new channel
    /// order events of a seller shop, and the acknowledgement of those the Wawi has taken, so SCX does not hand them out
    /// again. No file holds the client or names its address, routes or wire form; the name and the two members are written
    /// from what the order step hands on (<c>ScxOrderCreationService.CreateScxAuftrag</c>).
    /// </summary>
    public interface IScxSellerApiClient
    {
        /// <summary>The seller shop's (dbo.tShopScx.kShop) channel order events that SCX holds for it.</summary>
        IList<ScxChannelOrderEvent> GetChannelOrderEvents(int shopId, CancellationToken cancellationToken);

        /// <summary>The seller shop's order status update events that SCX holds for it (taken by <c>ScxOrderStatusUpdateService</c>).</summary>
        IList<ScxOrderStatusUpdateEvent> GetOrderStatusUpdateEvents(int shopId, CancellationToken cancellationToken);

        /// <summary>The channels' requests to cancel lines of the seller shop's orders (taken by <c>ScxOrderCancellationService</c>).</summary>
        IList<ScxOrderCancellationRequestEvent> GetOrderCancellationRequestEvents(int shopId, CancellationToken cancellationToken);

        /// <summary>The channels' denials of cancellations the seller shop asked for (taken by <c>ScxOrderCancellationService</c>).</summary>
        IList<ScxOrderCancellationDeniedEvent> GetOrderCancellationDeniedEvents(int shopId, CancellationToken cancellationToken);

        /// <summary>The returns that the channels report for the seller shop's orders (taken by <c>ScxOrderReturnService</c>).</summary>
        IList<ScxOrderReturnEvent> GetOrderReturnEvents(int shopId, CancellationToken cancellationToken);

        /// <summary>The channels' answers to the returns the seller shop handed them (taken by <c>ScxOrderReturnService</c>).</summary>
        IList<ScxOrderReturnProcessingResultEvent> GetOrderReturnProcessingResultEvents(int shopId, CancellationToken cancellationToken);

        /// <summary>The channels' new addresses of the seller shop's orders (taken by <c>ScxOrderAddressUpdateService</c>).</summary>
        IList<ScxOrderAddressUpdateEvent> GetOrderAddressUpdateEvents(int shopId, CancellationToken cancellationToken);

        /// <summary>Tells SCX that the Wawi has taken the seller shop's events.</summary>
        void AcknowledgeEvents(int shopId, IEnumerable<string> eventIds);
    }
}
