/*
 * Checks that the customer management module shares one app state manager and that a subscription
 * ends on dispose. Modules load once per fixture, and the manager is reached both through
 * InstanceResolver and DiContainer, so the first test passes only if both give state that the same
 * actions drive.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using NUnit.Framework;

namespace CYLATRO.Wawi.Kundenverwaltung.Tests
{
    [TestFixture]
    public class AppStateManagerTests
    {
        [OneTimeSetUp]
        public void LoadModules()
        {
            DiContainer.Instance.LoadModules(new[] { new KundenverwaltungModule() });
        }

        [Test]
        public void ActivateKundeInWidget_ReachesSubscribersOfTheSharedState()
        {
            var gesehen = new List<KundeKey>();
            // The subscription is disposed before the assertion, yet the action inside the using
            // block must already have reached it.
            using (new InstanceResolver().GetInstance<IAppStateManager>().Subscribe(state => gesehen.Add(state.WidgetKunde)))
            {
                DiContainer.Instance.GetInstance<IAppStateManager>().Actions.ActivateKundeInWidget(new KundeKey(5));
            }

            Assert.That(gesehen, Is.EqualTo(new[] { new KundeKey(5) }));
        }

        [Test]
        public void Subscribe_EndsWithDispose()
        {
            var manager = DiContainer.Instance.GetInstance<IAppStateManager>();
            var aufrufe = 0;

            // Disposing at once must unregister the callback, so the later action leaves the count
            // at zero.
            manager.Subscribe(state => aufrufe++).Dispose();
            manager.Actions.ActivateKundeInWidget(new KundeKey(5));

            Assert.That(aufrufe, Is.EqualTo(0));
        }
    }
}
