/*
 * Opens each reason and status settings dialog through its CQuadeDor entry point on a
 * FakeConnection, acts in the dialog as a user would, then checks which statements the save wrote.
 * The entry points show their dialogs modally, so a test first registers a callback with WhenShown
 * and only then calls the entry point. The callback runs on an Application.Idle that finds the
 * visible form, and afterwards the form is closed if it is still open. TearDown puts back the real
 * connection factory after each test. The last test also swaps the message window service through
 * Meldungen and restores a real one in finally. Wert reads a column's value out of a recorded
 * statement's SQL and parameters.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using NUnit.Framework;
using privaNix;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The settings of the reasons that 036 opens: the hold reasons (CYLATRO_RueckhaltegruendeBearbeiten) and the return
    /// reasons (CYLATRO_RetourenGruendeEinstellungen), the return statuses (CYLATRO_RetourenStatusEinstellungen) and the item
    /// conditions (CYLATRO_ArtikelZustandEinstellungen).
    /// </summary>
    [TestFixture]
    public class RetourenEinstellungenTests
    {
        /// <summary>
        /// Must be called before the entry point, because ShowDialog blocks the test until the
        /// dialog closes; the action then runs inside that dialog's message loop.
        /// </summary>
        internal static void WhenShown<TForm>(Action<TForm> action) where TForm : Form
        {
            // done, together with removing the handler before the action runs, keeps the action
            // from running twice when it opens nested dialogs whose loops raise Idle again.
            bool done = false;
            // Declared as null first so that the lambda can refer to itself when it unsubscribes.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // Only a visible form of the type counts; until one shows, each Idle event just
                // returns and the handler stays registered.
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                if (form == null || done)
                    return;
                done = true;
                Application.Idle -= idle;
                try
                {
                    action(form);
                }
                finally
                {
                    // Closing ends the modal loop, so the entry point returns even when the action
                    // did not close the dialog or threw part way.
                    if (form.Visible)
                        form.Close();
                }
            };
            Application.Idle += idle;
        }

        /// <summary>
        /// Runs after every test, failing ones included, so no fake connection stays in place for
        /// the next test.
        /// </summary>
        [TearDown]
        public void Restore()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void Rueckhaltegruende_RenamesDeletesAndAddsReasons_WhenSaved()
        {
            // Answers by SQL prefix: two reasons for the list, an empty table with both typed
            // columns for SELECT TOP 0, a count of 1, and key 3 for the insert; everything else
            // gets null.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tRueckhaltegrund ORDER BY cName", StringComparison.Ordinal))
                {
                    var table = drariLin.Tests.FakeConnection.Row("kRueckhaltegrund", 1, "cName", "Adresse prüfen");
                    // Rows.Add follows the column order Row created: the key first, then the name.
                    table.Rows.Add(2, "Zahlung offen");
                    return table;
                }
                if (sql.StartsWith("SELECT TOP 0 * FROM tRueckhaltegrund", StringComparison.Ordinal))
                {
                    var table = new DataTable();
                    table.Columns.Add("kRueckhaltegrund", typeof(int));
                    table.Columns.Add("cName", typeof(string));
                    return table;
                }
                if (sql.StartsWith("SELECT COUNT(*) FROM tRueckhaltegrund", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (sql.StartsWith("INSERT INTO tRueckhaltegrund", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kRueckhaltegrund", 3);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] angezeigt = null;
            DialogResult ergebnis = DialogResult.None;
            WhenShown<melveFen.Forms.Versand.Rueckhaltegrund.RueckhaltegrundBearbeiten>(form =>
            {
                var liste = (ListBox)form.Controls.Find("lbGruende", true).Single();
                var name = (TextBox)form.Controls.Find("tbName", true).Single();
                angezeigt = liste.Items.Cast<object>().Select(liste.GetItemText).ToArray();
                // The new name is typed while reason 1 is selected, and the selection moves on
                // afterwards; the UPDATE checked below carries that name for key 1.
                liste.SelectedIndex = 0;
                name.Text = "Adresse klären";
                // Reason 2 is selected and deleted, then Anlegen adds an empty entry.
                liste.SelectedIndex = 1;
                ((Button)form.Controls.Find("btnLoeschen", true).Single()).PerformClick();
                ((Button)form.Controls.Find("btnAnlegen", true).Single()).PerformClick();
                // The text goes to the entry Anlegen just made, which becomes the single INSERT.
                name.Text = "Vorkasse";
                ((cylatroDialogFooter)form.Controls.Find("dialogFooter", true).Single()).getButton(cylatroFooterType.Speichern).PerformClick();
                // Read inside the action, before WhenShown closes the form.
                ergebnis = form.DialogResult;
            });

            // Returns only after the action has saved and the dialog has closed.
            int result = new CQuadeDor().CYLATRO_RueckhaltegruendeBearbeiten("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(angezeigt, Is.EqualTo(new[] { "Adresse prüfen", "Zahlung offen" }));
            Assert.That(ergebnis, Is.EqualTo(DialogResult.OK));
            // Key columns are bound as @pk parameters and set values as @p parameters; the deleted
            // reason is key 2.
            Assert.That(fake.Sent("DELETE FROM tRueckhaltegrund").Single()["@pk0"], Is.EqualTo(2));
            var geaendert = fake.Sent("UPDATE tRueckhaltegrund SET").Single();
            // EquivalentTo ignores the order of the two values.
            Assert.That(new[] { geaendert["@p0"], geaendert["@pk0"] }, Is.EquivalentTo(new object[] { "Adresse klären", 1 }));
            // The INSERT binds only the name; the key comes from the fake's answer.
            Assert.That(fake.Sent("INSERT INTO tRueckhaltegrund").Single().Values, Is.EqualTo(new object[] { "Vorkasse" }));
        }

        [Test]
        public void RueckgabeGruende_RefusesANameAnotherReasonHas_AndSavesTheNamesPerLanguage()
        {
            // Two reasons, two languages with language 1 as standard, and names per reason and
            // language; reason 2 has no name for language 2 yet.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tRMGrund ORDER BY kRMGrund", StringComparison.Ordinal))
                {
                    var table = drariLin.Tests.FakeConnection.Row("kRMGrund", 1, "nDRADERIOCode", 0);
                    table.Rows.Add(2, 0);
                    return table;
                }
                if (sql.StartsWith("SELECT * FROM tSpracheUsed", StringComparison.Ordinal))
                {
                    var table = drariLin.Tests.FakeConnection.Row("kSprache", 1, "cNameDeu", "Deutsch", "nStandard", 1);
                    table.Rows.Add(2, "Englisch", 0);
                    return table;
                }
                if (sql.StartsWith("SELECT kRMGrund, kSprache, cName FROM tRMGrundSprache", StringComparison.Ordinal))
                {
                    var table = drariLin.Tests.FakeConnection.Row("kRMGrund", 1, "kSprache", 1, "cName", "Defekt");
                    table.Rows.Add(1, 2, "Defective");
                    table.Rows.Add(2, 1, "Gefällt nicht");
                    return table;
                }
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] angezeigt = null;
            string hinweis = null;
            DialogResult ergebnis = DialogResult.None;
            WhenShown<melveFen.Forms.Retouren.RueckgabeGruende>(form =>
            {
                var liste = (ListBox)form.Controls.Find("lbGruende", true).Single();
                var namen = (DataGridView)form.Controls.Find("dgvBezeichnungen", true).Single();
                angezeigt = liste.Items.Cast<object>().Select(liste.GetItemText).ToArray();
                // Row 1 of the grid is the second language. Reason 2 first gets the name reason 1
                // already has there, and the hint in the third cell is read before the name is
                // changed to an unused one.
                liste.SelectedIndex = 1;
                namen.Rows[1].Cells[1].Value = "Defective";
                hinweis = (string)namen.Rows[1].Cells[2].Value;
                namen.Rows[1].Cells[1].Value = "Not liked";
                ((cylatroDialogFooter)form.Controls.Find("dialogFooter", true).Single()).getButton(cylatroFooterType.Speichern).PerformClick();
                ergebnis = form.DialogResult;
            });

            int result = new CQuadeDor().CYLATRO_RetourenGruendeEinstellungen("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            // The list shows each reason's name in the standard language.
            Assert.That(angezeigt, Is.EqualTo(new[] { "Defekt", "Gefällt nicht" }));
            Assert.That(hinweis, Is.EqualTo(melveFen.Forms.Retouren.Resources.RetourenResources.StringRetouren_Rueckgabegrund_BezeichnungZuLang));
            Assert.That(ergebnis, Is.EqualTo(DialogResult.OK));
            // Every reason and language pair is written, unchanged names included, ordered by
            // reason, then language.
            var geschrieben = fake.Sent("UPDATE tRMGrundSprache SET cName = @cName").Select(p => p["@kRMGrund"] + "/" + p["@kSprache"] + " " + p["@cName"]);
            Assert.That(geschrieben, Is.EqualTo(new[] { "1/1 Defekt", "1/2 Defective", "2/1 Gefällt nicht", "2/2 Not liked" }));
        }

        [Test]
        public void RetoureStatus_AddsASubStatusAndMovesOneUp_AndSavesOnOk()
        {
            // The top-level query is matched exactly, the children's query by prefix since it
            // takes a parameter. Status 1 has the children 11 and 12 at positions 1 and 2.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql == "SELECT * FROM tRTMStatus WHERE kRTMStatusParent < 0 ORDER BY nPos")
                    return drariLin.Tests.FakeConnection.Row("kRTMStatus", 1, "kRTMStatusParent", -1, "cName", "Eingegangen", "nPos", 1);
                if (sql.StartsWith("SELECT * FROM tRTMStatus WHERE kRTMStatusParent = @kRTMStatus", StringComparison.Ordinal))
                {
                    var table = drariLin.Tests.FakeConnection.Row("kRTMStatus", 11, "kRTMStatusParent", 1, "cName", "Geprüft", "nPos", 1);
                    table.Rows.Add(12, 1, "Erstattet", 2);
                    return table;
                }
                if (sql.StartsWith("SELECT TOP 0 * FROM tRTMStatus", StringComparison.Ordinal))
                {
                    var table = new DataTable();
                    foreach (string spalte in new[] { "kRTMStatus", "kRTMStatusParent", "cName", "nPos" })
                        table.Columns.Add(spalte, spalte == "cName" ? typeof(string) : typeof(int));
                    return table;
                }
                if (sql.StartsWith("SELECT COUNT(*) FROM tRTMStatus", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (sql.StartsWith("INSERT INTO tRTMStatus", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kRTMStatus", 13);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] unterstatus = null;
            WhenShown<melveFen.Forms.Retouren.RetoureStatus>(form =>
            {
                var baum = (TreeView)form.Controls.Find("tvStatus", true).Single();
                // A new sub status is added under status 1, then the second child, 12, is selected
                // and moved up above 11.
                baum.SelectedNode = baum.Nodes[0];
                ((Button)form.Controls.Find("btnNeuerStatus", true).Single()).PerformClick();
                baum.SelectedNode = baum.Nodes[0].Nodes[1];
                ((Button)form.Controls.Find("btnHoch", true).Single()).PerformClick();
                // The children read before OK is clicked: 12, then 11, then the new one with its
                // default text.
                unterstatus = baum.Nodes[0].Nodes.Cast<TreeNode>().Select(k => k.Text).ToArray();
                ((Button)form.Controls.Find("btnOK", true).Single()).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_RetourenStatusEinstellungen("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(unterstatus, Is.EqualTo(new[] { "Erstattet", "Geprüft", "neuer Unterstatus" }));
            // Each UPDATE is read as key and position: the move swaps 11 and 12 to positions 2 and
            // 1, and status 1 keeps 1. EquivalentTo ignores the order of the writes.
            var positionen = fake.Statements.Where(st => st.Key.StartsWith("UPDATE tRTMStatus SET", StringComparison.Ordinal)).Select(st => Wert(st, "kRTMStatus") + ":" + Wert(st, "nPos"));
            Assert.That(positionen, Is.EquivalentTo(new[] { "1:1", "11:2", "12:1" }));
            var neu = fake.Statements.Single(st => st.Key.StartsWith("INSERT INTO tRTMStatus", StringComparison.Ordinal));
            // The new sub status is inserted under parent 1 at position 3, after the two existing
            // children.
            Assert.That(new[] { Wert(neu, "kRTMStatusParent"), Wert(neu, "nPos") }, Is.EqualTo(new object[] { 1, 3 }));
        }

        [Test]
        public void ArtikelZustaende_RenamesAConditionAndDeletesOneNoReturnUses_WhenSaved()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT tZustand.*, tZustandSprache.cName FROM tZustand", StringComparison.Ordinal))
                {
                    var table = drariLin.Tests.FakeConnection.Row("kZustand", 1, "cName", "Neu");
                    table.Rows.Add(2, "Gebraucht");
                    table.Rows.Add(3, "B-Ware");
                    return table;
                }
                // An empty table means no return uses any condition, so removing one asks nothing.
                if (sql.StartsWith("SELECT DISTINCT kZustand FROM tRMRetourePos", StringComparison.Ordinal))
                {
                    var table = new DataTable();
                    table.Columns.Add("kZustand", typeof(int));
                    return table;
                }
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] angezeigt = null;
            DialogResult ergebnis = DialogResult.None;
            WhenShown<melveFen.Forms.Retouren.Einstellungen.ArtikelZustaende>(form =>
            {
                var liste = (ListBox)form.Controls.Find("lbZustaende", true).Single();
                angezeigt = liste.Items.Cast<object>().Select(liste.GetItemText).ToArray();
                // Condition 2 is renamed, then condition 3 is selected and removed.
                liste.SelectedIndex = 1;
                ((TextBox)form.Controls.Find("tbBezeichnung", true).Single()).Text = "Gebraucht, gut";
                liste.SelectedIndex = 2;
                ((Button)form.Controls.Find("btnEntfernen", true).Single()).PerformClick();
                ((cylatroDialogFooter)form.Controls.Find("dialogFooter", true).Single()).getButton(cylatroFooterType.Speichern).PerformClick();
                ergebnis = form.DialogResult;
            });

            int result = new CQuadeDor().CYLATRO_ArtikelZustandEinstellungen("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(angezeigt, Is.EqualTo(new[] { "Neu", "Gebraucht", "B-Ware" }));
            Assert.That(ergebnis, Is.EqualTo(DialogResult.OK));
            // The usage check is asked only for condition 3, with it as the single parameter.
            Assert.That(fake.Sent("SELECT DISTINCT kZustand FROM tRMRetourePos").Single().Values, Is.EqualTo(new object[] { 3 }));
            Assert.That(fake.Sent("DELETE FROM tZustandSprache WHERE kZustand = @kZustand").Single()["@kZustand"], Is.EqualTo(3));
            var umbenannt = fake.Sent("UPDATE tZustandSprache SET cName = @cName").Single();
            Assert.That(new[] { umbenannt["@kZustand"], umbenannt["@cName"] }, Is.EqualTo(new object[] { 2, "Gebraucht, gut" }));
        }

        [Test]
        public void ArtikelZustaende_AsksBeforeReplacingAConditionReturnsUse_AndKeepsItWhenTheReplaceDialogIsCancelled()
        {
            // Starts the core so DiContainer can take modules. The substitute answers Yes to every
            // YesNo message, whatever its texts, icon or flag.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            NSubstitute.SubstituteExtensions.Returns(meldungen.ShowMessage(NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<string>(),
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>()),
                CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            // Registers the substitute as the message window service that the dialogs ask.
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT tZustand.*, tZustandSprache.cName FROM tZustand", StringComparison.Ordinal))
                {
                    var table = drariLin.Tests.FakeConnection.Row("kZustand", 1, "cName", "Neu");
                    table.Rows.Add(2, "Gebraucht");
                    table.Rows.Add(3, "B-Ware");
                    return table;
                }
                if (sql.StartsWith("SELECT DISTINCT kZustand FROM tRMRetourePos", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kZustand", 3);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] ersatz = null;
            string[] danach = null;
            // Runs in the replace dialog's loop, nested in the conditions dialog. It only reads
            // the choices, and WhenShown closes the dialog, which cancels it.
            WhenShown<melveFen.Forms.Retouren.Einstellungen.ArtikelZustandErsetzen>(dialog =>
            {
                var auswahl = (ComboBox)dialog.Controls.Find("cbNeuerZustand", true).Single();
                ersatz = auswahl.Items.Cast<object>().Select(auswahl.GetItemText).ToArray();
            });
            WhenShown<melveFen.Forms.Retouren.Einstellungen.ArtikelZustaende>(form =>
            {
                var liste = (ListBox)form.Controls.Find("lbZustaende", true).Single();
                liste.SelectedIndex = 2;
                ((Button)form.Controls.Find("btnEntfernen", true).Single()).PerformClick();
                // Read after the cancelled replacement.
                danach = liste.Items.Cast<object>().Select(liste.GetItemText).ToArray();
                ((cylatroDialogFooter)form.Controls.Find("dialogFooter", true).Single()).getButton(cylatroFooterType.Speichern).PerformClick();
            });

            // The real message service is put back even if the entry point throws.
            try
            {
                new CQuadeDor().CYLATRO_ArtikelZustandEinstellungen("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            // Exactly one YesNo question was asked.
            NSubstitute.SubstituteExtensions.Received(meldungen, 1).ShowMessage(NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<string>(),
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>());
            // The choices leave out the condition being removed.
            Assert.That(ersatz, Is.EqualTo(new[] { "Neu", "Gebraucht" }));
            Assert.That(danach, Is.EqualTo(new[] { "Neu", "Gebraucht", "B-Ware" }));
            // After the cancel, nothing is deleted and no return position is moved to another
            // condition.
            Assert.That(fake.Sent("DELETE FROM tZustand"), Is.Empty);
            Assert.That(fake.Sent("UPDATE tRMRetourePos"), Is.Empty);
        }

        /// <summary>
        /// A module whose Configure registers the given message window service as a singleton.
        /// </summary>
        internal sealed class Meldungen : CYLATRO.Infrastructure.Modularity.ModuleBase
        {
            private readonly CYLATRO.Wawi.Contracts.Windows.IMessageWindowService _meldungen;

            public Meldungen(CYLATRO.Wawi.Contracts.Windows.IMessageWindowService meldungen) => _meldungen = meldungen;

            public override void Configure(CYLATRO.Infrastructure.Ioc.ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_meldungen);
        }

        /// <summary>The value a written statement gives the column (UPDATE ... SET [c] = @p0 WHERE [k] = @pk0, or INSERT (...) VALUES (...)).</summary>
        private static object Wert(System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IDictionary<string, object>> statement, string spalte)
        {
            string sql = statement.Key;
            if (sql.StartsWith("INSERT", StringComparison.Ordinal))
            {
                // An INSERT names its columns in brackets inside the first parentheses, and the
                // column at index n is bound as @pn. For INSERT INTO t ([a], [b]) VALUES (@p0,
                // @p1), column b gives @p1.
                var spalten = sql.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList();
                return statement.Value["@p" + spalten.IndexOf("[" + spalte + "]")];
            }
            // For UPDATE, skips "[" + spalte + "] = ", which is the name plus 5 characters, and
            // takes the following @ and letters or digits as the parameter name. For [nPos] = @p1
            // WHERE …, this gives @p1.
            int i = sql.IndexOf("[" + spalte + "] = ", StringComparison.Ordinal) + spalte.Length + 5;
            return statement.Value[new string(sql.Skip(i).TakeWhile(c => c == '@' || char.IsLetterOrDigit(c)).ToArray())];
        }
    }
}
