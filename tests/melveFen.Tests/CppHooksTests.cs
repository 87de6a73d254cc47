using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using melveFen.Classes.CppConnector;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The workers that the main program starts (CppHooks): a start runs a pass in the background, a second start
    /// while it runs starts none beside it, and the host's closing waits for the running pass.
    /// </summary>
    [TestFixture]
    public class CppHooksTests
    {
        private static readonly IFulfillmentNetwork FulfillmentNetwork = Substitute.For<IFulfillmentNetwork>();

        private class FulfillmentNetworkModule : ModuleBase
        {
            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(FulfillmentNetwork);
            }
        }

        [Test]
        public void FulfillmentNetworkWorker_RunsOnePassAtATime_AndClosingWaitsForIt()
        {
            DiContainer.Instance.LoadModules(new ModuleBase[] { new FulfillmentNetworkModule() });
            var abgleich = new TaskCompletionSource<bool>();
            var gerufen = new SemaphoreSlim(0);
            FulfillmentNetwork.WorkerCall().Returns(_ =>
            {
                gerufen.Release();
                return abgleich.Task;
            });

            CppHooks.Instance.StartFulfillmentNetworkWorker();
            Assert.That(gerufen.Wait(60000), Is.True);
            CppHooks.Instance.StartFulfillmentNetworkWorker();
            var schliessen = Task.Run(() => CppHooks.Instance.ValidateClosing());

            Assert.That(schliessen.Wait(300), Is.False);
            abgleich.SetResult(true);
            Assert.That(schliessen.Wait(60000), Is.True);
            Assert.That(schliessen.Result, Is.True);
            FulfillmentNetwork.Received(1).WorkerCall();
        }
    }
}
