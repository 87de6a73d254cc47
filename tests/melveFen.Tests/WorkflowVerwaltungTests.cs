/*
 * Drives the workflow management form against two fakes. FakeConnection answers the record layer's
 * SQL by prefix. An NSubstitute IDatabaseConnection answers the event query for kind 6 with event
 * 502, named Versenden. SetUp configures DbConnectionManager and swaps both static factories;
 * TearDown restores them and resets the Verbindungsstand snapshot. Each test shows the form, finds
 * its controls by name and acts through them or the form's methods, then calls Speichern.
 * Afterwards it checks the INSERT, UPDATE and DELETE statements the fake recorded.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Database;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Aktionen;
using melveFen.Workflows.Konfiguration;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// Dragging in the workflow management's tree, by the first commit's rules (<see cref="WorkflowObjectDragOverRules"/>):
    /// with the left button a workflow moves only among the workflows of its event, with the right button it is copied
    /// only into another event of its kind (duplicated, it stays in its own); a move saves the new order, a copy a new
    /// workflow with copies of the actions; a removed stored workflow or action is deleted.
    /// </summary>
    [TestFixture]
    public class WorkflowVerwaltungTests
    {
        /// <summary>
        /// The serialized property path cAuftragsNr of DispatchableAuftrag. It serves as the stored
        /// condition's property and as the one the condition test enters, so both inserted
        /// conditions must carry this same text.
        /// </summary>
        private static readonly string AuftragsNr = new WorkflowEigenschaftList { new WorkflowEigenschaft("cAuftragsNr", typeof(prireTec.classes.virtualDBClasses.DispatchableAuftrag).FullName) }.ToXml();

        /// <summary>
        /// A serialized package-status action, stored for workflow 3. The copy test expects this
        /// exact text in the copied action's insert.
        /// </summary>
        private static readonly string Aktion = new WorkflowActionFactory().SerializeAktion(new cylatroAktionPaketStatus());

        /// <summary>
        /// Answers by SQL prefix; null means no rows.
        /// </summary>
        private static DataTable Antwort(string sql, IDictionary<string, object> p)
        {
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)p["@nObjekt"] == 6)
            {
                // Kind 6 has three workflows: Erster and Zweiter at event 7 in positions 1 and 2,
                // and Anderes Ereignis at event 2.
                var workflows = FakeConnection.Row("kWorkflow", 3, "cName", "Erster", "nObjekt", 6, "nEvent", 7, "nPos", 1);
                // Rows.Add follows the column order Row set up: key, name, kind, event, position.
                workflows.Rows.Add(4, "Zweiter", 6, 7, 2);
                workflows.Rows.Add(5, "Anderes Ereignis", 6, 2, 1);
                return workflows;
            }
            // Kind 5 holds one customer workflow, which a right-button drag from kind 6 must
            // refuse as its target.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)p["@nObjekt"] == 5)
                return FakeConnection.Row("kWorkflow", 6, "cName", "Kundenworkflow", "nObjekt", 5, "nEvent", 1, "nPos", 1);
            // Only workflow 3, Erster, has a stored action, 8. Zweiter has none, so its duplicate
            // adds no action insert.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)p["@kWorkflow"] == 3)
                return FakeConnection.Row("kWorkflowAktion", 8, "kWorkflow", 3, "nPos", 1, "cAktion", Aktion);
            // Schema reads of tWorkflowAktion and tWorkflow give their columns for the inserts.
            if (sql.StartsWith("SELECT TOP 0 * FROM tWorkflowAktion"))
                return FakeConnection.Row("kWorkflowAktion", 0, "kWorkflow", 0, "nPos", 0, "cAktion", "");
            if (sql.StartsWith("SELECT TOP 0 * FROM tWorkflow"))
                return FakeConnection.Row("kWorkflow", 0, "cName", "", "nObjekt", 0, "nEvent", 0, "nPos", 0, "nBedingungVerknuepfung", 0);
            // Erster's stored condition: cAuftragsNr is not empty, with an empty comparison value.
            if (sql.StartsWith("SELECT cEigenschaft, nOperator, cVergleichswert FROM dbo.tWorkflowBedingung") && (int)p["@kWorkflow"] == 3)
                return FakeConnection.Row("cEigenschaft", AuftragsNr, "nOperator", (int)WorkflowBedingungOperator.IstNichtLeer, "cVergleichswert", "");
            // Any count query answers 1.
            if (sql.StartsWith("SELECT COUNT(*)"))
                return FakeConnection.Row("n", 1);
            // The trailing space keeps tWorkflowAktion out of this match. Each new workflow gets
            // key 20, so copied and new actions must point at 20.
            if (sql.StartsWith("INSERT INTO tWorkflow "))
                return FakeConnection.Row("kWorkflow", 20);
            if (sql.StartsWith("INSERT INTO tWorkflowAktion"))
                return FakeConnection.Row("kWorkflowAktion", 21);
            return null;
        }

        private FakeConnection fake;
        /// <summary>
        /// The DatabaseConnectionFactory found at SetUp, put back in TearDown.
        /// </summary>
        private System.Func<string, IDatabaseConnection> datenbank;
        /// <summary>
        /// A snapshot of the connection state taken before SetUp changes it; TearDown resets to it.
        /// </summary>
        private Verbindungsstand stand;

        [SetUp]
        public void Verbinden()
        {
            fake = new FakeConnection(Antwort);
            var verbindung = Substitute.For<IDatabaseConnection>();
            // Only an anonymous argument whose text is { nObjekt = 6 } matches. It adds event 502,
            // Versenden, which the tests then find as a tree node.
            verbindung.Query<WorkflowEventDto>(Arg.Any<string>(), Arg.Is<object>(o => o.ToString() == "{ nObjekt = 6 }"), Arg.Any<int?>())
                .Returns(new[] { new WorkflowEventDto { Id = 502, Name = "Versenden" } });
            datenbank = DB.DatabaseConnectionFactory;
            stand = new Verbindungsstand();
            // The form needs a configured connection manager; each query it makes is answered by
            // one of the two fakes.
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // Record-layer SQL goes to the FakeConnection, and typed queries go to the substitute.
            DB.Verbindung = () => fake;
            DB.DatabaseConnectionFactory = _ => verbindung;
        }

        [TearDown]
        public void Trennen()
        {
            DB.Verbindung = DB.ConnectionFactory;
            DB.DatabaseConnectionFactory = datenbank;
            stand.Zuruecksetzen();
        }

        [Test]
        public void DraggingAWorkflow_MovesItAmongItsEventsWorkflows_CopiesItIntoAnotherEventOfItsKind_AndNothingElse_RemovedOnesAreDeleted()
        {
            using (var form = new WorkflowVerwaltung())
            {
                form.Show();
                // Find with true searches nested controls, and Single requires exactly one tree of
                // that name.
                var tree = (TreeView)form.Controls.Find("tvWorkflows", true).Single();
                // Flattens the whole tree with Alle so that nodes can be picked by text; Knoten
                // throws if a text is missing or appears twice.
                var knoten = tree.Nodes.Cast<WorkflowObjektListTreeviewItem>().SelectMany(Alle).ToList();
                WorkflowObjektListTreeviewItem Knoten(string text) => knoten.Single(k => k.Text == text);
                // Asks the drag rules for the effect of dropping was onto wohin. Taste is the
                // DragEventArgs key state: in WinForms, 1 is the left mouse button, 2 the right
                // one, and 3 both.
                DragDropEffects Ziehen(string was, string wohin, int taste) => WorkflowObjectDragOverRules.OnDragOver(Knoten(wohin), Knoten(was),
                    new DragEventArgs(null, taste, 0, 0, DragDropEffects.All, DragDropEffects.None));

                // Left button: Zweiter may move onto Erster of its own event, but not onto Anderes
                // Ereignis.
                Assert.That(Ziehen("Zweiter", "Erster", 1), Is.EqualTo(DragDropEffects.Move));
                Assert.That(Ziehen("Zweiter", "Anderes Ereignis", 1), Is.EqualTo(DragDropEffects.None));
                // Right button: not within its own event, yes into Versenden of the same kind, no
                // into the customer kind, and no with both buttons held.
                Assert.That(Ziehen("Erster", "Zweiter", 2), Is.EqualTo(DragDropEffects.None));
                Assert.That(Ziehen("Erster", "Versenden", 2), Is.EqualTo(DragDropEffects.Copy));
                Assert.That(Ziehen("Erster", "Kundenworkflow", 2), Is.EqualTo(DragDropEffects.None));
                Assert.That(Ziehen("Erster", "Versenden", 3), Is.EqualTo(DragDropEffects.None));

                // Drops Zweiter on Erster as a move; the saved positions are then Zweiter 1 and
                // Erster 2.
                form.Ablegen(Knoten("Erster"), Knoten("Zweiter"), DragDropEffects.Move);
                // Copies Erster into Versenden. The copy is inserted with event 502, and its
                // copied action is inserted under the new key 20.
                form.Ablegen(Knoten("Versenden"), Knoten("Erster"), DragDropEffects.Copy);
                // Zweiter is duplicated within its own event 7 as Zweiter (Kopie).
                form.WorkflowDuplizieren(Knoten("Zweiter"));
                // Removed: the original's stored action and another stored workflow.
                tree.SelectedNode = Knoten("Erster");
                // With Erster selected, its stored action 8 is removed.
                form.AktionEntfernen();
                // Anderes Ereignis, workflow 5, is removed.
                form.WorkflowEntfernen(Knoten("Anderes Ereignis"));
                // Speichern must report success; the statements checked below are what it sent.
                Assert.That(form.Speichern(), Is.True);
            }

            // Each UPDATE's parameter values in sending order; a row is found by the workflow name
            // it carries.
            var reihenfolge = fake.Sent("UPDATE tWorkflow SET").Select(u => u.Values.ToList()).ToList();
            Assert.That(reihenfolge.Single(u => u.Contains("Zweiter")), Does.Contain(1));
            Assert.That(reihenfolge.Single(u => u.Contains("Erster")), Does.Contain(2));
            // The trailing space keeps action inserts out of the workflow inserts.
            var kopien = fake.Sent("INSERT INTO tWorkflow ").Select(i => i.Values.ToList()).ToList();
            Assert.That(kopien.Single(k => k.Contains("Erster")), Does.Contain(502));
            Assert.That(kopien.Single(k => k.Contains("Zweiter (Kopie)")), Does.Contain(7).And.Contain(3));
            // Single shows that the copy of Erster's one action is the only action insert.
            var aktion = fake.Sent("INSERT INTO tWorkflowAktion").Single().Values.ToList();
            Assert.That(aktion, Does.Contain(20).And.Contain(Aktion));
            // Only action 8 and workflow 5 are deleted, each by its key alone.
            Assert.That(fake.Sent("DELETE FROM tWorkflowAktion").Single().Values, Is.EqualTo(new object[] { 8 }));
            Assert.That(fake.Sent("DELETE FROM tWorkflow ").Single().Values, Is.EqualTo(new object[] { 5 }));
            // Removing an action updates no remaining action.
            Assert.That(fake.Sent("UPDATE tWorkflowAktion"), Is.Empty);
        }

        [Test]
        public void AWorkflowAddedAtAnEvent_TakesANewActionSetInItsPanel_AndIsSavedWithIt()
        {
            using (var form = new WorkflowVerwaltung())
            {
                form.Show();
                var tree = (TreeView)form.Controls.Find("tvWorkflows", true).Single();
                // Adds a workflow at the event node Versenden.
                form.WorkflowAnlegen(tree.Nodes.Cast<WorkflowObjektListTreeviewItem>().SelectMany(Alle).Single(k => k.Text == "Versenden"));
                var typen = (ComboBox)form.Controls.Find("cbNeueAktion", true).Single();
                // Picks the action type by its displayed text.
                typen.SelectedItem = typen.Items.Cast<object>().Single(t => typen.GetItemText(t) == "Mehrwertsteuersatz ersetzen");

                // NeueAktion creates an action of the chosen type; its configurator is then the
                // only control in pnlKonfigurator.
                var aktion = (cylatroAktionMehrwertsteuer)form.NeueAktion();
                var panel = (cylatroAktionMehrwertsteuerKonfigurator)form.Controls.Find("pnlKonfigurator", true).Single().Controls.Cast<Control>().Single();
                // The rates are set only in the panel; the check after Speichern shows that saving
                // carries them into the action object.
                panel.VonSteuersatz = 19m;
                panel.NachSteuersatz = 7m;
                Assert.That(form.Speichern(), Is.True);
                Assert.That(aktion.NachSteuersatz, Is.EqualTo(7m));
            }

            // The new workflow is named after its event and stored with event 502 and kind 6.
            Assert.That(fake.Sent("INSERT INTO tWorkflow ").Single().Values, Does.Contain("Versenden").And.Contain(502).And.Contain(6));
            var gespeichert = fake.Sent("INSERT INTO tWorkflowAktion").Single().Values.ToList();
            Assert.That(gespeichert, Does.Contain(20));
            // The only stored value containing a '<' is the serialized action. Read back, it must
            // be a VAT action with the target rate 7.
            Assert.That(new WorkflowActionFactory().DeserializeAktion(gespeichert.OfType<string>().Single(v => v.Contains("<"))),
                Is.InstanceOf<cylatroAktionMehrwertsteuer>().With.Property(nameof(cylatroAktionMehrwertsteuer.NachSteuersatz)).EqualTo(7m));
        }

        [Test]
        public void AConditionAddedToAStoredWorkflow_IsSavedAfterItsStoredOne_WithWhichOfThemMustHold()
        {
            using (var form = new WorkflowVerwaltung())
            {
                form.Show();
                var tree = (TreeView)form.Controls.Find("tvWorkflows", true).Single();
                // Selecting Erster loads its stored condition into the list, shown as cAuftragsNr
                // ist nicht leer.
                tree.SelectedNode = tree.Nodes.Cast<WorkflowObjektListTreeviewItem>().SelectMany(Alle).Single(k => k.Text == "Erster");
                var bedingungen = (ListBox)form.Controls.Find("lbBedingungen", true).Single();
                Assert.That(bedingungen.Items.Cast<object>().Select(bedingungen.GetItemText), Is.EqualTo(new[] { "cAuftragsNr ist nicht leer" }));

                ((WorkflowPropertiesComboBox)form.Controls.Find("cbBedingungEigenschaft", true).Single()).NodePath = AuftragsNr;
                ((ComboBox)form.Controls.Find("cbBedingungOperator", true).Single()).SelectedItem = WorkflowBedingungOperator.BeginntMit;
                // A second condition is filled in, on the same property with BeginntMit and the
                // value A-, and then added by the button.
                form.Controls.Find("txtBedingungWert", true).Single().Text = "A-";
                ((Button)form.Controls.Find("btnNeueBedingung", true).Single()).PerformClick();
                ((ComboBox)form.Controls.Find("cbVerknuepfung", true).Single()).SelectedIndex = (int)WorkflowBedingungVerknuepfung.MindestensEine;
                // Before saving, the link is set to MindestensEine through SelectedIndex, which
                // assumes the combo's items follow the enum's order.
                Assert.That(form.Speichern(), Is.True);
            }

            // Workflow 3's conditions are replaced as a whole: one delete, then the inserts.
            Assert.That(fake.Sent("DELETE FROM dbo.tWorkflowBedingung").Single()["@kWorkflow"], Is.EqualTo(3));
            // The stored condition comes first and the new one second. The operators must be 14
            // and 8, and the stored condition's empty comparison value leaves its string ending in
            // a colon.
            Assert.That(fake.Sent("INSERT INTO dbo.tWorkflowBedingung").Select(b => b["@kWorkflow"] + ":" + b["@nOperator"] + ":" + b["@cVergleichswert"]),
                Is.EqualTo(new[] { "3:14:", "3:8:A-" }));
            Assert.That(fake.Sent("INSERT INTO dbo.tWorkflowBedingung").Select(b => b["@cEigenschaft"]), Is.All.EqualTo(AuftragsNr));
            // The workflow's own update must contain the values 1 and 3.
            Assert.That(fake.Sent("UPDATE tWorkflow SET").Single().Values, Does.Contain(1).And.Contain(3));
        }

        /// <summary>
        /// Depth-first flattening: a node, then each of its descendants, recursively.
        /// </summary>
        private static IEnumerable<WorkflowObjektListTreeviewItem> Alle(WorkflowObjektListTreeviewItem knoten) =>
            new[] { knoten }.Concat(knoten.Nodes.Cast<WorkflowObjektListTreeviewItem>().SelectMany(Alle));
    }
}
