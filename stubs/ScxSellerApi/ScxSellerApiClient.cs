// Stand-in for SCX's seller API client (the SCX host, not reachable here): it receives no events and acknowledges none.
using System.Collections.Generic;
using System.Threading;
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

        public void AcknowledgeEvents(int shopId, IEnumerable<string> eventIds)
        {
        }
    }
}
