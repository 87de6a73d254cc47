/*
 * Carries the event raised when an order's shipping method changes, with the order, the new
 * shipping method id and the acting user and workstation. It is published under the
 * shipping-method noun with the updated state in version 1.
 */
using System;

namespace CYLATRO.WMS.Events.Contracts.Packing
{
    public sealed record PackingShippingMethodUpdatedPayload : IPackingEventPayload
    {
        public static TopicVersion Version => new(1);

        public PackingShippingMethodUpdatedPayload(int OrderId, int ShippingMethodId, int? UserId, string Workstation)
        {
            this.OrderId = OrderId;
            // Only the current method id is carried, and the payload holds no earlier value to
            // compare against.
            this.ShippingMethodId = ShippingMethodId;
            this.UserId = UserId;
            this.Workstation = Workstation;
        }

        public int OrderId { get; init; }

        public int ShippingMethodId { get; init; }

        public int? UserId { get; init; }

        public string Workstation { get; init; }

        public static TopicNoun Noun => TopicSegments.Nouns.ShippingMethod;

        public static TopicState State => TopicSegments.States.Updated;

        public static WmsEventScope Scope => WmsEventScope.CloudPublic;

        /// <summary>
        /// Returns the four values in constructor order.
        /// </summary>
        public void Deconstruct(out int OrderId, out int ShippingMethodId, out int? UserId, out string Workstation)
        {
            OrderId = this.OrderId;
            ShippingMethodId = this.ShippingMethodId;
            UserId = this.UserId;
            Workstation = this.Workstation;
        }
    }
}
