/*
 * These tests run the manual workflows for packages and for transfers against a FakeConnection
 * whose answers come from Antwort. The two static flags steer Antwort: _darf decides whether the
 * rights query returns the workflow right, and _vergleichswert decides whether a condition row
 * exists. Verbinden resets both flags, puts the fake behind DB.Verbindung and registers a
 * substituted message service. Trennen puts the real factory and message service back. Each test
 * then inspects what the fake recorded: which statements were sent, with which parameters, and
 * which key was inserted into tWorkflowLog.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Versandverwaltung;
using melveFen.Models.PropertyProxy.Umlagerung;
using melveFen.WawiKern;
using melveFen.Workflows;
using melveFen.Workflows.Core;
using melveFen.Workflows.Services;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using talteNor.Actions;

namespace melveFen.Tests
{
    /// <summary>
    /// The manual workflows of the shipping area's packages and of the warehouse area's transfers, with the kinds the core's
    /// start registers (MelveFenModule): the event chosen at a list's workflow button runs the workflows stored for it on the
    /// chosen objects, the transfer's read through its workflow object UmlagerungProxy. The database is a fake connection.
    /// </summary>
    [TestFixture]
    public class ManuelleWorkflowsTests
    {
        private const int Ereignis = 1001;
        private FakeConnection _connection;
        /// <summary>
        /// Static because Antwort is a static method handed to the fake as a delegate; Verbinden
        /// resets it, so one test's value does not reach the next.
        /// </summary>
        private static bool _darf;
        private static string _vergleichswert;
        private IMessageWindowService _meldungen;

        /// <summary>
        /// Registers the given message service as a singleton, so the code under test shows its
        /// messages through the substitute and the received-call checks can see them.
        /// </summary>
        private sealed class Meldungen : ModuleBase
        {
            private readonly IMessageWindowService _meldungen;

            public Meldungen(IMessageWindowService meldungen) => _meldungen = meldungen;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_meldungen);
        }

        [SetUp]
        public void Verbinden()
        {
            WawiKernStartup.Run(0, false);
            _darf = true;
            _vergleichswert = null;
            _connection = new FakeConnection(Antwort);
            // The lambda always returns the same fake, so every statement of a test lands in one
            // recorder.
            DB.Verbindung = () => _connection;
            // Cleared here and in Trennen, so each test starts with no rights held in
            // Rechte.Instance and the rights query answered from _darf counts.
            Rechte.Instance.ClearRechte();
            _meldungen = Substitute.For<IMessageWindowService>();
            DiContainer.Instance.LoadModules(new[] { new Meldungen(_meldungen) });
        }

        [TearDown]
        public void Trennen()
        {
            DB.Verbindung = DB.ConnectionFactory;
            Rechte.Instance.ClearRechte();
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        private static DataTable Antwort(string sql, IDictionary<string, object> parameter)
        {
            if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                return _darf ? FakeConnection.Row("kRecht", (int)BenutzerRecht.Workflows_ausvorgang) : null;
            if (sql.StartsWith("SELECT * FROM tVersand"))
                return FakeConnection.Row("kVersand", 40, "kLieferschein", 30);
            if (sql.StartsWith("SELECT * FROM tUmlagerung"))
                return FakeConnection.Row("kUmlagerung", 4, "kBestellung", 12);
            // The transfer row's kBestellung 12 matches this order row (kAuftrag 12), whose number
            // U-7 is the value with which the transfer's condition holds in the test cases.
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag"))
                return FakeConnection.Row("kAuftrag", 12, "cAuftragsNr", "U-7");
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Ereignis)
                return FakeConnection.Row("kWorkflow", parameter["@nObjekt"], "cName", "Von Hand", "nObjekt", parameter["@nObjekt"], "nEvent", Ereignis, "nPos", 1);
            // The condition compares the UmlagerungsNummer of UmlagerungProxy for equality with
            // _vergleichswert; when _vergleichswert is null there is no condition row.
            if (sql.StartsWith("SELECT cEigenschaft, nOperator, cVergleichswert FROM dbo.tWorkflowBedingung") && _vergleichswert != null)
                return FakeConnection.Row("cEigenschaft", new WorkflowEigenschaftList { new WorkflowEigenschaft("UmlagerungsNummer", typeof(UmlagerungProxy).FullName) }.ToXml(),
                    "nOperator", (int)WorkflowBedingungOperator.Gleich, "cVergleichswert", _vergleichswert);
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow"))
                return FakeConnection.Row("kWorkflowAktion", 8, "kWorkflow", parameter["@kWorkflow"], "nPos", 1, "cAktion", "<keineAktion/>");
            if (sql.StartsWith("INSERT INTO tWorkflowLog"))
                return FakeConnection.Row("kWorkflowLog", 1);
            // The TOP 0 query supplies the column set of tWorkflowLog, so the log insert finds its
            // columns and their types.
            if (sql.StartsWith("SELECT TOP 0 * FROM tWorkflowLog"))
                return FakeConnection.Row("kWorkflowLog", 0, "kWorkflow", 0, "kWorkflowAktion", 0, "kObjektPk", 0, "kBenutzer", 0,
                    "dDatum", System.DateTime.Now, "cLog", "", "cArbeitsplatz", "", "cObjectId", "", "nTyp", 0, "uniqueId", "");
            return null;
        }

        /// <summary>
        /// Calls the list window's private button handler by reflection, with a null sender and a
        /// WorkflowItems that carries Ereignis and the chosen package keys.
        /// </summary>
        private static void PaketWorkflowAusfuehren(params int[] kVersand)
        {
            typeof(Versandverwaltung).GetMethod("ActionPaketWorkflowAusfuehrenOnRun", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new Versandverwaltung(), new object[] { null, new ActionRunEventArgs<WorkflowItems>(new WorkflowItems(Ereignis, kVersand)) });
            CppHooks.Instance.ValidateClosing();
        }

        [Test]
        public void PaketWorkflow_RunsTheWorkflowsStoredForPackagesOnTheChosenPackage()
        {
            PaketWorkflowAusfuehren(40);

            // @pk0 holds the first chosen key, here package 40.
            Assert.That(_connection.Sent("SELECT * FROM tVersand").Single()["@pk0"], Is.EqualTo(40));
            Assert.That(_connection.Sent("SELECT * FROM tWorkflow WHERE nObjekt").Single()["@nObjekt"], Is.EqualTo((int)WorkflowObjectId.Versand));
            // The log row's kObjektPk of 40 shows that the workflow ran on the chosen package.
            Assert.That(_connection.Inserted("tWorkflowLog", "kObjektPk"), Is.EqualTo(40));
        }

        [Test]
        public void PaketWorkflow_WithoutTheRightToRunWorkflows_RunsNone()
        {
            _darf = false;

            PaketWorkflowAusfuehren(40);

            // The missing right is reported exactly once, and neither the package nor its
            // workflows are loaded.
            _meldungen.Received(1).ShowMissingAccessAuthorization(BenutzerRecht.Workflows_ausvorgang);
            Assert.That(_connection.Sent("SELECT * FROM tVersand"), Is.Empty);
            Assert.That(_connection.Sent("SELECT * FROM tWorkflow WHERE nObjekt"), Is.Empty);
        }

        [TestCase("U-7", true)]
        [TestCase("U-8", false)]
        public void UmlagerungWorkflow_RunsOnTheTransfer_WhereItsConditionOnTheTransferNumberHolds(string vergleichswert, bool laeuft)
        {
            _vergleichswert = vergleichswert;

            // The transfer run goes straight through CustomWorkflowService, with no list window.
            new CustomWorkflowService(WorkflowObjectId.Umlagerung).ExecuteCustomWorkflow(Ereignis, new List<int> { 4 });
            CppHooks.Instance.ValidateClosing();

            // First rather than Single, because the test does not fix how often the transfer row
            // is read.
            Assert.That(_connection.Sent("SELECT * FROM tUmlagerung").First()["@pk0"], Is.EqualTo(4));
            Assert.That(_connection.Sent("SELECT * FROM tWorkflow WHERE nObjekt").Single()["@nObjekt"], Is.EqualTo((int)WorkflowObjectId.Umlagerung));
            // Actions are loaded only when the condition holds: U-7 gives one action query, U-8
            // gives none.
            Assert.That(_connection.Sent("SELECT * FROM tWorkflowAktion").Count, Is.EqualTo(laeuft ? 1 : 0));
        }
    }
}
