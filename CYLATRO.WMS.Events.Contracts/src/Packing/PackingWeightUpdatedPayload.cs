/*
 * Carries the event raised when the weight of a package in an order is updated, together with the
 * acting user and workstation. It maps to the weight noun, updated state, version 1 and
 * cloud-public scope.
 */
using System;

namespace CYLATRO.WMS.Events.Contracts.Packing
{
    public sealed record PackingWeightUpdatedPayload : IPackingEventPayload
    {
        public static TopicVersion Version => new(1);

        public PackingWeightUpdatedPayload(int OrderId, string PackageId, decimal Weight, int? UserId, string Workstation)
        {
            this.OrderId = OrderId;
            this.PackageId = PackageId;
            // Weight is a plain decimal with no unit attached and no range check, so zero or
            // negative values pass through as given.
            this.Weight = Weight;
            this.UserId = UserId;
            this.Workstation = Workstation;
        }

        public int OrderId { get; init; }

        public string PackageId { get; init; }

        public decimal Weight { get; init; }

        public int? UserId { get; init; }

        public string Workstation { get; init; }

        public static TopicNoun Noun => TopicSegments.Nouns.Weight;

        public static TopicState State => TopicSegments.States.Updated;

        public static WmsEventScope Scope => WmsEventScope.CloudPublic;

        public void Deconstruct(out int OrderId, out string PackageId, out decimal Weight, out int? UserId, out string Workstation)
        {
            OrderId = this.OrderId;
            PackageId = this.PackageId;
            Weight = this.Weight;
            UserId = this.UserId;
            Workstation = this.Workstation;
        }
    }
}
