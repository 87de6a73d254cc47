using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Wawi.FulfillmentNetworkModule.Service;
using NUnit.Framework;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Tests
{
    [TestFixture]
    public class FulfillmentNetworkModuleTests
    {
        [Test]
        public void LoadModules_InitializesTheModule_ItsServicesAreRegistered()
        {
            DiContainer.Instance.LoadModules(new ModuleBase[] { new FulfillmentNetworkModule() });

            Assert.That(DiContainer.Instance.GetInstance<IFulfillmentNotificationService>(), Is.InstanceOf<FulfillmentNotificationService>());
        }
    }
}
