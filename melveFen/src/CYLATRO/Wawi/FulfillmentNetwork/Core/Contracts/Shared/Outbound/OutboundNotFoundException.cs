using System;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Outbound
{
    /// <summary>The fulfillment network holds no outbound for the fulfilment order: it was never sent there.</summary>
    public class OutboundNotFoundException : Exception
    {
        public OutboundNotFoundException(string message)
            : base(message)
        {
        }
    }
}
