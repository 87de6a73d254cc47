using System.Collections.Generic;

namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders
{
    /// <summary>
    /// A return that a channel reports for an order of a seller (in no file, written from the return service that takes it,
    /// <c>ScxOrderReturnService</c>): the returned lines, and the return's tracking where the buyer sends it with one.
    /// </summary>
    public class ScxOrderReturnEvent
    {
        public string EventId { get; set; }

        public string SellerId { get; set; }

        public string Channel { get; set; }

        public string OrderId { get; set; }

        /// <summary>The channel's id of the return; a return already kept under it is not created again.</summary>
        public string ChannelReturnId { get; set; }

        public List<ScxOrderReturnItem> OrderItem { get; set; } = new List<ScxOrderReturnItem>();

        public ScxOrderReturnTracking ReturnTracking { get; set; }
    }
}
