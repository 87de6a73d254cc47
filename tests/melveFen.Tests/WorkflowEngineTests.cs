/*
 * Tests the workflow engine against a fake database connection that picks its answer by the start
 * of each SQL text and, for some queries, by its parameters. SetUp runs the core's start, resets
 * the two static switches that steer the answers and installs the fake through the static
 * DB.Verbindung hook. TearDown puts the factory back. Each test fires events through the connector
 * it takes from the container, or starts the worker through CppHooks, and then calls
 * ValidateClosing. It then asserts on the statements the fake recorded and on the values inserted
 * into tWorkflowLog.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.CoreConnector;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Startup;
using melveFen.Classes.Tools;
using melveFen.WawiKern;
using melveFen.Workflows.Core;
using NUnit.Framework;
using prireTec;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Tests
{
    /// <summary>
    /// The workflow engine as the core's start joins it: an event at an order reaches the workflows stored for it, their
    /// actions are read and run, and what happened goes to the workflow log; the workflow worker runs the workflows
    /// waiting in the queue. The database is a fake connection.
    /// </summary>
    [TestFixture]
    public class WorkflowEngineTests
    {
        /// <summary>
        /// Created fresh in each SetUp, so a test's Sent and Inserted checks see only that test's
        /// statements.
        /// </summary>
        private FakeConnection _connection;

        /// <summary>"Alle Workflows deaktivieren" as tOptions holds it.</summary>
        private static bool _deaktiviert;

        /// <summary>The comparison value of the order workflow's condition on its order number; null: it has none.</summary>
        private static string _vergleichswert;

        [SetUp]
        public void Verbinden()
        {
            // The core's start runs first; the container lookups and CppHooks calls in the tests
            // come after it.
            WawiKernStartup.Run(0, false);
            // Both switches are static because Antwort is static; a previous test may have left
            // either one set.
            _deaktiviert = false;
            _vergleichswert = null;
            // Antwort is the answer function; for any SQL it does not recognise it returns null,
            // which means no rows.
            _connection = new FakeConnection(Antwort);
            // DB.Verbindung is a static hook, so whatever goes through it during the test reaches
            // this one fake until TearDown.
            DB.Verbindung = () => _connection;
        }

        [TearDown]
        public void Trennen()
        {
            // Without this restore the fake would stay in the static hook for later fixtures.
            DB.Verbindung = DB.ConnectionFactory;
        }

        /// <summary>
        /// Each branch tests a prefix and, where parameters are read, casts them to int, so the
        /// fake's parameter values must be ints. Null stands for an empty result.
        /// </summary>
        private static DataTable Antwort(string sql, IDictionary<string, object> parameter)
        {
            // With the switch off this falls through to null, so tOptions has no rows and no
            // option is set.
            if (sql.StartsWith("SELECT cKey, cValue FROM tOptions") && _deaktiviert)
                return FakeConnection.Row("cKey", "WorkflowsDeaktivieren", "cValue", "1");
            // Only workflow 3 gets a condition, and only when a test sets a comparison value. The
            // condition is the serialized property path cAuftragsNr of DispatchableAuftrag,
            // compared with Gleich.
            if (sql.StartsWith("SELECT cEigenschaft, nOperator, cVergleichswert FROM dbo.tWorkflowBedingung") && (int)parameter["@kWorkflow"] == 3 && _vergleichswert != null)
                return FakeConnection.Row("cEigenschaft", new WorkflowEigenschaftList { new WorkflowEigenschaft("cAuftragsNr", typeof(DispatchableAuftrag).FullName) }.ToXml(),
                    "nOperator", (int)WorkflowBedingungOperator.Gleich, "cVergleichswert", _vergleichswert);
            // Every order load gives order 42 numbered A-42, the value the condition tests compare
            // against.
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag"))
                return FakeConnection.Row("kAuftrag", 42, "cAuftragsNr", "A-42");
            // The order-created test expects workflow 3, which comes back only for kind 6 with
            // event 1, so that event has to query this pair.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nObjekt"] == 6 && (int)parameter["@nEvent"] == 1)
                return FakeConnection.Row("kWorkflow", 3, "cName", "Neuer Auftrag", "nObjekt", 6, "nEvent", 1, "nPos", 1);
            // Customer 7 has number K-7, which the customer test expects as the log's cObjectId.
            if (sql.StartsWith("SELECT * FROM tKunde"))
                return FakeConnection.Row("kKunde", 7, "cKundenNr", "K-7");
            // Kind 5 with event 1 gives workflow 4, the one the customer test expects in the log.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nObjekt"] == 5 && (int)parameter["@nEvent"] == 1)
                return FakeConnection.Row("kWorkflow", 4, "cName", "Neuer Kunde", "nObjekt", 5, "nEvent", 1, "nPos", 1);
            // Articles, supplier orders and delivery notes each load as one row that carries only
            // its key.
            if (sql.StartsWith("SELECT * FROM tArtikel"))
                return FakeConnection.Row("kArtikel", 21);
            if (sql.StartsWith("SELECT * FROM tLieferantenBestellung"))
                return FakeConnection.Row("kLieferantenBestellung", 22);
            if (sql.StartsWith("SELECT * FROM tLieferschein"))
                return FakeConnection.Row("kLieferschein", 23);
            // Kinds 1, 3 and 7 each get one workflow keyed 10 plus the kind, so kind 3 gives
            // workflow 13. The asked event is echoed back. The fulfilment test tells the three
            // lookups apart by the workflow keys they then request actions for.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && new[] { 1, 3, 7 }.Contains((int)parameter["@nObjekt"]))
                return FakeConnection.Row("kWorkflow", 10 + (int)parameter["@nObjekt"], "cName", "Fulfillment", "nObjekt", parameter["@nObjekt"],
                    "nEvent", parameter["@nEvent"], "nPos", 1);
            // A workflow loaded by its key is always workflow 3, whichever key is asked.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE [kWorkflow]"))
                return FakeConnection.Row("kWorkflow", 3, "cName", "Nachgeholt", "nObjekt", 6, "nEvent", 1, "nPos", 1);
            // Whatever workflow is asked, one action 8 comes back with this XML. The first test
            // expects running it to be logged as a failure.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow"))
                return FakeConnection.Row("kWorkflowAktion", 8, "kWorkflow", 3, "nPos", 1, "cAktion", "<keineAktion/>");
            // The queue holds one entry, 11, for workflow 3 on object 42.
            if (sql.StartsWith("SELECT kWorkflowQueue"))
                return FakeConnection.Row("kWorkflowQueue", 11, "kWorkflow", 3, "kObjektPk", 42);
            // An insert into the log returns the new key 1.
            if (sql.StartsWith("INSERT INTO tWorkflowLog"))
                return FakeConnection.Row("kWorkflowLog", 1);
            // The schema read of tWorkflowLog: one row whose values give the columns and their
            // types.
            if (sql.StartsWith("SELECT TOP 0 * FROM tWorkflowLog"))
                return FakeConnection.Row("kWorkflowLog", 0, "kWorkflow", 0, "kWorkflowAktion", 0, "kObjektPk", 0, "kBenutzer", 0,
                    "dDatum", System.DateTime.Now, "cLog", "", "cArbeitsplatz", "", "cObjectId", "", "nTyp", 0, "uniqueId", "");
            return null;
        }

        [Test]
        public void OrderCreated_RunsTheStoredWorkflow_AndLogsItsFailingAction()
        {
            // Order 42 is created; the statements asserted below are the ones recorded up to
            // ValidateClosing.
            DiContainer.Instance.GetInstance<IWorkflowDispatcherCoreConnector>().ExecuteWorkflowAuftragErstelltEvent(42);
            CppHooks.Instance.ValidateClosing();

            // Exactly one action lookup, for workflow 3, shows that the stored workflow was
            // reached.
            Assert.That(_connection.Sent("SELECT * FROM tWorkflowAktion").Single()["@kWorkflow"], Is.EqualTo(3));
            // The log row ties workflow 3, its action 8 and order 42 together, and its nTyp must
            // be 3.
            Assert.That(_connection.Inserted("tWorkflowLog", "kWorkflow"), Is.EqualTo(3));
            Assert.That(_connection.Inserted("tWorkflowLog", "kWorkflowAktion"), Is.EqualTo(8));
            Assert.That(_connection.Inserted("tWorkflowLog", "kObjektPk"), Is.EqualTo(42));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.EqualTo(3));
        }

        /// <summary>
        /// The order loads as A-42. The list A-41;A-42 is expected to let the workflow run; A-43 is
        /// expected to stop it before its actions are read.
        /// </summary>
        [TestCase("A-41;A-42", true)]
        [TestCase("A-43", false)]
        public void OrderCreated_RunsTheStoredWorkflowOnlyWhereItsConditionOnTheOrderNumberHolds(string vergleichswert, bool laeuft)
        {
            // Makes Antwort hand workflow 3 its condition with this comparison value.
            _vergleichswert = vergleichswert;

            DiContainer.Instance.GetInstance<IWorkflowDispatcherCoreConnector>().ExecuteWorkflowAuftragErstelltEvent(42);
            CppHooks.Instance.ValidateClosing();

            // In both cases the condition is read once, for workflow 3.
            Assert.That(_connection.Sent("SELECT cEigenschaft").Single()["@kWorkflow"], Is.EqualTo(3));
            // The action lookup is the sign that the workflow ran: one when the condition holds,
            // none otherwise.
            Assert.That(_connection.Sent("SELECT * FROM tWorkflowAktion").Count, Is.EqualTo(laeuft ? 1 : 0));
        }

        [Test]
        public void ConditionValues_ReadAsANullableEnumOrTimeSpan_AreParsedFromTheirText()
        {
            // The targets are nullable types, so the converter has to parse into the underlying
            // enum or TimeSpan; 01:30:00 is 90 minutes.
            Assert.That(melveFen.Workflows.Helper.WorkflowBedingungWertConverter.Convert("Friday", typeof(System.DayOfWeek?)), Is.EqualTo(System.DayOfWeek.Friday));
            Assert.That(melveFen.Workflows.Helper.WorkflowBedingungWertConverter.Convert("01:30:00", typeof(System.TimeSpan?)), Is.EqualTo(System.TimeSpan.FromMinutes(90)));
        }

        [Test]
        public void CustomerCreatedByAMarketplaceImport_RunsTheWorkflowsStoredForCustomers()
        {
            // Single throws unless exactly one hook has this type name. Run returns an action, and
            // the trailing call invokes it.
            DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "PlattformHook").Run()();

            // Customer 7 is inserted as the marketplace import does it.
            WorkflowHelper.InvokeWorkflowInsertKunde(7);
            CppHooks.Instance.ValidateClosing();

            // The customer is loaded once, with key 7 as its first key parameter.
            Assert.That(_connection.Sent("SELECT * FROM tKunde").Single()["@pk0"], Is.EqualTo(7));
            // Only kind 5 is looked up, and it yields workflow 4.
            Assert.That(_connection.Sent("SELECT * FROM tWorkflow WHERE nObjekt").Single()["@nObjekt"], Is.EqualTo(5));
            Assert.That(_connection.Inserted("tWorkflowLog", "kWorkflow"), Is.EqualTo(4));
            Assert.That(_connection.Inserted("tWorkflowLog", "kObjektPk"), Is.EqualTo(7));
            // The workflows run on the customer's workflow object (KundendetailsProxy), which the log names by its number.
            Assert.That(_connection.Inserted("tWorkflowLog", "cObjectId"), Is.EqualTo("K-7"));
        }

        [Test]
        public void FulfillmentNetworkEvents_RunTheWorkflowsStoredForArticlesSupplierOrdersAndDeliveryNotes()
        {
            var connector = DiContainer.Instance.GetInstance<IWorkflowDispatcherCoreConnector>();

            // Article created, supplier order created, delivery note deleted. The expected pairs
            // below show created as event 1 and deleted as event 2 for these kinds.
            connector.ExecuteWorkflowArtikelErstelltEvent(21);
            connector.ExecuteWorkflowLieferantenBestellungErstelltEvent(22);
            connector.ExecuteWorkflowLieferscheinGelöschtEvent(23);
            CppHooks.Instance.ValidateClosing();

            // The kinds as 026's WorkflowTrigger numbers them: articles 1, supplier orders 3, delivery notes 7.
            Assert.That(_connection.Sent("SELECT * FROM tWorkflow WHERE nObjekt").Select(p => p["@nObjekt"] + ":" + p["@nEvent"]),
                Is.EquivalentTo(new[] { "1:1", "3:1", "7:2" }));
            // Workflows 11, 13 and 17 follow Antwort's 10-plus-kind rule, so each event reached
            // its own workflow's actions.
            Assert.That(_connection.Sent("SELECT * FROM tWorkflowAktion").Select(p => p["@kWorkflow"]), Is.EquivalentTo(new[] { 11, 13, 17 }));
        }

        [Test]
        public void AllWorkflowsSwitchedOff_AnOrderCreatedRunsNone_AndTheQueuedOnesWait()
        {
            // Antwort now answers the options query with WorkflowsDeaktivieren set to 1.
            _deaktiviert = true;

            DiContainer.Instance.GetInstance<IWorkflowDispatcherCoreConnector>().ExecuteWorkflowAuftragErstelltEvent(42);
            // The worker also runs, so queue entry 11, which Antwort offers, has to be left alone
            // as well.
            CppHooks.Instance.StartWorkflowWorker();
            CppHooks.Instance.ValidateClosing();

            // The option was read, and nothing was run, logged or taken off the queue.
            Assert.That(_connection.Sent("SELECT cKey, cValue FROM tOptions"), Is.Not.Empty);
            Assert.That(_connection.Sent("SELECT * FROM tWorkflowAktion"), Is.Empty);
            Assert.That(_connection.Sent("INSERT INTO tWorkflowLog"), Is.Empty);
            Assert.That(_connection.Sent("DELETE FROM dbo.tWorkflowQueue"), Is.Empty);
        }

        [Test]
        public void WorkflowWorker_RunsTheQueuedWorkflowOnItsObject_AndRemovesTheEntry()
        {
            // Without the switch, the worker picks up queue entry 11.
            CppHooks.Instance.StartWorkflowWorker();
            CppHooks.Instance.ValidateClosing();

            // The queued object 42 is loaded as an order.
            Assert.That(_connection.Sent("SELECT * FROM Verkauf.tAuftrag").Single()["@pk0"], Is.EqualTo(42));
            Assert.That(_connection.Sent("SELECT * FROM tWorkflowAktion").Single()["@kWorkflow"], Is.EqualTo(3));
            // The entry is deleted by its key 11.
            Assert.That(_connection.Sent("DELETE FROM dbo.tWorkflowQueue").Single()["@kWorkflowQueue"], Is.EqualTo(11));
        }
    }
}
