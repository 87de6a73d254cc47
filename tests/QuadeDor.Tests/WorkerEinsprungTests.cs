/*
 * Drives four background entry points of CQuadeDor and expects each to return 0. The workflow
 * tests point prireTec.DB.Verbindung at one FakeConnection from Datenbank and then check the
 * parameters it recorded. The network test swaps IFulfillmentNetwork in DiContainer through
 * NetzwerkModule and waits on a semaphore for the background pass. The start-hook test uses a fake
 * that answers nothing. In all but that last test, CppHooks.Instance.ValidateClosing is called
 * after the entry point returns and before the assertions, and TearDown points Verbindung back at
 * ConnectionFactory so no fake outlives its test.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using melveFen.Classes.CppConnector;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using Fake = drariLin.Tests.FakeConnection;

namespace QuadeDor.Tests
{
    /// <summary>
    /// What the main program starts in the background: a workflow on an object it names, the workflow worker that runs the
    /// queued workflows, the fulfillment network's worker, and the start hooks of a worker; the record layer is a fake.
    /// </summary>
    [TestFixture]
    public class WorkerEinsprungTests
    {
        [SetUp]
        public void Start() => WawiKernStartup.Run(0, false);

        /// <summary>
        /// Each test that installs a fake leaves it in Verbindung, so this puts the factory back
        /// and later fixtures talk to their own connection.
        /// </summary>
        [TearDown]
        public void TearDown() => prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;

        /// <summary>The order 42, its workflow 9 for the event "paid" (4) with one action, which is logged.</summary>
        private static Fake Datenbank()
        {
            // Statements are matched by their start, so a branch answers whatever parameters come
            // with it. Any other statement gets null.
            var fake = new Fake((sql, p) =>
            {
                // Echoes the requested key back: asked for @pk0 = 42, it gives order 42 numbered
                // A-42, so the assertions can tie the read to the object the entry point named.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag"))
                    return Fake.Row("kAuftrag", p["@pk0"], "cAuftragsNr", "A-42");
                // Unlike the handler in WorkflowEreignisTests, this answers every workflow lookup
                // with workflow 9 whatever nObjekt and nEvent are. Only the assertions check that
                // 6 and 4 were passed.
                if (sql.StartsWith("SELECT * FROM tWorkflow WHERE"))
                    return Fake.Row("kWorkflow", 9, "cName", "Bezahlt", "nObjekt", 6, "nEvent", 4, "nPos", 1);
                if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow"))
                    return Fake.Row("kWorkflowAktion", 12, "kWorkflow", 9, "nPos", 1, "cAktion", "<keineAktion/>");
                if (sql.StartsWith("SELECT kWorkflowQueue, kWorkflow, kObjektPk FROM dbo.tWorkflowQueue"))
                    return Fake.Row("kWorkflowQueue", 70, "kWorkflow", 9, "kObjektPk", 42);
                if (sql.StartsWith("INSERT INTO tWorkflowLog"))
                    return Fake.Row("kWorkflowLog", 1);
                // The TOP 0 read of tWorkflowLog gets one row naming the log's columns, among them
                // kWorkflowAktion and kObjektPk, which the assertions read from the insert.
                if (sql.StartsWith("SELECT TOP 0 * FROM tWorkflowLog"))
                    return Fake.Row("kWorkflowLog", 0, "kWorkflow", 0, "kWorkflowAktion", 0, "kObjektPk", 0, "kBenutzer", 0,
                        "dDatum", System.DateTime.Now, "cLog", "", "cArbeitsplatz", "", "cObjectId", "", "nTyp", 0, "uniqueId", "");
                return null;
            });
            // A lambda handing back the same instance means every connection opened during the
            // call records into this one fake.
            prireTec.DB.Verbindung = () => fake;
            return fake;
        }

        [Test]
        public void StarteWorkflow_RunsTheWorkflowsOfTheEventOnTheNamedObject()
        {
            var fake = Datenbank();

            // After the four leading strings come 3, then object kind 6, key 42 and event 4, the
            // values the assertions below find in the reads.
            Assert.That(new CQuadeDor().CYLATRO_StarteWorkflow("127.0.0.1,1", "eazybusiness", "sa", "x", 3, 6, 42, 4), Is.EqualTo(0));
            CppHooks.Instance.ValidateClosing();

            Assert.That(fake.Sent("SELECT * FROM Verkauf.tAuftrag").Single()["@pk0"], Is.EqualTo(42));
            Assert.That(fake.Sent("SELECT * FROM tWorkflow WHERE nObjekt").Select(p => (p["@nObjekt"], p["@nEvent"])), Is.EqualTo(new[] { ((object)6, (object)4) }));
            Assert.That((fake.Inserted("tWorkflowLog", "kWorkflowAktion"), fake.Inserted("tWorkflowLog", "kObjektPk")), Is.EqualTo((12, 42)));
        }

        [Test]
        public void StartWorkflowWorker_RunsTheQueuedWorkflowOnItsObject_AndTakesItFromTheQueue()
        {
            var fake = Datenbank();

            // No object or event is passed here: the worker takes both from queue entry 70, which
            // yields workflow 9 on object 42.
            Assert.That(new CQuadeDor().CYLATRO_StartWorkflowWorker("127.0.0.1,1", "eazybusiness", "sa", "x", 3), Is.EqualTo(0));
            CppHooks.Instance.ValidateClosing();

            Assert.That(fake.Sent("SELECT * FROM Verkauf.tAuftrag").Single()["@pk0"], Is.EqualTo(42));
            Assert.That((fake.Inserted("tWorkflowLog", "kWorkflowAktion"), fake.Inserted("tWorkflowLog", "kObjektPk")), Is.EqualTo((12, 42)));
            Assert.That(fake.Sent("DELETE FROM dbo.tWorkflowQueue").Single()["@kWorkflowQueue"], Is.EqualTo(70));
        }

        private sealed class NetzwerkModule : ModuleBase
        {
            private readonly IFulfillmentNetwork _netzwerk;

            public NetzwerkModule(IFulfillmentNetwork netzwerk) => _netzwerk = netzwerk;

            /// <summary>The fake, or without one the network of the program again.</summary>
            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                // With null, the program's own FulfillmentNetwork type is registered again, which
                // the network test's finally block relies on to undo its substitute.
                if (_netzwerk == null)
                    typeRegistrar.RegisterTypeInstance<IFulfillmentNetwork, CYLATRO.Wawi.FulfillmentNetworkModule.Service.FulfillmentNetwork>();
                else
                    typeRegistrar.AddSingleton(_netzwerk);
            }
        }

        [Test]
        public void StartFulfillmentNetworkWorker_RunsAPassOfTheNetworksSync()
        {
            var fake = Substitute.For<IFulfillmentNetwork>();
            var gerufen = new SemaphoreSlim(0);
            // Each call of WorkerCall releases the semaphore and returns a completed task, so the
            // test learns when the background worker has made its pass.
            fake.WorkerCall().Returns(_ =>
            {
                gerufen.Release();
                return Task.CompletedTask;
            });
            DiContainer.Instance.LoadModules(new ModuleBase[] { new NetzwerkModule(fake) });
            try
            {
                Assert.That(new CQuadeDor().CYLATRO_StartFulfillmentNetworkWorker("127.0.0.1,1", "eazybusiness", "sa", "x", 3), Is.EqualTo(0));

                // Waits at most 60000 ms. A worker that never calls makes this false and fails the
                // test instead of hanging it.
                Assert.That(gerufen.Wait(60000), Is.True);
                CppHooks.Instance.ValidateClosing();
                fake.Received(1).WorkerCall();
            }
            finally
            {
                DiContainer.Instance.LoadModules(new ModuleBase[] { new NetzwerkModule(null) });
            }
        }

        /// <summary>A worker runs the start hooks that start with the worker (the identity seeds), not the others (the pick lists' session ids).</summary>
        [Test]
        public void ValidateStarting_OfAWorker_RunsTheHooksThatStartWithTheWorker()
        {
            var fake = new Fake((sql, p) => null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // The trailing 1 is the case under test, a worker's start. Verbindung is not reset
                // in finally because TearDown does that.
                Assert.That(new CQuadeDor().CYLATRO_ValidateStarting("127.0.0.1,1", "eazybusiness", "sa", "x", 3, 1), Is.EqualTo(0));

                Assert.That(fake.Sent("EXEC DB.spInitIdentitySeeds"), Has.Count.EqualTo(1));
                Assert.That(fake.Statements.Any(s => s.Key.Contains("DBCC CHECKIDENT ('tSessionId'")), Is.False);
            }
            finally
            {
                // Clears IstWorker after the call, so tests that follow do not run as a worker.
                CppHooks.Instance.IstWorker = false;
            }
        }
    }
}
