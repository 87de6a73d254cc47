/*
 * Tests two actions. The notes control's save action follows the order shown and gives its
 * handlers an element carrying that order and its notes. An action from
 * ActionFactory.ForSingleArgumentReduced stays disabled for two items or for an item its predicate
 * rejects, and it runs with the single accepted item.
 */
using melveFen.Forms.Verkaufsverwaltung;
using melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Forms;
using NSubstitute;
using NUnit.Framework;
using talteNor.Actions;

namespace melveFen.Tests
{
    /// <summary>
    /// The notes panel of a subscription: its save action, built by the action factory, is enabled only once an
    /// order is shown and runs its handlers with the edited notes of that order.
    /// </summary>
    [TestFixture]
    public class ElementActionTests
    {
        [Test]
        public void HinweisBearbeitenAction_FollowsTheOrderAndRunsWithTheEditedNotes()
        {
            using (var control = new AbonnementHinweiseControl())
            {
                // The cast exposes Enabled and Fire so the test can drive the action directly;
                // with no DataSource yet, the action starts disabled.
                var action = (ElementAction<HinweiseÄndernAction>)control.HinweisBearbeitenAction;
                Assert.That(action.Enabled, Is.False);

                var auftrag = Substitute.For<IVerkaufsvorgangDetail>();
                // Sonstiges holds the notes text that the element should later expose as Hinweis.
                auftrag.Sonstiges.Returns("Bitte klingeln");
                control.DataSource = auftrag;
                Assert.That(action.Enabled, Is.True);

                HinweiseÄndernAction element = null;
                // The handler keeps the element from the run arguments so the asserts can inspect
                // it after Fire.
                control.HinweisBearbeitenAction.Run += (sender, e) => element = e.Element;
                action.Fire();

                Assert.That(element.DataSource, Is.SameAs(auftrag));
                Assert.That(element.Hinweis, Is.EqualTo("Bitte klingeln"));
            }
        }

        [Test]
        public void ForSingleArgumentReduced_RunsWithTheOneSelectedItemOnly()
        {
            // The predicate rejects only the item "gesperrt".
            var action = ActionFactory.ForSingleArgumentReduced<string>(item => item != "gesperrt");
            string element = null;
            action.Run += (sender, e) => element = e.Element;

            // Two items keep the action disabled, even though both pass the predicate.
            action.Element = new[] { "a", "b" };
            Assert.That(action.Enabled, Is.False);
            action.Element = new[] { "gesperrt" };
            Assert.That(action.Enabled, Is.False);
            action.Element = new[] { "a" };
            action.Fire();
            Assert.That(element, Is.EqualTo("a"));
        }
    }
}
