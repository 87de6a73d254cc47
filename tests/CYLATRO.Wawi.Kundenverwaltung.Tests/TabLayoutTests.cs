using CYLATRO.Wawi.Kundenverwaltung.Contracts.Docking;
using NUnit.Framework;

namespace CYLATRO.Wawi.Kundenverwaltung.Tests
{
    [TestFixture]
    public class TabLayoutTests
    {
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
        public void AllTabItemIdsAreEqual_IgnoresOrderButCountsDuplicates()
        {
            Assert.That(Layout("A", "B").AllTabItemIdsAreEqual(Layout("B", "A")), Is.True);
            Assert.That(Layout("A", "A").AllTabItemIdsAreEqual(Layout("A", "B")), Is.False);
        }

        [Test]
        public void CopyNonExistentLayoutItems_AddsOnlyMissingTabs()
        {
            var gespeichert = Layout("Adressen", "Tickets");

            var layout = gespeichert.CopyNonExistentLayoutItems(Layout("Tickets", "EigeneFelder"));

            Assert.That(layout.Items, Has.Count.EqualTo(3));
            Assert.That(layout.Items[1], Is.SameAs(gespeichert.Items[1]));
            Assert.That(layout.Items[2].ContentId, Is.EqualTo("EigeneFelder"));
        }
    }
}
