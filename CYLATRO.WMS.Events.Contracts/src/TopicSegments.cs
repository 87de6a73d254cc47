/*
 * Defines the building blocks of event topics: fixed domain, noun and state segment values, the
 * contract every event payload implements, the publisher that sends a payload, and the scope a
 * payload declares. Payloads expose their topic parts as static members, so a publisher working
 * through a generic type parameter reads them from the type without needing an instance.
 */
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.WMS.Events.Contracts
{
    public static class TopicSegments
    {
        public static class Domains
        {
            public static readonly TopicDomain Packing = new("packing");
            public static readonly TopicDomain Shipping = new("shipping");
        }
        /// <summary>
        /// Segment texts are lowercase with hyphens between words, as in packaging-material or
        /// package-id.
        /// </summary>
        public static class Nouns
        {
            public static readonly TopicNoun Order = new("order");
            public static readonly TopicNoun Position = new("position");
            public static readonly TopicNoun Package = new("package");
            public static readonly TopicNoun PackagingMaterial = new("packaging-material");
            public static readonly TopicNoun Weight = new("weight");
            public static readonly TopicNoun ShippingMethod = new("shipping-method");
            public static readonly TopicNoun PackageId = new("package-id");
            public static readonly TopicNoun Label = new("label");
        }
        public static class States
        {
            public static readonly TopicState Started = new("started");
            public static readonly TopicState Booked = new("booked");
            public static readonly TopicState BookedPartially = new("booked-partially");
            public static readonly TopicState Created = new("created");
            public static readonly TopicState Added = new("added");
            public static readonly TopicState Updated = new("updated");
            public static readonly TopicState Removed = new("removed");
        }
    }

    public interface IWmsEventPayload
    {
        public static abstract TopicVersion Version { get; }

        public static abstract TopicDomain Domain { get; }

        public static abstract TopicNoun Noun { get; }

        public static abstract TopicState State { get; }

        public static abstract WmsEventScope Scope { get; }

        /// <summary>
        /// User and workstation are per-instance data, unlike the static topic parts. UserId is
        /// nullable, so an event can carry no acting user.
        /// </summary>
        public int? UserId { get; }
        public string Workstation { get; }
    }

    public interface IWmsEventPublisher
    {
        /// <summary>
        /// The class constraint limits payloads to reference types, and the IWmsEventPayload
        /// constraint lets the method reach the static abstract members through TEvent.
        /// </summary>
        public Task PublishAsync<TEvent>(TEvent eventPayload, CancellationToken cancellationToken = default)
            where TEvent : class, IWmsEventPayload;
    }

    /// <summary>
    /// Without explicit values, Host is 0, CloudPublic is 1 and CloudPrivate is 2, so an unset
    /// scope defaults to Host.
    /// </summary>
    public enum WmsEventScope
    {
        Host,
        CloudPublic,
        CloudPrivate
    }
}
