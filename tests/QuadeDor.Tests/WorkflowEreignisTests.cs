/*
 * Calls CYLATRO_ExecuteWorkflow three times on one FakeConnection: an order (kind 6, key 42, event
 * 4), a credit note (kind 9, key 55, event 1) and a return position (kind 14, key 77, event 1).
 * The handler answers workflow lookups only for these three pairs, each with workflow 9, so the
 * one action row 12 serves all runs. After each call ValidateClosing runs, then the assertions
 * check which object was read and what the log insert recorded.
 */
using System.Linq;
using melveFen.Classes.CppConnector;
using melveFen.WawiKern;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// An event that the main program raises at an object it names by kind and key (CYLATRO_ExecuteWorkflow): the order
    /// registered for the kind is read, and the workflows stored for its event run with their actions and are logged.
    /// The database is a fake.
    /// </summary>
    [TestFixture]
    public class WorkflowEreignisTests
    {
        [Test]
        public void ExecuteWorkflow_RunsTheWorkflowsStoredForTheEventOnTheNamedOrderOrCreditNote()
        {
            // Run inside the test, since the fixture has no SetUp.
            WawiKernStartup.Run(0, false);
            var fake = new drariLin.Tests.FakeConnection((sql, p) =>
            {
                // Echoes the requested key, so the read reports 42 back as kAuftrag.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag"))
                    return drariLin.Tests.FakeConnection.Row("kAuftrag", p["@pk0"], "cAuftragsNr", "A-42");
                // The casts need @nObjekt and @nEvent as boxed ints. Any other pair falls through
                // all three workflow branches and gets null.
                if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)p["@nObjekt"] == 6 && (int)p["@nEvent"] == 4)
                    return drariLin.Tests.FakeConnection.Row("kWorkflow", 9, "cName", "Bezahlt", "nObjekt", 6, "nEvent", 4, "nPos", 1);
                if (sql.StartsWith("SELECT * FROM tgutschrift"))
                    return drariLin.Tests.FakeConnection.Row("kGutschrift", p["@pk0"]);
                if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)p["@nObjekt"] == 9 && (int)p["@nEvent"] == 1)
                    return drariLin.Tests.FakeConnection.Row("kWorkflow", 9, "cName", "Gutschrift angelegt", "nObjekt", 9, "nEvent", 1, "nPos", 1);
                if (sql.StartsWith("SELECT * FROM tRMRetourePos"))
                    return drariLin.Tests.FakeConnection.Row("kRMRetourePos", p["@pk0"], "kRMRetoure", 9);
                if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)p["@nObjekt"] == 14 && (int)p["@nEvent"] == 1)
                    return drariLin.Tests.FakeConnection.Row("kWorkflow", 9, "cName", "Position angelegt", "nObjekt", 14, "nEvent", 1, "nPos", 1);
                if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow"))
                    return drariLin.Tests.FakeConnection.Row("kWorkflowAktion", 12, "kWorkflow", 9, "nPos", 1, "cAktion", "<keineAktion/>");
                if (sql.StartsWith("INSERT INTO tWorkflowLog"))
                    return drariLin.Tests.FakeConnection.Row("kWorkflowLog", 1);
                if (sql.StartsWith("SELECT TOP 0 * FROM tWorkflowLog"))
                    return drariLin.Tests.FakeConnection.Row("kWorkflowLog", 0, "kWorkflow", 0, "kWorkflowAktion", 0, "kObjektPk", 0, "kBenutzer", 0,
                        "dDatum", System.DateTime.Now, "cLog", "", "cArbeitsplatz", "", "cObjectId", "", "nTyp", 0, "uniqueId", "");
                return null;
            });
            // Every connection opened during the three runs is this one fake, so the assertions
            // see all statements sent since the first call.
            prireTec.DB.Verbindung = () => fake;
            try
            {
                int result = new CQuadeDor().CYLATRO_ExecuteWorkflow("127.0.0.1,1", "eazybusiness", "sa", "x", 3, 6, 42, 4, 0);
                CppHooks.Instance.ValidateClosing();

                Assert.That(result, Is.EqualTo(0));
                Assert.That(fake.Sent("SELECT * FROM Verkauf.tAuftrag").Single()["@pk0"], Is.EqualTo(42));
                // Exactly one action read in the first run, for workflow 9.
                Assert.That(fake.Sent("SELECT * FROM tWorkflowAktion").Single()["@kWorkflow"], Is.EqualTo(9));
                Assert.That(fake.Inserted("tWorkflowLog", "kWorkflowAktion"), Is.EqualTo(12));
                Assert.That(fake.Inserted("tWorkflowLog", "kObjektPk"), Is.EqualTo(42));

                // A credit note (kind 9, as 026's WorkflowTrigger numbers it) is a workflow object too.
                Assert.That(new CQuadeDor().CYLATRO_ExecuteWorkflow("127.0.0.1,1", "eazybusiness", "sa", "x", 3, 9, 55, 1, 0), Is.EqualTo(0));
                CppHooks.Instance.ValidateClosing();
                // Exactly one credit note read across the test, with key 55.
                Assert.That(fake.Sent("SELECT * FROM tgutschrift").Single()["@pk0"], Is.EqualTo(55));
                // The log's kObjektPk now gives 55, the object of the second run, where the first
                // run's assertion saw 42.
                Assert.That(fake.Inserted("tWorkflowLog", "kObjektPk"), Is.EqualTo(55));

                // So is a return position (kind 14, which the returns' queue reads as tWorkflow.nObjekt = 14).
                Assert.That(new CQuadeDor().CYLATRO_ExecuteWorkflow("127.0.0.1,1", "eazybusiness", "sa", "x", 3, 14, 77, 1, 0), Is.EqualTo(0));
                CppHooks.Instance.ValidateClosing();
                Assert.That(fake.Sent("SELECT * FROM tRMRetourePos").Single()["@pk0"], Is.EqualTo(77));
                Assert.That(fake.Inserted("tWorkflowLog", "kObjektPk"), Is.EqualTo(77));
            }
            finally
            {
                // Points Verbindung back at the factory even when an assertion has failed.
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
