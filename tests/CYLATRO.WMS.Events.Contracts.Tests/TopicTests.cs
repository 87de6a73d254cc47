/*
 * Checks that each event payload type states its own topic parts (domain, noun, state and version)
 * through static members read without an instance, and that it states its publishing scope.
 */
using CYLATRO.WMS.Events.Contracts;
using CYLATRO.WMS.Events.Contracts.Packing;
using CYLATRO.WMS.Events.Contracts.Shipping;
using NUnit.Framework;

namespace CYLATRO.WMS.Events.Contracts.Tests
{
    [TestFixture]
    public class TopicTests
    {
        // A publisher reads the topic parts from the payload type alone, through the static abstract members.
        private static string Topic<TEvent>() where TEvent : class, IWmsEventPayload
            => $"{TEvent.Domain.Value}.{TEvent.Noun.Value}.{TEvent.State.Value}.v{TEvent.Version.Value}";

        [Test]
        public void PayloadTypesGiveTheirTopicAndScope()
        {
            Assert.That(Topic<PackingOrderBookedPayload>(), Is.EqualTo("packing.order.booked.v1"));
            Assert.That(Topic<PackingOrderBookedPartiallyPayload>(), Is.EqualTo("packing.order.booked-partially.v1"));
            Assert.That(Topic<PackingPackageIdCreatedPayload>(), Is.EqualTo("packing.package-id.created.v1"));
            Assert.That(Topic<ShippingLabelStartedPayload>(), Is.EqualTo("shipping.label.started.v1"));
            Assert.That(PackingOrderBookedPayload.Scope, Is.EqualTo(WmsEventScope.CloudPublic));
        }
    }
}
