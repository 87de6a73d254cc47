using System;
using System.Collections.Generic;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Attributes.Base;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order
{
    /// <summary>
    /// An SCX event of a new order that a seller received on a channel, as the order creation
    /// (Classes/Sync/Scx/ScxOrderCreationService) takes it (in no file, written from its callers). The members the order
    /// creation cannot do without are marked <see cref="ScxRequiredAttribute"/>; its validation drops an event that lacks one.
    /// </summary>
    public class ScxChannelOrderEvent
    {
        [ScxRequired]
        public string EventId { get; set; }

        [ScxRequired]
        public string OrderId { get; set; }

        [ScxRequired]
        public string SellerId { get; set; }

        [ScxRequired]
        public string Channel { get; set; }

        /// <summary>The currency's ISO code (dbo.tWaehrung.cEAMapping).</summary>
        [ScxRequired]
        public string Currency { get; set; }

        /// <summary>"ACCEPTED", or a status that leaves the order pending.</summary>
        [ScxRequired]
        public string OrderStatus { get; set; }

        /// <summary>The order's language (ISO 639-1).</summary>
        public string Language { get; set; }

        public ScxOrderBuyer Buyer { get; set; }

        public ScxAddress BillingAddress { get; set; }

        public ScxAddress ShippingAddress { get; set; }

        [ScxRequired]
        public List<ScxOrderItem> OrderItems { get; set; }

        public string PaymentMethod { get; set; }

        public string PaymentReference { get; set; }

        public DateTime? PurchasedAt { get; set; }

        /// <summary>When the order last changed on the channel (UTC); the shop stock of its offers is taken as of then.</summary>
        public DateTime LastChangedAtUtc { get; set; }

        public string Note { get; set; }

        /// <summary>Whether the buyer asked for the old device to be taken back (WEEE).</summary>
        public bool WeeePickup { get; set; }

        public List<IScxOrderAdditionalData> AdditionalOrderData { get; set; }
    }
}
