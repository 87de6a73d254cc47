using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.B2BNetzwerk.Api.FulFillmentClient;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Domain.Contracts.Services.Base;
using CYLATRO.Domain.Contracts.Services.Authorization;
using CYLATRO.Domain.Contracts.Services.Environment;
using CYLATRO.Domain.Contracts.Services.License;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Shared.Logging;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Wawi.FulfillmentNetworkModule.Service;
using CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using melveFen.WawiKern;
using melveFen.WawiKern.CoreConnector;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Tests
{
    /// <summary>
    /// The fulfillment network as the core's start joins it: its services from the desktop container, the gateways on
    /// a fake connection, the network's server as its stand-in.
    /// </summary>
    [TestFixture]
    public class FulfillmentNetworkStartTests
    {
        /// <summary>The database and the login of the test: a fake connection, a signed-in user, the program's version.</summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly IDatabaseConnection _connection;
            private readonly IAuthorizationService _authorization;

            public TestModule(IDatabaseConnection connection, IAuthorizationService authorization)
            {
                _connection = connection;
                _authorization = authorization;
            }

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton<Func<IDatabaseConnection>>(() => _connection);
                typeRegistrar.AddSingleton(_authorization);
                var version = Substitute.For<IWawiVersionService>();
                version.GetCurrentWawiVersion().Returns(new Version(1, 0));
                typeRegistrar.AddSingleton(version);
            }
        }

        private static int FreierPort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// The core's start, then the test's database and login: the network as the desktop container hands it out.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void SetUp() => _stand = new melveFen.Tests.Verbindungsstand();

        [TearDown]
        public void TearDown() => _stand.Zuruecksetzen();

        private static IFulfillmentNetwork Starte(IDatabaseConnection connection)
        {
            WawiKernStartup.Run(0, false);
            // The user is signed in; the licences of the profile are those the licence service finds (none is stored).
            var profil = Substitute.For<IUserProfile>();
            profil.AuthorizedBenutzerKey.Returns(new BenutzerKey(1));
            profil.PrimaryBenutzerFirmaKey.Returns(new FirmaKey(1));
            profil.ProductLicenses.Returns(_ => DiContainer.Instance.GetInstance<ILicenseService>().GetAllProductLicenses().ToList());
            var authorization = Substitute.For<IAuthorizationService>();
            authorization.Login(Arg.Any<MandantKey>(), Arg.Any<BenutzerKey>()).Returns(new ServiceResponse<IUserProfile>(profil));
            DB.kAngemeldeterBenutzer = 1;
            cylatroMandant.AktuellerMandant = new cylatroMandant { kMandant = 1 };
            DiContainer.Instance.LoadModules(new ModuleBase[] { new TestModule(connection, authorization) });
            return DiContainer.Instance.GetInstance<IFulfillmentNetwork>();
        }

        [Test]
        public async Task Start_ResolvesTheNetwork_ItsSyncStopsAtTheLicence()
        {
            var connection = Substitute.For<IDatabaseConnection>();
            connection.Query<string>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new[] { "0" });
            var network = Starte(connection);
            Assert.That(network, Is.InstanceOf<Service.FulfillmentNetwork>());
            Assert.That(DiContainer.Instance.GetInstance<IMerchantTaskService>(), Is.InstanceOf<MerchantTaskService>());
            Assert.That(network.IsAuthenticated(), Is.False);

            var port = FreierPort();
            using (new FulfillmentServer.FulfillmentServer(port))
            {
                var adresse = $"http://127.0.0.1:{port}";
                // A fulfiller has registered a warehouse for the user "M": a task waits for it.
                new FulfillmentNetworkApi("F", new Version(1, 0), new BenutzerKey(2), new FirmaKey(2), adresse)
                    .SendFulfillmentWarehouseAsync(new FulfillmentWarehouseDto { Name = "Halle" }, "M");
                var log = new List<LogItem>();
                network.Log = log.Add;
                network.TestClientIp = adresse;

                await network.WorkerCall();

                // Without a valid licence no token goes out: the server refuses, the run raises it and ends there.
                Assert.That(log.Any(l => l.LogLevel == LogLevel.Danger && l.LogMessage == "Unauthorized"), Is.True);
                Assert.That(network.IsWorking, Is.False);
                connection.DidNotReceive().ExecuteScalar<int>(Arg.Is<string>(s => s.Contains("dbo.tWarenLager")), Arg.Any<object>(), Arg.Any<int?>());
                var offen = new FulfillmentNetworkApi("M", new Version(1, 0), new BenutzerKey(1), new FirmaKey(1), adresse).GetTasks("0", null);
                Assert.That(offen.MerchantTasks.Single().TaskType, Is.EqualTo(TaskType.NewWarehouse));
            }
        }

        [Test]
        public void StockAdjustment_WhileBusyAnEmptyList_TheWarehousesRunEndsAtTheLicence()
        {
            // The first adjustment waits in reading its last task id until the second has been asked for.
            var weiter = new ManualResetEventSlim();
            var connection = Substitute.For<IDatabaseConnection>();
            connection.Query<string>(Arg.Is<string>(s => s.Contains("FulfillmentNetwork.tWorker")), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(_ => { weiter.Wait(); return new[] { "0" }; });
            var network = (Service.FulfillmentNetwork)Starte(connection);
            var port = FreierPort();
            using (new FulfillmentServer.FulfillmentServer(port))
            {
                var log = new List<LogItem>();
                network.Log = log.Add;
                network.TestClientIp = $"http://127.0.0.1:{port}";

                var lauf = network.StockAdjustment("W1");
                var besetzt = network.StockAdjustment("W1");
                weiter.Set();

                Assert.That(besetzt.Status, Is.EqualTo(TaskStatus.RanToCompletion));
                Assert.That(besetzt.Result, Is.Empty);
                // Without a valid licence no token goes out: the server's refusal reaches the caller, no log is read.
                var fehler = Assert.ThrowsAsync<AggregateException>(() => lauf);
                Assert.That(fehler.InnerException.Message, Is.EqualTo("Unauthorized"));
                Assert.That(log.Any(l => l.LogLevel == LogLevel.Danger && l.LogMessage == "Unauthorized"), Is.True);
                Assert.That(network.IsWorking, Is.False);
                connection.DidNotReceive().Query<string>(Arg.Is<string>(s => s.Contains("dbo.tFulfillmentLog")), Arg.Any<object>(), Arg.Any<int?>());
            }
        }

        [Test]
        public void DatabaseLogging_ATasksEntryGoesToTheProgramsLog_ItsRowsToTheConnectionsDatabase()
        {
            const string datenbank = "Data Source=127.0.0.1,1;Initial Catalog=eazybusiness;Connect Timeout=1";
            var connection = Substitute.For<IDatabaseConnection>();
            connection.ConnectionString.Returns(datenbank);
            var wurzel = ((Hierarchy)LogManager.GetRepository()).Root;
            var programmLog = new MemoryAppender();
            wurzel.AddAppender(programmLog);
            try
            {
                Starte(connection);

                DiContainer.Instance.GetInstance<IMerchantTaskService>().ProcessTask(Substitute.For<IFulfillmentNetworkApi>(),
                    new MerchantTask { Id = "T1", TaskType = TaskType.DraderioMessage, Body = "Lager voll" });

                // The network's entries reach the program's log through the core's logging connector, at their level.
                var eintrag = programmLog.GetEvents().Single(e => e.LoggerName == typeof(LoggingService).FullName);
                Assert.That(eintrag.Level, Is.EqualTo(Level.Info));
                Assert.That(eintrag.RenderedMessage, Does.StartWith("DRADERIO:").And.Contain("Lager voll"));
                // The network's own rows (dbo.tFulfillmentLog) go to the database of the gateways' connection.
                Assert.That(FulfillmentNotificationService.ConnectionString, Is.EqualTo(datenbank));
            }
            finally
            {
                wurzel.RemoveAppender(programmLog);
            }
        }
    }
}
