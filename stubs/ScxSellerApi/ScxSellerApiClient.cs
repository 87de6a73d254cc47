// Stand-in for SCX's seller API client (the SCX host, not reachable here): it receives no events and acknowledges none.
using System.Collections.Generic;
using System.Threading;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;

namespace ScxSellerApi
{
    public class ScxSellerApiClient : IScxSellerApiClient
    {
        public IList<ScxChannelOrderEvent> GetChannelOrderEvents(int shopId, CancellationToken cancellationToken)
        {
            return new List<ScxChannelOrderEvent>();
        }

        // Stand-in: the SCX host cannot be reached here, so it holds no order status updates.
        public IList<ScxOrderStatusUpdateEvent> GetOrderStatusUpdateEvents(int shopId, CancellationToken cancellationToken)
        {
            return new List<ScxOrderStatusUpdateEvent>();
        }

        // Stand-in: the SCX host cannot be reached here, so it holds no cancellation requests.
        public IList<ScxOrderCancellationRequestEvent> GetOrderCancellationRequestEvents(int shopId, CancellationToken cancellationToken)
        {
            return new List<ScxOrderCancellationRequestEvent>();
        }

        // Stand-in: the SCX host cannot be reached here, so it holds no denied cancellations.
        public IList<ScxOrderCancellationDeniedEvent> GetOrderCancellationDeniedEvents(int shopId, CancellationToken cancellationToken)
        {
            return new List<ScxOrderCancellationDeniedEvent>();
        }

        // Stand-in: the SCX host cannot be reached here, so it holds no returns.
        public IList<ScxOrderReturnEvent> GetOrderReturnEvents(int shopId, CancellationToken cancellationToken)
        {
            return new List<ScxOrderReturnEvent>();
        }

        // Stand-in: the SCX host cannot be reached here, so it holds no answers to returns.
        public IList<ScxOrderReturnProcessingResultEvent> GetOrderReturnProcessingResultEvents(int shopId, CancellationToken cancellationToken)
        {
            return new List<ScxOrderReturnProcessingResultEvent>();
        }

        // Stand-in: the SCX host cannot be reached here, so it holds no address updates.
        public IList<ScxOrderAddressUpdateEvent> GetOrderAddressUpdateEvents(int shopId, CancellationToken cancellationToken)
        {
            return new List<ScxOrderAddressUpdateEvent>();
        }

        public void AcknowledgeEvents(int shopId, IEnumerable<string> eventIds)
        {
        }
    }
}
