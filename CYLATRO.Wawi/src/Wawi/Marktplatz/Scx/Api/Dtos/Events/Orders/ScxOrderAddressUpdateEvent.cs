using CYLATRO.Wawi.Sync.Core.Domain.Scx.Attributes.Base;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;

namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders
{
    /// <summary>
    /// New addresses of a seller's order on a channel (in no file, written from the address service that takes it,
    /// <c>ScxOrderAddressUpdateService</c>): the buyer, the billing and the shipping address, each where it changed. The
    /// order's number, seller and channel are what the update needs to find its order.
    /// </summary>
    public class ScxOrderAddressUpdateEvent
    {
        public string EventId { get; set; }

        [ScxRequired]
        public string SellerId { get; set; }

        [ScxRequired]
        public string Channel { get; set; }

        [ScxRequired]
        public string OrderId { get; set; }

        public ScxOrderBuyer Buyer { get; set; }

        public ScxAddress BillingAddress { get; set; }

        public ScxAddress ShippingAddress { get; set; }
    }
}
