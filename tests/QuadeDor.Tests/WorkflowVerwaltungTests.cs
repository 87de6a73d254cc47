/*
 * Opens the workflow management through CQuadeDor.CYLATRO_WorkflowsBearbeiten, which returns only
 * once its windows have closed, so each test acts on the UI thread while they are open. The first
 * test hooks Application.Idle to read the tree, select the stored workflow, add an action, add a
 * workflow at the manual event and save, with a one-minute Timer as a bound. The second lets a 100
 * ms Timer note and close each modal window. Connections swapped for fakes are restored in
 * finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Database;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Core.Aktionen;
using NSubstitute;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The workflow management (CYLATRO_WorkflowsBearbeiten): the tree lists the workflows stored for each object kind
    /// by event, with the kind's manual events; a workflow shows its stored actions, and a new action is saved after them
    /// in tWorkflowAktion as the engine reads it; a workflow added at an event is saved with its actions.
    /// </summary>
    [TestFixture]
    public class WorkflowVerwaltungTests
    {
        [Test]
        public void WorkflowsBearbeiten_ShowsTheStoredWorkflowsAndActions_AndSavesANewAction()
        {
            // One factory both writes the stored action's cAktion and reads back the inserted
            // actions, so both sides use the same format.
            var fabrik = new WorkflowActionFactory();
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt", StringComparison.Ordinal) && (int)p["@nObjekt"] == 6)
                    return FakeConnection.Row("kWorkflow", 3, "cName", "Sprache setzen", "nObjekt", 6, "nEvent", 1, "nPos", 1);
                // Stored action 8 at position 1 is a language action for EN. The list shows it by
                // that text, and it selects its own configurator.
                if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow", StringComparison.Ordinal))
                    return FakeConnection.Row("kWorkflowAktion", 8, "kWorkflow", 3, "nPos", 1, "cAktion",
                        fabrik.SerializeAktion(new cylatroAktionAuftragsSprache { SpracheId = 2, SpracheIso = "EN" }));
                // Must come before the tWorkflow branch, because a TOP 0 read of tWorkflowAktion
                // also starts with that shorter prefix.
                if (sql.StartsWith("SELECT TOP 0 * FROM tWorkflowAktion", StringComparison.Ordinal))
                    return FakeConnection.Row("kWorkflowAktion", 0, "kWorkflow", 0, "nPos", 0, "cAktion", "");
                if (sql.StartsWith("SELECT TOP 0 * FROM tWorkflow", StringComparison.Ordinal))
                    return FakeConnection.Row("kWorkflow", 0, "cName", "", "nObjekt", 0, "nEvent", 0, "nPos", 0);
                // One stored action, so the action added to workflow 3 is expected at position 2.
                if (sql.StartsWith("SELECT COUNT(*) FROM tWorkflowAktion", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 1);
                if (sql.StartsWith("INSERT INTO tWorkflowAktion", StringComparison.Ordinal))
                    return FakeConnection.Row("kWorkflowAktion", 9);
                // The trailing space keeps inserts into tWorkflowAktion out of this branch. The
                // new workflow gets key 20, which its action's insert carries.
                if (sql.StartsWith("INSERT INTO tWorkflow ", StringComparison.Ordinal))
                    return FakeConnection.Row("kWorkflow", 20);
                return null;
            });
            var verbindung = Substitute.For<IDatabaseConnection>();
            // Every event query on the data layer's connection gives event 502, Versenden, which
            // the tree lists under Auftrag (Manuell).
            verbindung.Query<WorkflowEventDto>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new[] { new WorkflowEventDto { Id = 502, Name = "Versenden" } });
            var datenbank = prireTec.DB.DatabaseConnectionFactory;
            prireTec.DB.Verbindung = () => fake;
            prireTec.DB.DatabaseConnectionFactory = _ => verbindung;
            // All three stay null until the idle handler has run. baum also serves as the guard
            // that makes the handler act once, since Idle fires again after every burst of
            // messages.
            string baum = null, aktionen = null, panel = null;
            EventHandler idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<WorkflowVerwaltung>().FirstOrDefault(f => f.Visible);
                if (form == null || baum != null)
                    return;
                var tree = (TreeView)form.Controls.Find("tvWorkflows", true).Single();
                // Both the kind's node and its manual node start with Auftrag: auftrag[0] holds
                // event 1 with its workflow, and auftrag[1] holds the manual event.
                var auftrag = tree.Nodes.Cast<TreeNode>().Where(n => n.Text.StartsWith("Auftrag")).ToList();
                baum = string.Join(" | ", auftrag.Select(n => n.Text + ": " + string.Join(", ", n.Nodes.Cast<TreeNode>()
                    .Select(ev => ev.Text + "[" + string.Join(", ", ev.Nodes.Cast<TreeNode>().Select(w => w.Text)) + "]"))));
                // Selecting the workflow fills lbAktionen and pnlKonfigurator, which are read
                // right after.
                tree.SelectedNode = auftrag[0].Nodes[0].Nodes[0];
                var liste = (ListBox)form.Controls.Find("lbAktionen", true).Single();
                aktionen = string.Join(", ", liste.Items.Cast<object>());
                // SingleOrDefault gives null rather than an exception for an empty panel, so a
                // missing configurator fails the assertion on panel instead.
                panel = form.Controls.Find("pnlKonfigurator", true).Single().Controls.Cast<Control>().SingleOrDefault()?.GetType().Name;
                var typ = (ComboBox)form.Controls.Find("cbNeueAktion", true).Single();
                typ.SelectedIndex = typ.FindStringExact("Paket als zugestellt markieren");
                ((Button)form.Controls.Find("btnNeueAktion", true).Single()).PerformClick();
                // A new workflow at the manual event, renamed, with an action of its own.
                tree.SelectedNode = auftrag[1].Nodes[0];
                // With the manual event's node selected, mnuWorkflowAnlegen adds a workflow under
                // it. That workflow is then named Versandmail, given an action and saved.
                tree.ContextMenuStrip.Items["mnuWorkflowAnlegen"].PerformClick();
                form.Controls.Find("txtName", true).Single().Text = "Versandmail";
                ((Button)form.Controls.Find("btnNeueAktion", true).Single()).PerformClick();
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            };
            // Bound: a screen still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            // Closes every open WorkflowVerwaltung on the tick. The WinForms Timer ticks on the UI
            // thread, where the window lives.
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<WorkflowVerwaltung>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                // Blocks until the window has closed, running the idle handler meanwhile.
                int result = new CQuadeDor().CYLATRO_WorkflowsBearbeiten("127.0.0.1,1", "Wawi", "sa", "x", 1);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(baum, Is.EqualTo("Auftrag: 1[Sprache setzen] | Auftrag (Manuell): Versenden[]"));
                Assert.That(aktionen, Is.EqualTo("Auftragssprache auf \"EN\" ändern"));
                Assert.That(panel, Is.EqualTo("cylatroAktionAuftragsSpracheKonfigurator"));
                Assert.That(fake.Sent("INSERT INTO tWorkflow ").Single().Values, Does.Contain("Versandmail").And.Contain(502).And.Contain(6));
                var neu = fake.Sent("INSERT INTO tWorkflowAktion").Select(i => i.Values.ToList()).ToList();
                // Each insert's int values, sorted: {2, 3} is position 2 in workflow 3, and {1,
                // 20} is position 1 in new workflow 20. EquivalentTo ignores the order of the two
                // inserts.
                Assert.That(neu.Select(i => i.OfType<int>().OrderBy(k => k)), Is.EquivalentTo(new[] { new[] { 2, 3 }, new[] { 1, 20 } }));
                Assert.That(neu.Select(i => fabrik.DeserializeAktion(i.OfType<string>().Single())), Has.All.TypeOf<cylatroAktionPaketStatus>());
                // The stored action 8 is written back with position 1.
                Assert.That(fake.Sent("UPDATE tWorkflowAktion SET").Single().Values, Does.Contain(8).And.Contain(1));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                prireTec.DB.DatabaseConnectionFactory = datenbank;
            }
        }

        [Test]
        public void WorkflowsBearbeiten_WhileAllWorkflowsAreSwitchedOff_SaysSoAndOpensNoEditor()
        {
            // Only the options read is answered, with WorkflowsDeaktivieren set to 1.
            var fake = new FakeConnection((sql, p) => sql.StartsWith("SELECT cKey, cValue FROM tOptions", StringComparison.Ordinal)
                ? FakeConnection.Row("cKey", "WorkflowsDeaktivieren", "cValue", "1")
                : null);
            prireTec.DB.Verbindung = () => fake;
            var offen = new System.Collections.Generic.List<string>();
            // Every 100 ms the open modal windows are noted as type and title, then closed, so the
            // notice cannot block the call.
            var zeit = new Timer { Interval = 100 };
            zeit.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    offen.Add(form.GetType().Name + ": " + form.Text);
                    form.Close();
                }
            };
            zeit.Start();
            try
            {
                int result = new CQuadeDor().CYLATRO_WorkflowsBearbeiten("127.0.0.1,1", "Wawi", "sa", "x", 1);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(offen.Single(), Does.EndWith(": Workflows sind deaktiviert"));
                // No workflow was read, so no editor was filled.
                Assert.That(fake.Sent("SELECT * FROM tWorkflow"), Is.Empty);
            }
            finally
            {
                zeit.Dispose();
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
