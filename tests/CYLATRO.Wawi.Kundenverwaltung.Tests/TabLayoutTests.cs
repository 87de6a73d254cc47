/*
 * Tests tab layouts. It covers the layout serializer's round trip and its fallback for a missing
 * stored value, comparing the tab ids of two layouts, and merging tabs a stored layout lacks.
 */
using CYLATRO.Data.DataGateway.Gateways.Benutzer;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.Docking;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten.TabContainer;
using NUnit.Framework;

namespace CYLATRO.Wawi.Kundenverwaltung.Tests
{
    [TestFixture]
    public class TabLayoutTests
    {
        /// <summary>
        /// Every tab goes to container "Links" with its position as display index, and only the
        /// first is active; Layout("A", "B") gives A at 0 active and B at 1 inactive.
        /// </summary>
        private static TabLayout Layout(params string[] contentIds)
        {
            var items = new TabLayoutItem[contentIds.Length];
            for (var i = 0; i < contentIds.Length; i++)
            {
                items[i] = new TabLayoutItem("Links", contentIds[i], i, i == 0);
            }

            return new TabLayout(items);
        }

        [Test]
        public void LayoutSerializer_RoundTrip_KeepsPlacement()
        {
            var layout = StoredLayouts.Default;

            var gelesen = LayoutSerializer.Deserialize(LayoutSerializer.Serialize(layout), new TabLayout());

            Assert.That(gelesen.Items[4].ContainerId, Is.EqualTo(KundeBearbeitenContainerIds.RightContainer));
            Assert.That(gelesen.Items[5].DisplayIndex, Is.EqualTo(4));
            Assert.That(gelesen.Items[5].IsActive, Is.False);
        }

        [Test]
        public void LayoutSerializer_WithoutStoredValue_GivesFallback()
        {
            var fallback = StoredLayouts.Default;

            // A null stored value must return the very fallback instance passed in, not a copy.
            Assert.That(LayoutSerializer.Deserialize(null, fallback), Is.SameAs(fallback));
        }

        [Test]
        public void AllTabItemIdsAreEqual_IgnoresOrderButCountsDuplicates()
        {
            Assert.That(Layout("A", "B").AllTabItemIdsAreEqual(Layout("B", "A")), Is.True);
            // Both sides hold two ids, but A twice against A and B must not match, so each id's
            // count matters, not just its presence.
            Assert.That(Layout("A", "A").AllTabItemIdsAreEqual(Layout("A", "B")), Is.False);
        }

        [Test]
        public void CopyNonExistentLayoutItems_AddsOnlyMissingTabs()
        {
            var gespeichert = Layout("Adressen", "Tickets");

            var layout = gespeichert.CopyNonExistentLayoutItems(Layout("Tickets", "EigeneFelder"));

            Assert.That(layout.Items, Has.Count.EqualTo(3));
            // Tabs already stored keep their objects; only EigeneFelder, absent from the stored
            // layout, is appended as the third item.
            Assert.That(layout.Items[1], Is.SameAs(gespeichert.Items[1]));
            Assert.That(layout.Items[2].ContentId, Is.EqualTo("EigeneFelder"));
        }
    }
}
