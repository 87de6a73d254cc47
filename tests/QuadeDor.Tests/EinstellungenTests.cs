/*
 * Opens each settings dialog through its CQuadeDor entry point on a fake connection whose replies
 * come from the swappable answer field, and works the dialog from Application.Idle handlers that
 * WhenShown registers before the entry point is called. Because the fake reads answer at call
 * time, a test sets answer after SetUp and can let its data follow the statements, such as lists
 * that shrink on DELETE or flags set on INSERT. Message windows are swapped through Meldungen
 * modules loaded into the DI container, and each such test loads the program's
 * MessageWindowService again in finally. SetUp and TearDown clear the record layer's column cache,
 * start and stop a one-minute bound, restore the connection factory and remove leftover Idle
 * handlers, so nothing carries over between tests. Each test then checks the return code, what it
 * read from the controls and the statements and parameters sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using melveFen.WawiKern;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The settings dialogs as the main program opens them through their entry points, on the record layer's faked
    /// connection: each test works the dialog as a user would (from Application.Idle, once it is shown) and checks what
    /// reaches the database.
    /// </summary>
    [TestFixture]
    public class EinstellungenTests
    {
        /// <summary>
        /// One fake per test, made in SetUp; the asserts read the statements it received.
        /// </summary>
        private drariLin.Tests.FakeConnection fake;
        /// <summary>
        /// The per-test reply function; SetUp sets it to answer null for every statement.
        /// </summary>
        private Func<string, IDictionary<string, object>, DataTable> answer;
        /// <summary>
        /// Static list of the Idle handlers WhenShown registered, so TearDown can remove any whose
        /// form never appeared; left hooked, such a handler would act on a later test's dialog of
        /// the same type.
        /// </summary>
        private static readonly List<EventHandler> waiting = new List<EventHandler>();
        /// <summary>
        /// Closes every open form after a minute, so a dialog that no handler ends cannot hang the
        /// run.
        /// </summary>
        private Timer bound;

        private melveFen.Tests.Verbindungsstand _stand;

        /// <summary>
        /// Runs before every test and puts a fresh fake behind the record layer's connection.
        /// </summary>
        [SetUp]
        public void Database()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            // Tests that set no answer, such as KonfigGroupsToShop, run on this: every statement
            // gets null.
            answer = (sql, parameters) => null;
            // Forwards to the field rather than capturing its current value, so an answer assigned
            // later in the test takes effect for the fake made here.
            fake = new drariLin.Tests.FakeConnection((sql, parameters) => answer(sql, parameters));
            prireTec.DB.Verbindung = () => fake;
            // Bound: a dialog still open after a minute is closed, and the test fails on what is missing.
            bound = new Timer { Interval = 60000 };
            // Closes all open forms, not only the one under test; ToList copies the collection
            // first because closing changes it.
            bound.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            bound.Start();
            // Cleared at the start as well, so column lists cached by a fixture that ran earlier
            // do not reach this test's answers.
            VergissSpalten();
        }

        [TearDown]
        public void Reset()
        {
            // Undoes in turn what SetUp set: the state object, the connection factory, the bound
            // timer, the waiting Idle handlers and the column cache.
            _stand.Zuruecksetzen();
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            bound.Dispose();
            // A dialog that never showed leaves its handler: it goes with its test.
            waiting.ForEach(idle => Application.Idle -= idle);
            // Emptied after unhooking, since the list is static and shared by every test of the
            // fixture.
            waiting.Clear();
            VergissSpalten();
        }

        /// <summary>
        /// The record layer reads a table's columns once for the whole run: the settings' tables take theirs from each test's
        /// answers, not from a fixture before, and leave none of theirs to the fixtures after.
        /// </summary>
        private static void VergissSpalten()
        {
            // Reached by reflection on a non-public static field; if the field is renamed,
            // GetField returns null and the call throws. The non-generic IDictionary cast accepts
            // whatever generic dictionary the field holds.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // Cleared under a lock on the dictionary itself.
            lock (spalten)
                spalten.Clear();
        }

        /// <summary>Runs <paramref name="work"/> on the first shown form of type T, then lets the entry point return.</summary>
        private static void WhenShown<T>(Action<T> work, string title = null) where T : Form
        {
            // Declared before it is assigned so the lambda can unhook itself.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // A form that exists but is not yet visible is skipped, and the handler tries
                // again on a later Idle; the optional title must equal the form's Text, which is
                // how WhenShown<Form> picks among plain forms.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (title == null || f.Text == title));
                if (form == null)
                    return;
                // Unhooked before work runs: work often opens further modal dialogs, whose loops
                // raise Idle too, and a handler still hooked would find the same visible form and
                // run work on it again.
                Application.Idle -= idle;
                try
                {
                    work(form);
                }
                finally
                {
                    // Closing ends the form's modal loop so the entry point can return; a form
                    // that work already closed, for example by OK, is left as it is.
                    if (form.Visible)
                        form.Close();
                }
            };
            // Idle is raised by every message loop, modal ones included; the handler must be
            // hooked before the call that shows the form, because that call blocks until the form
            // closes.
            Application.Idle += idle;
            // Kept so TearDown can unhook the handler when its form never shows.
            waiting.Add(idle);
        }

        private static DataTable Table(string[] columns, params object[][] rows)
        {
            // Builds a table from column names and rows given in the same order.
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column, rows.Select(r => r[Array.IndexOf(columns, column)]).FirstOrDefault(v => !(v is DBNull))?.GetType() ?? typeof(string));
            foreach (object[] row in rows)
                table.Rows.Add(row);
            return table;
        }

        /// <summary>The units and languages of the unit management's tests: kg and g convert into each other, Bund is the user's own.</summary>
        private DataTable Einheiten(string sql, IDictionary<string, object> parameters)
        {
            // The standard language alone, then all used languages: German 1 and English 2.
            if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE nStandard = 1"))
                return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 });
            if (sql.StartsWith("SELECT * FROM tSpracheUsed ORDER BY kSprache"))
                return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 }, new object[] { 2, "Englisch", 0 });
            // The name table is checked before the unit table because "SELECT TOP 0 * FROM
            // tEinheitSprache" also starts with "SELECT TOP 0 * FROM tEinheit"; in the other order
            // the name query would get the unit columns.
            if (sql.StartsWith("SELECT * FROM tEinheitSprache") || sql.StartsWith("SELECT TOP 0 * FROM tEinheitSprache"))
                return Table(new[] { "kEinheit", "kSprache", "cName" }, new object[] { 1, 1, "Stück" }, new object[] { 1, 2, "piece" }, new object[] { 2, 1, "Paket" });
            // Two sales units: Stück key 1 and Paket key 2, both without a code.
            if (sql.StartsWith("SELECT * FROM tEinheit ORDER BY") || sql.StartsWith("SELECT TOP 0 * FROM tEinheit"))
                return Table(new[] { "kEinheit", "cName", "cCode" }, new object[] { 1, "Stück", "" }, new object[] { 2, "Paket", "" });
            // Checked before tMassEinheit for the same prefix reason as the sales units.
            if (sql.StartsWith("SELECT * FROM tMassEinheitSprache") || sql.StartsWith("SELECT TOP 0 * FROM tMassEinheitSprache"))
                return Table(new[] { "kMassEinheit", "kSprache", "cName" }, new object[] { 1, 1, "Kilogramm" }, new object[] { 2, 1, "Gramm" }, new object[] { 3, 1, "Bund" });
            // Kilogramm refers to no unit with factor 1.0, Gramm refers to unit 1 with factor
            // 0.001 (1000 g give 1 kg), and Bund refers to none with factor 0.0.
            if (sql.StartsWith("SELECT * FROM tMassEinheit ORDER BY") || sql.StartsWith("SELECT TOP 0 * FROM tMassEinheit"))
                return Table(new[] { "kMassEinheit", "cCode", "cDisplayCode", "kBezugsMassEinheit", "fBezugsMassEinheitFaktor" },
                    new object[] { 1, "KGM", "kg", 0, 1.0 }, new object[] { 2, "GRM", "g", 1, 0.001 }, new object[] { 3, "BND", "Bd", 0, 0.0 });
            // Every count query answers 0.
            if (sql.StartsWith("SELECT COUNT(*) FROM"))
                return drariLin.Tests.FakeConnection.Row("n", 0);
            // New sales units get key 3, which returns as the first part of the names asserted
            // later.
            if (sql.StartsWith("INSERT INTO tEinheit "))
                return drariLin.Tests.FakeConnection.Row("kEinheit", 3);
            // New measuring units get key 4.
            if (sql.StartsWith("INSERT INTO tMassEinheit "))
                return drariLin.Tests.FakeConnection.Row("kMassEinheit", 4);
            return null;
        }

        /// <summary>The list of one unit kind in the unit management.</summary>
        private static ListView Einheitenliste(Form form, string view) => (ListView)form.Controls.Find(view, true)[0].Controls["lvEinheiten"];

        private static void Auswaehlen(Form form, string view, string name)
        {
            ListView liste = Einheitenliste(form, view);
            // Cleared first so that the following click acts on one unit only; Single throws when
            // no item or more than one bears the name.
            liste.SelectedItems.Clear();
            liste.Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
        }

        /// <summary>
        /// The button is searched inside the given view, so the button of that unit kind is clicked
        /// and not the like-named one of the other kind.
        /// </summary>
        private static void Klicken(Form form, string view, string button) => ((Button)form.Controls.Find(view, true)[0].Controls.Find(button, true)[0]).PerformClick();

        /// <summary>Each message shown, with Yes to every question.</summary>
        private static List<string> MeldungenMitJa()
        {
            // Starts the core before the substitute is loaded as a module.
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            var texte = new List<string>();
            // Arg.Do records each text as it is shown, and every call of this five-argument
            // ShowMessage answers Yes, whatever caption, buttons, icon or flag.
            NSubstitute.SubstituteExtensions.Returns(meldungen.ShowMessage(NSubstitute.Arg.Do<string>(texte.Add), NSubstitute.Arg.Any<string>(),
                NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton>(), NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>()),
                CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            // Replaces the message service for everything that resolves it from the container;
            // callers load the program's MessageWindowService again in finally.
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            // The list fills while the dialog runs, so callers read it after the entry point
            // returns.
            return texte;
        }

        [Test]
        public void EinheitenVerwalten_ListsTheUnits_SavesANewSalesUnitWithItsNamesOnlyOnceTheyAreUnique_AndDeletesARemovedOne()
        {
            // Every message is recorded and answered Yes, which also confirms the delete.
            List<string> texte = MeldungenMitJa();
            answer = Einheiten;
            string[] verkaufseinheiten = null, masseinheiten = null;
            bool offenMitDoppeltemNamen = false;
            // The whole dialog session runs inside this handler once the unit management is shown.
            WhenShown<melveFen.Forms.Einstellungen.Einheiten.EinheitenVerwaltungForm>(form =>
            {
                // Both lists are read before any change.
                verkaufseinheiten = Einheitenliste(form, "VerkaufsEinheitenSelectorView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                masseinheiten = Einheitenliste(form, "MassEinheitenSelectorView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                // Paket, key 2, is deleted first; the confirmation is answered Yes.
                Auswaehlen(form, "VerkaufsEinheitenSelectorView", "Paket");
                Klicken(form, "VerkaufsEinheitenSelectorView", "btnLoeschen");
                Klicken(form, "VerkaufsEinheitenSelectorView", "btnAnlegen");
                // One name row per used language, in the order of the language answer: index 0
                // German (1), index 1 English (2).
                var namen = form.ViewModel.VerkaufsEinheitEditorViewModel.VerkaufseinheitSprachenListViewItems;
                namen[0].Name = "Karton";
                // "piece" is already the English name of Stück, so the first OK is refused with
                // the "mehrfach" message and the form stays visible.
                namen[1].Name = "piece";
                ((TextBox)form.Controls.Find("tbVkUnitCode", true)[0]).Text = "KAR";
                form.DialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
                // Read right after the refused OK, while the form should still be shown.
                offenMitDoppeltemNamen = form.Visible;
                // With a unique English name the second OK saves.
                namen[1].Name = "box";
                form.DialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
            });

            try
            {
                // The entry point returns 0 only after the handler's work and the close have ended
                // the dialog.
                Assert.That(new CQuadeDor().CYLATRO_EinheitenVerwalten("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(verkaufseinheiten, Is.EqualTo(new[] { "Stück", "Paket" }));
            Assert.That(masseinheiten, Is.EqualTo(new[] { "Kilogramm", "Gramm", "Bund" }));
            // Exactly two messages, in order: the delete confirmation and the duplicate warning.
            Assert.That(texte, Is.EqualTo(new[] { "Sind Sie sicher, dass die ausgewählte Einheit gelöscht werden soll? Produkte denen diese Einheit bei der Bestellung oder beim Verkauf zugewiesen wurde werden anschließend als Stück angesehen.",
                "Die Einheit für die gleiche Sprache existiert mehrfach." }));
            Assert.That(offenMitDoppeltemNamen, Is.True);
            // The unit row carries the German name and the code entered.
            Assert.That(fake.Inserted("tEinheit", "cName"), Is.EqualTo("Karton"));
            Assert.That(fake.Inserted("tEinheit", "cCode"), Is.EqualTo("KAR"));
            var namenGeschrieben = fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO tEinheitSprache (")).Select(s => s.Value["@p0"] + "/" + s.Value["@p1"] + ": " + s.Value["@p2"]);
            // Both names under key 3 from the insert answer; the refused "piece" is never written.
            Assert.That(namenGeschrieben, Is.EquivalentTo(new[] { "3/1: Karton", "3/2: box" }));
            // The deleted unit's names go by key 2 first, then the unit row itself.
            Assert.That(fake.Sent("DELETE FROM tEinheitSprache WHERE kEinheit = @kEinheit").Single()["@kEinheit"], Is.EqualTo(2));
            Assert.That(fake.Sent("DELETE FROM tEinheit WHERE").Single()["@pk0"], Is.EqualTo(2));
        }

        [Test]
        public void EinheitenVerwalten_KeepsAGivenMeasuringUnitAndItsCodes_DeletesTheUsersOwn_AndSavesANewOneOnlyWithACode()
        {
            // Every message is recorded and answered Yes.
            List<string> texte = MeldungenMitJa();
            answer = Einheiten;
            bool offenOhneKuerzel = false, codesGesperrt = false;
            WhenShown<melveFen.Forms.Einstellungen.Einheiten.EinheitenVerwaltungForm>(form =>
            {
                ((TabControl)form.Controls.Find("tabEinheiten", true)[0]).SelectedIndex = 1;
                // Gramm converts into Kilogramm; the test expects it locked: its code boxes
                // read-only and its delete refused with a message.
                Auswaehlen(form, "MassEinheitenSelectorView", "Gramm");
                codesGesperrt = ((TextBox)form.Controls.Find("tbMassUnitCode", true)[0]).ReadOnly;
                Klicken(form, "MassEinheitenSelectorView", "btnLoeschen");
                // Bund is the user's own unit, key 3; it is deleted after a Yes.
                Auswaehlen(form, "MassEinheitenSelectorView", "Bund");
                Klicken(form, "MassEinheitenSelectorView", "btnLoeschen");
                // A new measuring unit with a German and an English name and a display code, but
                // no unit code yet.
                Klicken(form, "MassEinheitenSelectorView", "btnAnlegen");
                var namen = form.ViewModel.MassEinheitEditorViewModel.MasseinheitSprachenListViewItems;
                namen[0].Name = "Meter";
                namen[1].Name = "metre";
                ((TextBox)form.Controls.Find("tbDisplayCode", true)[0]).Text = "m";
                // The first OK, without a unit code, is refused with the "kein Kürzel" message and
                // the form stays shown.
                form.DialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
                offenOhneKuerzel = form.Visible;
                ((TextBox)form.Controls.Find("tbMassUnitCode", true)[0]).Text = "MTR";
                // With the code MTR the second OK saves.
                form.DialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
            });

            try
            {
                new CQuadeDor().CYLATRO_EinheitenVerwalten("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            // The three messages in order: refusal for Gramm, confirmation for Bund, missing code.
            Assert.That(texte, Is.EqualTo(new[] { "Vorgegebene Einheiten können nicht gelöscht werden.", "Sind Sie sicher, dass die ausgewählte Einheit gelöscht werden soll?",
                "Der Einheit wurde kein Kürzel vergeben." }));
            Assert.That(offenOhneKuerzel, Is.True);
            Assert.That(codesGesperrt, Is.True);
            // Bund's names and its row go by key 3.
            Assert.That(fake.Sent("DELETE FROM tMassEinheitSprache WHERE kMassEinheit = @kMassEinheit").Single()["@kMassEinheit"], Is.EqualTo(3));
            Assert.That(fake.Sent("DELETE FROM tMassEinheit WHERE").Single()["@pk0"], Is.EqualTo(3));
            Assert.That(fake.Inserted("tMassEinheit", "cCode"), Is.EqualTo("MTR"));
            Assert.That(fake.Inserted("tMassEinheit", "cDisplayCode"), Is.EqualTo("m"));
            var namenGeschrieben = fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO tMassEinheitSprache (")).Select(s => s.Value["@p0"] + "/" + s.Value["@p1"] + ": " + s.Value["@p2"]);
            // Both names under key 4 from the insert answer.
            Assert.That(namenGeschrieben, Is.EquivalentTo(new[] { "4/1: Meter", "4/2: metre" }));
        }

        [Test]
        public void Kundengruppenverwaltung_ListsTheGroups_MovesTheDefault_SavesANewOneWithItsNamesAndPrintText_AndDeletesARemovedOne()
        {
            List<string> texte = MeldungenMitJa();
            // Groups 1 Endkunden (default), 2 Händler and 3 Alt; each count answers 1, a new group
            // gets key 4, and print text queries fall through to Drucktexte.
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE nStandard = 1"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 });
                if (sql.StartsWith("SELECT * FROM tSpracheUsed ORDER BY kSprache"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 }, new object[] { 2, "Englisch", 0 });
                // The names per language: group 1 in German and English, group 2 only in German.
                if (sql.StartsWith("SELECT kKundenGruppe, kSprache, cName FROM tKundenGruppeSprache"))
                    return Table(new[] { "kKundenGruppe", "kSprache", "cName" }, new object[] { 1, 1, "Endkunden" }, new object[] { 1, 2, "Consumers" }, new object[] { 2, 1, "Händler" });
                if (sql.StartsWith("SELECT * FROM tKundenGruppe ORDER BY cName") || sql.StartsWith("SELECT TOP 0 * FROM tKundenGruppe"))
                    return Table(new[] { "kKundenGruppe", "cName", "fRabatt", "nStandard", "nNettoPreise", "kKundenDrucktext" },
                        new object[] { 1, "Endkunden", 0.0, 1, 0, 0 }, new object[] { 2, "Händler", 10.0, 0, 1, 0 }, new object[] { 3, "Alt", 0.0, 0, 0, 0 });
                if (sql.StartsWith("SELECT COUNT(*) FROM tKundenGruppe WHERE"))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (sql.StartsWith("INSERT INTO tKundenGruppe "))
                    return drariLin.Tests.FakeConnection.Row("kKundenGruppe", 4);
                return Drucktexte(sql, parameters);
            };
            string[] liste = null;
            WhenShown<melveFen.Classes.Einstellungen.Kundengruppen.KundengruppenverwaltungForm>(form =>
            {
                var gruppen = (ListView)form.Controls.Find("lvKundengruppen", true)[0];
                // Each row is its sub-item texts joined with " | ".
                liste = gruppen.Items.Cast<ListViewItem>().Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text))).ToArray();
                // Selecting Händler and ticking the default moves the default away from Endkunden;
                // the discount 12.5 goes with it.
                gruppen.Items[1].Selected = true;
                ((CheckBox)form.Controls.Find("cbStandard", true)[0]).Checked = true;
                ((NumericUpDown)form.Controls.Find("nudRabatt", true)[0]).Value = 12.5m;
                // Alt, key 3, is deleted; the confirmation is answered Yes.
                gruppen.SelectedItems.Clear();
                gruppen.Items[2].Selected = true;
                ((Button)form.Controls.Find("btnLoeschen", true)[0]).PerformClick();
                ((Button)form.Controls.Find("btnNeu", true)[0]).PerformClick();
                ((TextBox)form.Controls.Find("tbBezeichnung", true)[0]).Text = "Großkunden";
                ((ComboBox)form.Controls.Find("cbDrucktext", true)[0]).SelectedIndex = 2;
                ((DataGridView)form.Controls.Find("dgvNamen", true)[0]).Rows[1].Cells[1].Value = "Key accounts";
                form.DialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
            });

            try
            {
                // The entry point returns 0 once the OK has ended the dialog.
                Assert.That(new CQuadeDor().CYLATRO_Kundengruppenverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            // The expected rows read from the answer's values as the list shows them.
            Assert.That(liste, Is.EqualTo(new[] { "Endkunden | 0 | Ja | Ja", "Händler | 10 | Nein | Nein", "Alt | 0 | Nein | Nein" }));
            // The single message is the delete confirmation, which quotes the group's name.
            Assert.That(texte.Single(), Does.Contain("\"Alt\""));
            // Keyed by @pk0, so a group updated twice would make ToDictionary throw.
            var geaendert = fake.Statements.Where(s => s.Key.StartsWith("UPDATE tKundenGruppe SET")).ToDictionary(s => s.Value["@pk0"], s => s);
            // Reads a column's value from an UPDATE: the text between "SET " and " WHERE" is split
            // at ", ", the index of "[spalte]" in that list picks @p<index>; "SET [cName] = @p0,
            // [fRabatt] = @p1" gives @p1 for fRabatt. It relies on parameters numbered in column
            // order.
            string Wert(KeyValuePair<string, IDictionary<string, object>> update, string spalte) =>
                Convert.ToString(update.Value["@p" + update.Key.Split(new[] { "SET ", " WHERE" }, StringSplitOptions.None)[1].Split(new[] { ", " }, StringSplitOptions.None)
                    .ToList().FindIndex(z => z.StartsWith("[" + spalte + "]"))]);
            // The old default group 1 is written with nStandard 0, the new one with 1.
            Assert.That(Wert(geaendert[1], "nStandard"), Is.EqualTo("0"));
            Assert.That(Wert(geaendert[2], "nStandard"), Is.EqualTo("1"));
            Assert.That(decimal.Parse(Wert(geaendert[2], "fRabatt")), Is.EqualTo(12.5m));
            Assert.That(fake.Inserted("tKundenGruppe", "cName"), Is.EqualTo("Großkunden"));
            // Combo index 2 stores print text key 2.
            Assert.That(fake.Inserted("tKundenGruppe", "kKundenDrucktext"), Is.EqualTo(2));
            var namen = fake.Sent("INSERT INTO tKundenGruppeSprache").Select(p => p["@kKundenGruppe"] + "/" + p["@kSprache"] + ": " + p["@cName"]);
            // Under new key 4: the German name stays "Neue Kundengruppe", while the English one is
            // the text typed into the grid.
            Assert.That(namen, Is.EquivalentTo(new[] { "4/1: Neue Kundengruppe", "4/2: Key accounts" }));
            // Does.Contain: the test requires only that group 3's names are among the names
            // deleted.
            Assert.That(fake.Sent("DELETE FROM tKundenGruppeSprache WHERE kKundenGruppe = @kKundenGruppe").Select(p => p["@kKundenGruppe"]), Does.Contain(3));
            // Exactly one group row is deleted, key 3.
            Assert.That(fake.Sent("DELETE FROM tKundenGruppe WHERE").Single()["@pk0"], Is.EqualTo(3));
        }

        /// <summary>The print texts of the print text tests: "Skonto" in both languages, "Zahlungsziel" only in German.</summary>
        private DataTable Drucktexte(string sql, IDictionary<string, object> parameters)
        {
            // Two used languages, German 1 and English 2.
            if (sql.StartsWith("SELECT * FROM tSpracheUsed ORDER BY kSprache"))
                return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 }, new object[] { 2, "Englisch", 0 });
            // Skonto has an invoice text in both languages, Zahlungsziel only in German; every
            // other text column is empty.
            if (sql.StartsWith("SELECT * FROM tKundenDrucktextSprache"))
                return Table(new[] { "kKundenDrucktext", "kSprache", "cAngebotstext", "cAuftragstext", "cGutschrifttext", "cLieferscheintext", "cRechnungstext" },
                    new object[] { 1, 1, "", "", "", "", "2 % Skonto" }, new object[] { 1, 2, "", "", "", "", "2 % discount" }, new object[] { 2, 1, "", "", "", "", "30 Tage netto" });
            if (sql.StartsWith("SELECT kKundenDrucktext, cName FROM tKundenDrucktext ORDER BY cName"))
                return Table(new[] { "kKundenDrucktext", "cName" }, new object[] { 1, "Skonto" }, new object[] { 2, "Zahlungsziel" });
            // A new print text gets key 5.
            if (sql.StartsWith("INSERT INTO tKundenDrucktext (cName) OUTPUT"))
                return drariLin.Tests.FakeConnection.Row("kKundenDrucktext", 5);
            // Customer 7 holds print text 2.
            if (sql.StartsWith("SELECT * FROM tKunde WHERE"))
                return Table(new[] { "kKunde", "kKundenDrucktext" }, new object[] { 7, 2 });
            return null;
        }

        [Test]
        public void KundenDrucktextverwaltung_ListsThePrintTexts_SavesTheirTextsPerLanguage_AndDeletesARemovedOne()
        {
            // Records the messages and answers Yes to the delete.
            List<string> texte = MeldungenMitJa();
            answer = Drucktexte;
            string[] liste = null;
            // Matched by the title, since the form is asked for as a plain Form.
            WhenShown<Form>(form =>
            {
                var drucktexte = (ListView)form.Controls.Find("lvDrucktexte", true)[0];
                // Second column: "Ja" only for Skonto, the one with texts in both languages.
                liste = drucktexte.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " | " + i.SubItems[1].Text).ToArray();
                // Skonto is deleted first; after that item 0 is Zahlungsziel.
                drucktexte.Items[0].Selected = true;
                ((Button)form.Controls.Find("btnLoeschen", true)[0]).PerformClick();
                drucktexte.Items[0].Selected = true;
                ((ComboBox)form.Controls.Find("cbSprache", true)[0]).SelectedIndex = 1;
                ((TextBox)form.Controls.Find("tbRechnungstext", true)[0]).Text = "30 days net";
                ((Button)form.Controls.Find("btnNeu", true)[0]).PerformClick();
                ((TextBox)form.Controls.Find("tbBezeichnung", true)[0]).Text = "Vorkasse";
                ((ComboBox)form.Controls.Find("cbSprache", true)[0]).SelectedIndex = 0;
                ((TextBox)form.Controls.Find("tbAuftragstext", true)[0]).Text = "Lieferung nach Zahlungseingang";
                // The footer is looked for among the form's direct children only.
                form.Controls.OfType<privaNix.cylatroDialogFooter>().Single().getButton(privaNix.cylatroFooterType.OK).PerformClick();
            }, "Kundendrucktexte");

            try
            {
                Assert.That(new CQuadeDor().CYLATRO_KundenDrucktextverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(liste, Is.EqualTo(new[] { "Skonto | Ja", "Zahlungsziel | Nein" }));
            // The single message quotes the deleted name.
            Assert.That(texte.Single(), Does.Contain("\"Skonto\""));
            // Skonto goes by key 1.
            Assert.That(fake.Sent("DELETE FROM tKundenDrucktext WHERE").Single()["@kKundenDrucktext"], Is.EqualTo(1));
            Assert.That(fake.Sent("INSERT INTO tKundenDrucktext (cName)").Single()["@cName"], Is.EqualTo("Vorkasse"));
            var geschrieben = fake.Sent("INSERT INTO tKundenDrucktextSprache").Select(p => p["@kKundenDrucktext"] + "/" + p["@kSprache"] + ": " + p["@cAuftragstext"] + p["@cRechnungstext"]);
            // Each row has one of the two texts filled and the other empty, so the concatenation
            // shows the filled one: Zahlungsziel keeps its German text and gains the English one,
            // and Vorkasse gets key 5 and its order text.
            Assert.That(geschrieben, Is.EquivalentTo(new[] { "2/1: 30 Tage netto", "2/2: 30 days net", "5/1: Lieferung nach Zahlungseingang" }));
        }

        [Test]
        public void KundenDrucktextAuswahl_ShowsTheCustomersPrintText_AndWritesTheChosenOne()
        {
            // No message substitute here: the test expects none.
            answer = Drucktexte;
            object vorher = null;
            WhenShown<Form>(form =>
            {
                var drucktexte = (ListBox)form.Controls["lbDrucktexte"];
                // Before any change the list shows the customer's print text 2, Zahlungsziel.
                vorher = drucktexte.GetItemText(drucktexte.SelectedItem);
                // Index 1 is the entry whose key, 1, the asserts below expect to be written.
                drucktexte.SelectedIndex = 1;
                form.Controls.OfType<privaNix.cylatroDialogFooter>().Single().getButton(privaNix.cylatroFooterType.OK).PerformClick();
            }, "Drucktext des Kunden");

            Assert.That(new CQuadeDor().CYLATRO_KundenDrucktextAuswahl("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7), Is.EqualTo(0));

            Assert.That(vorher, Is.EqualTo("Zahlungsziel"));
            // One update of the customer's print text.
            var gesetzt = fake.Sent("UPDATE tKunde SET kKundenDrucktext = @kKundenDrucktext WHERE kKunde = @kKunde").Single();
            Assert.That(gesetzt["@kKundenDrucktext"], Is.EqualTo(1));
            Assert.That(gesetzt["@kKunde"], Is.EqualTo(7));
        }

        [Test]
        public void SprachenVerwaltung_ShowsTheLanguagesInUse_StandardFirst_AndSavesOneNotYetInUse()
        {
            answer = (sql, parameters) =>
            {
                // Ordered with the standard language first; the same layout answers the TOP 0 read
                // before the insert.
                if (sql.StartsWith("SELECT * FROM tSpracheUsed ORDER BY nStandard DESC") || sql.StartsWith("SELECT TOP 0 * FROM tSpracheUsed"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 }, new object[] { 2, "Englisch", 0 });
                // All languages the database knows; the dialog offers those not in use.
                if (sql.StartsWith("SELECT * FROM tSprache ORDER BY"))
                    return Table(new[] { "kSprache", "cNameDeu" }, new object[] { 1, "Deutsch" }, new object[] { 2, "Englisch" }, new object[] { 3, "Französisch" });
                return null;
            };
            string[] verwendet = null, verfuegbar = null;
            WhenShown<Form>(form =>
            {
                // Each list box's items are read with its own GetItemText, as displayed.
                verwendet = ((ListBox)form.Controls["lbSprachenUsed"]).Items.Cast<object>().Select(((ListBox)form.Controls["lbSprachenUsed"]).GetItemText).ToArray();
                verfuegbar = ((ListBox)form.Controls["lbSprachenVerfuegbar"]).Items.Cast<object>().Select(((ListBox)form.Controls["lbSprachenVerfuegbar"]).GetItemText).ToArray();
                ((ListBox)form.Controls["lbSprachenVerfuegbar"]).SelectedIndex = 0;
                ((Button)form.Controls["btnHinzufuegen"]).PerformClick();
                ((Button)form.Controls["btnOK"]).PerformClick();
            }, "SprachenController");

            int result = new CQuadeDor().CYLATRO_SprachenVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(verwendet, Is.EqualTo(new[] { "Deutsch", "Englisch" }));
            Assert.That(verfuegbar, Is.EqualTo(new[] { "Französisch" }));
            // The inserted row carries language key 3.
            Assert.That(fake.Inserted("tSpracheUsed", "kSprache"), Is.EqualTo(3));
        }

        [Test]
        public void KonfigSelect_AssignsTheChosenGroupsInTheirOrder_AndMarksTheArticleForTheShops()
        {
            answer = (sql, parameters) =>
            {
                // Article 7 is not a parent article.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return Table(new[] { "kArtikel", "nIstVater" }, new object[] { 7, 0 });
                // Each count on tKonfigitem answers 0.
                if (sql.StartsWith("SELECT COUNT(*) FROM tKonfigitem"))
                    return drariLin.Tests.FakeConnection.Row("n", 0);
                // Three groups: 1 Farbe, 2 Größe, 3 Gravur.
                if (sql.StartsWith("SELECT g.*, n.cName FROM tKonfiggruppe g LEFT JOIN"))
                    return Table(new[] { "kKonfiggruppe", "cKommentar", "cName" },
                        new object[] { 1, "", "Farbe" }, new object[] { 2, "", "Größe" }, new object[] { 3, "", "Gravur" });
                // The parameter cast runs only after the text matched, thanks to &&; groups 0 and
                // 2 answer with the single existing assignment of group 2 to article 7, so Größe
                // is already chosen.
                if (sql.StartsWith("SELECT * FROM tArtikelKonfiggruppe") && new[] { 0, 2 }.Contains((int)parameters["@kKonfiggruppe"]))
                    return Table(new[] { "kArtikel", "kKonfiggruppe", "nSort" }, new object[] { 7, 2, 1 });
                // The column layout for the rows about to be inserted, with no rows.
                if (sql.StartsWith("SELECT TOP 0 * FROM tArtikelKonfiggruppe"))
                    return Table(new[] { "kArtikel", "kKonfiggruppe", "nSort" });
                return null;
            };
            string[] verfuegbar = null;
            WhenShown<melveFen.Forms.KonfigurationsGruppen.KonfigurationsGruppeZuweisenView>(form =>
            {
                var available = (ListView)form.Controls["lvGroupsAvailable"];
                var selected = (ListView)form.Controls["lvGroupsSelected"];
                // Read before changes: only the groups not assigned yet.
                verfuegbar = available.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                // Gravur is added, then moved above Größe, then saved.
                available.Items.Cast<ListViewItem>().Single(i => i.Text == "Gravur").Selected = true;
                ((Button)form.Controls["btnAdd"]).PerformClick();
                selected.Items.Cast<ListViewItem>().Single(i => i.Text == "Gravur").Selected = true;
                ((Button)form.Controls["btnMoveUp"]).PerformClick();
                ((Button)form.Controls["btnOk"]).PerformClick();
            });

            // Article 7; the last argument is 1.
            int result = new CQuadeDor().CYLATRO_KonfigSelect("127.0.0.1,1", "eazybusiness", "sa", "x", 7, 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(verfuegbar, Is.EqualTo(new[] { "Farbe", "Gravur" }));
            // Article 7's assignments are deleted once, and then written anew in their new order.
            Assert.That(fake.Sent("DELETE FROM tArtikelKonfiggruppe WHERE kArtikel").Single()["@kArtikel"], Is.EqualTo(7));
            var zuordnungen = fake.Statements.Where(st => st.Key.StartsWith("INSERT INTO tArtikelKonfiggruppe")).Select(st =>
            {
                // Takes the column list between the first parentheses of the INSERT and looks up
                // the parameter at a column's position: with "([kArtikel], [kKonfiggruppe],
                // [nSort])" group is @p1 and sort @p2.
                var spalten = st.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList();
                return st.Value["@p" + spalten.IndexOf("[kKonfiggruppe]")] + "@" + st.Value["@p" + spalten.IndexOf("[nSort]")];
            });
            // Gravur (3) now first with sort 1, Größe (2) second with sort 2.
            Assert.That(zuordnungen, Is.EqualTo(new[] { "3@1", "2@2" }));
            // Afterwards article 7 is marked for the shops.
            Assert.That(fake.Sent("UPDATE tArtikelShop SET cInet = 'Y' WHERE kArtikel").Single()["@kArtikel"], Is.EqualTo(7));
        }


        [Test]
        public void KonfigruppenKopieren_DuplicatesTheGroupsWithTheirComponents_ForTheChosenArticle()
        {
            answer = (sql, parameters) =>
            {
                // Any article asked by key is answered with that key and article number "A-" plus
                // the key.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return Table(new[] { "kArtikel", "cName", "cArtNr", "kStueckliste" }, new object[] { (int)parameters["@pk0"], "Artikel", "A-" + parameters["@pk0"], 0 });
                // The source article has one group, 4.
                if (sql.StartsWith("SELECT g.*, n.cName FROM tKonfiggruppe g JOIN tArtikelKonfiggruppe"))
                    return Table(new[] { "kKonfiggruppe", "cKommentar", "cName" }, new object[] { 4, "", "Farbe" });
                if (sql.StartsWith("SELECT * FROM tKonfiggruppe WHERE kKonfiggruppe"))
                    return Table(new[] { "kKonfiggruppe", "nTyp", "cKommentar" }, new object[] { 4, 1, "Farben" });
                // Group 4 has component 40, which uses article 11.
                if (sql.StartsWith("SELECT * FROM tKonfigitem WHERE kKonfiggruppe"))
                    return Table(new[] { "kKonfigitem", "kKonfiggruppe", "kArtikel" }, new object[] { 40, 4, 11 });
                // Component 40 has price 2.5 for customer group 1, as a decimal.
                if (sql.StartsWith("SELECT * FROM tKonfigitempreis WHERE kKonfigitem"))
                    return Table(new[] { "kKonfigitem", "kKundengruppe", "fPreis" }, new object[] { 40, 1, 2.5m });
                // The copied group gets key 5 and the copied component key 50.
                if (sql.StartsWith("INSERT INTO tKonfiggruppe ("))
                    return drariLin.Tests.FakeConnection.Row("kKonfiggruppe", 5);
                if (sql.StartsWith("INSERT INTO tKonfigitem ("))
                    return drariLin.Tests.FakeConnection.Row("kKonfigitem", 50);
                return null;
            };
            WhenShown<melveFen.Forms.KonfigurationsGruppen.CopyKonfigurationsGruppeView>(form =>
            {
                // The target list is a non-public field, filled by reflection as a user's choice
                // would fill it.
                var ziele = (prireTec.Collections.brireRix<prireTec.classes.solsaTec.jallaZa>)typeof(melveFen.Forms.KonfigurationsGruppen.CopyKonfigurationsGruppeView)
                    .GetField("_oArtikelList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                // Articles 8 and 7 are added; 7 is the article the entry point was given.
                ziele.Add(new prireTec.classes.solsaTec.jallaZa(8));
                ziele.Add(new prireTec.classes.solsaTec.jallaZa(7));
                ((privaNix.cylatroDialogFooter)form.Controls.Find("DialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.Custom1).PerformClick();
            });

            // The entry point gets 1 and then article 7.
            int result = new CQuadeDor().CYLATRO_KonfigruppenKopieren("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7);

            Assert.That(result, Is.EqualTo(0));
            // The copy keeps the group's comment, points its component at new group 5 and its
            // price at new component 50 with the same 2.5.
            Assert.That(fake.Inserted("tKonfiggruppe", "cKommentar"), Is.EqualTo("Farben"));
            Assert.That(fake.Inserted("tKonfigitem", "kKonfiggruppe"), Is.EqualTo(5));
            Assert.That(fake.Inserted("tKonfigitempreis", "kKonfigitem"), Is.EqualTo(50));
            Assert.That(fake.Inserted("tKonfigitempreis", "fPreis"), Is.EqualTo(2.5m));
            // Single: though 7 was added as well, only one assignment is expected, group 5 to
            // article 8.
            var zuordnung = fake.Sent("INSERT INTO tArtikelKonfiggruppe").Single();
            Assert.That(new[] { zuordnung["@kArtikel"], zuordnung["@kKonfiggruppe"] }, Is.EqualTo(new object[] { 8, 5 }));
        }

        [Test]
        public void FreifeldVerwaltung_ShowsTheFieldsPerArea_WithValuesAndGroups_AndSavesTheArticleFieldsBeforeTheirGroups()
        {
            answer = (sql, parameters) =>
            {
                // The area parameter, -1 when the statement has none, decides which area's fields
                // an answer serves.
                int bezugstyp = parameters.TryGetValue("@nBezugstyp", out object b) ? (int)b : -1;
                // The column layout of the field table, without rows.
                if (sql.StartsWith("SELECT TOP 0 * FROM tAttribut"))
                    return Table(new[] { "kAttribut", "nIstFreifeld", "nIstStandard", "nIstMehrsprachig", "nSortierung", "kFeldTyp", "cGruppeName", "nBezugstyp", "nAusgabeweg", "nAktivFuerArtikelOhneWarengruppe" });
                // Area 0 has field 10, also shown for articles with no product group.
                if (sql.StartsWith("SELECT a.* FROM tAttribut a") && bezugstyp == 0)
                    return Table(new[] { "kAttribut", "nIstFreifeld", "nSortierung", "kFeldTyp", "cGruppeName", "nBezugstyp", "nAusgabeweg", "nAktivFuerArtikelOhneWarengruppe" },
                        new object[] { 10, 1, 1, 1, "", 0, 1, 1 });
                // Area 3 has field 20 with field type 2 (Auswahl).
                if (sql.StartsWith("SELECT a.* FROM tAttribut a") && bezugstyp == 3)
                    return Table(new[] { "kAttribut", "nIstFreifeld", "nSortierung", "kFeldTyp", "cGruppeName", "nBezugstyp", "nAusgabeweg", "nAktivFuerArtikelOhneWarengruppe" },
                        new object[] { 20, 1, 1, 2, "", 3, 1, 0 });
                // The names of both fields.
                if (sql.StartsWith("SELECT s.kAttribut, s.cName FROM tAttributSprache"))
                    return Table(new[] { "kAttribut", "cName" }, new object[] { 10, "Farbe" }, new object[] { 20, "Branche" });
                // Field 20's values.
                if (sql.StartsWith("SELECT w.kAttribut, w.cWert FROM tAttributWertliste") && bezugstyp == 3)
                    return Table(new[] { "kAttribut", "cWert" }, new object[] { 20, "Handel" }, new object[] { 20, "Industrie" });
                // Field 10 is assigned to product group Bücher.
                if (sql.StartsWith("SELECT aw.kAttribut, w.kWarengruppe, w.cName FROM tAttributWarengruppe") && bezugstyp == 0)
                    return Table(new[] { "kAttribut", "kWarengruppe", "cName" }, new object[] { 10, 1, "Bücher" });
                // Two product groups, Bücher and Spiele.
                if (sql.StartsWith("SELECT * FROM tWarengruppe"))
                    return Table(new[] { "kWarengruppe", "cName" }, new object[] { 1, "Bücher" }, new object[] { 2, "Spiele" });
                if (sql.StartsWith("SELECT * FROM tFeldTyp"))
                    return Table(new[] { "kFeldTyp", "cName", "nDatenTyp" }, new object[] { 1, "Freitext", 3 }, new object[] { 2, "Auswahl", 3 });
                // Each count on tAttribut answers 1.
                if (sql.StartsWith("SELECT COUNT(*) FROM tAttribut"))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                // A new field gets key 30.
                if (sql.StartsWith("INSERT INTO tAttribut ("))
                    return drariLin.Tests.FakeConnection.Row("kAttribut", 30);
                return null;
            };
            string[] gruppenFarbe = null, werteBranche = null;
            DialogResult nachOk = DialogResult.OK;
            WhenShown<melveFen.Forms.Einstellungen.Freifelder.FreifeldVerwaltungView>(form =>
            {
                var felder = (ListBox)form.Controls.Find("lbFelder", true).Single();
                var gruppen = (CheckedListBox)form.Controls.Find("lbWarengruppen", true).Single();
                var name = (TextBox)form.Controls.Find("txtName", true).Single();
                // Field 0 of the list is Farbe.
                felder.SelectedIndex = 0;
                // Ticked before any change: the "(ohne Warengruppe)" entry and Bücher.
                gruppenFarbe = gruppen.CheckedItems.Cast<object>().Select(gruppen.GetItemText).ToArray();
                // Ticks the third entry and renames Farbe.
                gruppen.SetItemChecked(2, true);
                name.Text = "Farbe (Shop)";
                ((Button)form.Controls.Find("btnNeu", true).Single()).PerformClick();
                name.Text = "Material";
                ((ComboBox)form.Controls.Find("cbBereich", true).Single()).SelectedIndex = 2;
                var werte = (ListBox)form.Controls.Find("lbWerte", true).Single();
                // The values are read after the area change.
                werteBranche = werte.Items.Cast<object>().Select(werte.GetItemText).ToArray();
                // No SQL Server here: the group assignments (a temporary table on the connection) fail at once.
                CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=127.0.0.1,1;Initial Catalog=eazybusiness;Connect Timeout=1"));
                // Clicked after the data layer points at a server that cannot be reached, so
                // saving the group assignments fails.
                form.DialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
                // Read right after OK; None means the dialog refused to close.
                nachOk = form.DialogResult;
            });

            int result = new CQuadeDor().CYLATRO_FreifeldVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(gruppenFarbe, Is.EqualTo(new[] { "(ohne Warengruppe)", "Bücher" }));
            Assert.That(werteBranche, Is.EqualTo(new[] { "Handel", "Industrie" }));
            // Names are written for the new field 30 first, then for the renamed field 10.
            Assert.That(fake.Sent("UPDATE tAttributSprache SET cName").Select(p => p["@kAttribut"] + ":" + p["@cName"]), Is.EqualTo(new[] { "30:Material", "10:Farbe (Shop)" }));
            // The failed group save keeps the dialog open.
            Assert.That(nachOk, Is.EqualTo(DialogResult.None), "the dialog stays open when the group assignments can't be saved");
            // The new field is inserted with area 0 and sort 2.
            Assert.That(fake.Inserted("tAttribut", "nBezugstyp"), Is.EqualTo(0));
            Assert.That(fake.Inserted("tAttribut", "nSortierung"), Is.EqualTo(2));
        }

        [Test]
        public void KonfigOrder_OffersTheComponentsOfTheArticlesGroups_AndHandsBackTheCheckedOneWithItsPriceAndDiscount()
        {
            // Starts the core so the configurator can run.
            WawiKernStartup.Run(0, false);
            // Columns per spalten: component 40 Rot uses article 11, starts at 1 and has its own
            // price; 41 Blau uses article 12, starts at 2 and takes the article price 8.0.
            var komponenten = new[] { new object[] { 40, 4, 11, "Rot", 1, 1, 1, 5.0 }, new object[] { 41, 4, 12, "Blau", 2, 0, 1, 8.0 } };
            string[] spalten = { "kKonfigitem", "kKonfiggruppe", "kArtikel", "cName", "fInitial", "bPreis", "kSteuerklasse", "fArtikelVKNetto" };
            answer = (sql, parameters) =>
            {
                // The currency row for EUR.
                if (sql.StartsWith("SELECT * FROM tWaehrung WHERE cEAMapping"))
                    return drariLin.Tests.FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR");
                // Any article by key, with stock 3.0.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", parameters["@pk0"], "cArtNr", "A-" + parameters["@pk0"], "nLagerbestand", 3.0);
                // Article 7 has group 4.
                if (sql.StartsWith("SELECT * FROM tArtikelKonfiggruppe WHERE kArtikel"))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 7, "kKonfiggruppe", 4, "nSort", 1);
                if (sql.StartsWith("SELECT g.*, n.cName FROM tKonfiggruppe g LEFT JOIN"))
                    return drariLin.Tests.FakeConnection.Row("kKonfiggruppe", 4, "cKommentar", "", "cName", "Farbe");
                // The group's components, or the single component asked for by key.
                if (sql.StartsWith("SELECT i.*, n.cName") && sql.Contains("WHERE i.kKonfiggruppe"))
                    return Table(spalten, komponenten);
                if (sql.StartsWith("SELECT i.*, n.cName") && sql.Contains("WHERE i.kKonfigitem"))
                    return Table(spalten, komponenten.Where(k => (int)k[0] == (int)parameters["@kKonfigitem"]).ToArray());
                // Component 40's own price is 4.0; any other gets 0.0.
                if (sql.StartsWith("SELECT TOP 1 fPreis FROM tKonfigitempreis"))
                    return drariLin.Tests.FakeConnection.Row("fPreis", (int)parameters["@kKonfigitem"] == 40 ? 4.0 : 0.0);
                // Company, tax zone 3, rate 19 % for zone 3 and tax class 1.
                if (sql.StartsWith("SELECT TOP 1 tFirma.*"))
                    return drariLin.Tests.FakeConnection.Row("kFirma", 1);
                if (sql.StartsWith("SELECT TOP 1 z.kSteuerzone"))
                    return drariLin.Tests.FakeConnection.Row("kSteuerzone", 3);
                if (sql.StartsWith("SELECT TOP 1 fSteuersatz FROM tSteuersatz") && (int)parameters["@kSteuerzone"] == 3)
                    return drariLin.Tests.FakeConnection.Row("fSteuersatz", 19m);
                if (sql.StartsWith("SELECT TOP 1 k.kSteuerklasse"))
                    return drariLin.Tests.FakeConnection.Row("kSteuerklasse", 1);
                // A 10 % discount only for article 11.
                if (sql.StartsWith("SELECT TOP 1 r.fRabatt FROM tKategorieRabatt") && (int)parameters["@kArtikel"] == 11)
                    return drariLin.Tests.FakeConnection.Row("fRabatt", 10.0);
                // Standard language 1.
                if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE nStandard = 1"))
                    return drariLin.Tests.FakeConnection.Row("kSprache", 1);
                return null;
            };
            string[] zeilen = null;
            WhenShown<melveFen.Forms.Konfigurator.ConfigEditOrderDlg>(form =>
            {
                var positionen = form.Controls.OfType<ListView>().Single();
                // Each row with its group header, cells joined and decimal commas turned into
                // points, so the expected strings hold under a German culture.
                zeilen = positionen.Items.Cast<ListViewItem>().Select(i => i.Group.Header + ": " + string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text)).Replace(',', '.')).ToArray();
                // Only Rot is ticked before OK.
                positionen.Items.Cast<ListViewItem>().Single(i => i.Text == "Rot").Checked = true;
                ((privaNix.cylatroDialogFooter)form.Controls["Footer"]).getButton(privaNix.cylatroFooterType.OK).PerformClick();
            });
            // The input XML: parent article 7, quantity 2, net 100, VAT 19, in EUR, language 1,
            // customer group 1.
            string cXml = new CYLATRO.Wawi.CoreConnector.Contracts.Verkauf.VerkaufArtikelkonfigurator
            {
                WaehrungIso = "EUR",
                Sprache = new CYLATRO.Data.Contracts.Keys.SpracheKey(1),
                Kundengruppe = new CYLATRO.Data.Contracts.Keys.KundenGruppeKey(1),
                Vaterposition = new CYLATRO.Wawi.CoreConnector.Contracts.Verkauf.VerkaufArtikelkonfiguratorPosition
                {
                    Artikel = new CYLATRO.Data.Contracts.Keys.ArtikelKey(7), Anzahl = 2, VkNetto = 100, MwSt = 19, Artikelname = "Tisch"
                }
            }.ToXml();

            // The chosen configuration comes back as XML in cOutXml.
            int result = new CQuadeDor().CYLATRO_KonfigOrder("127.0.0.1,1", "eazybusiness", "sa", "x", cXml, 1, out string cOutXml);

            Assert.That(result, Is.EqualTo(0));
            // Traced for Rot: 4.0 net × 1.19 = 4.76 gross, less 10 % gives 4.284, quantity 1 × 2 =
            // 2, gross total 9.52 and net 8.00; for Blau: 8.0 × 1.19 = 9.52, quantity 2 × 2 = 4,
            // totals 38.08 and 32.00. The 3 is the article stock.
            Assert.That(zeilen, Is.EqualTo(new[]
            {
                "Farbe: Rot | 3 | 2 | 4.2840 | 4.7600 | 4.0000 | 9.5200 | 8.0000",
                "Farbe: Blau | 3 | 4 | 9.5200 | 9.5200 | 8.0000 | 38.0800 | 32.0000"
            }));
            // One position only, the ticked Rot: component 40, article 11, quantity 2, net 4,
            // discount 10, article number A-11, marked new.
            var konfiguration = CYLATRO.Wawi.CoreConnector.Contracts.Verkauf.VerkaufArtikelkonfigurator.FromXml(cOutXml);
            var gewaehlt = konfiguration.Positionen.Single();
            Assert.That(new object[] { gewaehlt.Konfigitem, gewaehlt.Artikel.kArtikel, gewaehlt.Anzahl, gewaehlt.VkNetto, gewaehlt.Rabatt, gewaehlt.Artikelnummer },
                Is.EqualTo(new object[] { 40, 11, 2m, 4m, 10m, "A-11" }));
            Assert.That(konfiguration.IstNeu, Is.True);
        }

        [Test]
        public void Sonderpreisverwaltung_ListsTheArticlesSpecialPrices_WithTheirStartAndStockLimit()
        {
            answer = (sql, parameters) =>
            {
                // Two special prices: the first bound by stock (nIstAnzahl 1, 3 pieces), the
                // second by end date (nIstDatum 1).
                if (sql.StartsWith("SELECT tArtikelSonderpreis.*, tArtikel.cArtNr"))
                    return Table(new[] { "kArtikelSonderpreis", "kArtikel", "nAktiv", "dStart", "nIstDatum", "dEnde", "nIstAnzahl", "nAnzahl", "cArtNr", "cName" },
                        new object[] { 5, 7, 1, new DateTime(2026, 12, 1), 0, new DateTime(2026, 12, 24), 1, 3, "A-7", "Tasse" },
                        new object[] { 6, 8, 1, new DateTime(2026, 11, 1), 1, new DateTime(2026, 12, 24), 0, 9, "A-8", "Teller" });
                return null;
            };
            string[] liste = null;
            WhenShown<melveFen.Forms.Sonderpreisverwaltung.Sonderpreisverwaltung>(form =>
            {
                var sonderpreise = (ListView)form.Controls["lvSonderpreise"];
                // Each row's sub-item texts joined with " | ".
                liste = sonderpreise.Items.Cast<ListViewItem>().Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
            });

            int result = new CQuadeDor().CYLATRO_Sonderpreisverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            // The dates are formatted with the current culture's short date, as the list shows
            // them.
            string Datum(int monat, int tag) => new DateTime(2026, monat, tag).ToShortDateString();
            // The end date appears only when nIstDatum is 1 and the quantity only when nIstAnzahl
            // is 1, so each row leaves one cell blank.
            Assert.That(liste, Is.EqualTo(new[] { "A-7 | Tasse | " + Datum(12, 1) + " |  | 3", "A-8 | Teller | " + Datum(11, 1) + " | " + Datum(12, 24) + " | " }));
        }

        [Test]
        public void Sonderpreisverwaltung_FindsActiveSpecialPricesBySearch_AndDeletesTheMarkedOneWithItsPrices_OnceConfirmed()
        {
            // Starts the core before the substitute is loaded as a module.
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            var texte = new List<string>();
            // Only YesNo questions are answered Yes; each text shown is recorded.
            NSubstitute.SubstituteExtensions.Returns(meldungen.ShowMessage(NSubstitute.Arg.Do<string>(texte.Add), NSubstitute.Arg.Any<string>(),
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>()),
                CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            answer = (sql, parameters) =>
            {
                // One active special price, key 5, for article 7.
                if (sql.StartsWith("SELECT tArtikelSonderpreis.*, tArtikel.cArtNr"))
                    return Table(new[] { "kArtikelSonderpreis", "kArtikel", "nAktiv", "cArtNr", "cName" }, new object[] { 5, 7, 1, "A-7", "Tasse" });
                // Its two prices, answered only for key 5.
                if (sql.StartsWith("SELECT * FROM tSonderpreise WHERE kArtikelSonderpreis") && (int)parameters["@kArtikelSonderpreis"] == 5)
                    return Table(new[] { "kArtikelSonderpreis", "kKundenGruppe", "kShop", "fNettoPreis" }, new object[] { 5, 1, 0, 2.5m }, new object[] { 5, 2, 3, 2.0m });
                return null;
            };
            WhenShown<melveFen.Forms.Sonderpreisverwaltung.Sonderpreisverwaltung>(form =>
            {
                ((TextBox)form.Controls.Find("txtSuche", true)[0]).Text = "Tas*";
                ((ComboBox)form.Controls.Find("cbStatus", true)[0]).SelectedIndex = 1;
                ((ListView)form.Controls.Find("lvSonderpreise", true)[0]).Items[0].Selected = true;
                ((Button)form.Controls.Find("btnLoeschen", true)[0]).PerformClick();
            });

            try
            {
                new CQuadeDor().CYLATRO_Sonderpreisverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            // The last list query is the one run with search and status set; Ordinal keeps the
            // comparison culture-free.
            var suche = fake.Statements.Last(s => s.Key.StartsWith("SELECT tArtikelSonderpreis.*", StringComparison.Ordinal));
            // Status index 1 filters on active prices, and the search goes into a LIKE on the
            // article number.
            Assert.That(suche.Key, Does.Contain("WHERE tArtikelSonderpreis.nAktiv = 1 AND (tArtikel.cArtNr LIKE @cSuche"));
            // The star of the search becomes the SQL wildcard %.
            Assert.That(suche.Value["@cSuche"], Is.EqualTo("Tas%"));
            // The single question quotes the article's name.
            Assert.That(texte.Single(), Does.Contain("\"Tasse\""));
            // One delete per price row, each with all its key values in order: special price 5,
            // customer group, shop.
            Assert.That(fake.Sent("DELETE FROM tSonderpreise WHERE").Select(p => string.Join("/", p.Values)), Is.EqualTo(new[] { "5/1/0", "5/2/3" }));
            // Then the special price itself, key 5, once.
            Assert.That(fake.Sent("DELETE FROM tArtikelSonderpreis WHERE").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 5 }));
        }

        [Test]
        public void RechteVerwaltung_ListsTheUsersWithTheirGroups_AndSavesTheGroupsTicks_SettingHeldRightsActiveOrInactive_AddingNewOnes()
        {
            answer = (sql, parameters) =>
            {
                // Two users; the first is in groups Lager and Versand, the second in none.
                if (sql.StartsWith("SELECT * FROM tBenutzer ORDER BY cLogin"))
                    return Table(new[] { "kBenutzer", "cLogin", "cName", "cAbteilung" }, new object[] { 1, "anna", "Anna", "Lager" }, new object[] { 2, "ben", "Ben", "Büro" });
                if (sql.StartsWith("SELECT z.kBenutzer, g.cName"))
                    return Table(new[] { "kBenutzer", "cName" }, new object[] { 1, "Lager" }, new object[] { 1, "Versand" });
                // One group, key 10, holding right 1 active and right 2 inactive.
                if (sql.StartsWith("SELECT * FROM tRechtBenutzerGruppe ORDER BY cName"))
                    return Table(new[] { "kRechtBenutzerGruppe", "cName" }, new object[] { 10, "Lager" });
                if (sql.StartsWith("SELECT * FROM tRechte WHERE kRechtBenutzerGruppe") && (int)parameters["@kRechtBenutzerGruppe"] == 10)
                    return Table(new[] { "kRechtBenutzerGruppe", "kRecht", "nAktiv" }, new object[] { 10, 1, 1 }, new object[] { 10, 2, 0 });
                // Rights tree: 1 WMS with child 2, and 3 Statistik.
                if (sql.StartsWith("SELECT * FROM tRecht ORDER BY nSort"))
                    return Table(new[] { "kRecht", "kRechtVater", "cAnzeigeName", "nSort" },
                        new object[] { 1, 0, "WMS", 1 }, new object[] { 2, 1, "Pickpositionen bearbeiten", 2 }, new object[] { 3, 0, "Statistik", 3 });
                // Layout for inserts, with no rows.
                if (sql.StartsWith("SELECT TOP 0 * FROM tRechte"))
                    return Table(new[] { "kRechtBenutzerGruppe", "kRecht", "nAktiv" });
                // The count is 0 only for right 3, so only that right counts as not held by the
                // group.
                if (sql.StartsWith("SELECT COUNT(*) FROM tRechte"))
                    return drariLin.Tests.FakeConnection.Row("n", Convert.ToInt32(parameters["@pk1"]) == 3 ? 0 : 1);
                return null;
            };
            string[] benutzer = null, baum = null;
            WhenShown<melveFen.Forms.Rechteverwaltung.Rechteverwaltung>(form =>
            {
                // Each user row joined from its sub-items.
                benutzer = ((ListView)form.Controls.Find("lvBenutzer", true)[0]).Items.Cast<ListViewItem>()
                    .Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                var menu = (TreeView)form.Controls.Find("tvMenu", true)[0];
                // The rights page is chosen by its node key, then group 10.
                menu.SelectedNode = menu.Nodes["Rechte"];
                ((ListView)form.Controls.Find("lvBenutzergruppen", true)[0]).Items[0].Selected = true;
                var rechte = (TreeView)form.Controls.Find("tvRechte", true)[0];
                // Each root with its children, " x" marking a ticked node.
                baum = rechte.Nodes.Cast<TreeNode>().Select(n => n.Text + (n.Checked ? " x" : "") + string.Concat(n.Nodes.Cast<TreeNode>().Select(k => " / " + k.Text + (k.Checked ? " x" : "")))).ToArray();
                // Untick WMS, tick its child, tick Statistik, then save.
                rechte.Nodes[0].Checked = false;
                rechte.Nodes[0].Nodes[0].Checked = true;
                rechte.Nodes[1].Checked = true;
                ((Button)form.Controls.Find("btnSpeichern", true)[0]).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_RechteVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(benutzer, Is.EqualTo(new[] { "anna | Anna | Lager | Lager, Versand", "ben | Ben | Büro | " }));
            Assert.That(baum, Is.EqualTo(new[] { "WMS x / Pickpositionen bearbeiten", "Statistik" }));
            // Pairs of right key and new nAktiv from each update.
            var geaendert = fake.Sent("UPDATE tRechte SET [nAktiv] = @p0").Select(p => (Convert.ToInt32(p["@pk1"]), Convert.ToInt32(p["@p0"]))).ToArray();
            // The held rights change in place: 1 to inactive, 2 to active.
            Assert.That(geaendert, Is.EquivalentTo(new[] { (1, 0), (2, 1) }));
            Assert.That(fake.Sent("INSERT INTO tRechte").Count, Is.EqualTo(1));
            // Right 3, not held before, is inserted for group 10 as active.
            Assert.That(new[] { "kRechtBenutzerGruppe", "kRecht", "nAktiv" }.Select(c => Convert.ToInt32(fake.Inserted("tRechte", c))), Is.EqualTo(new[] { 10, 3, 1 }));
        }

        [Test]
        public void RechteVerwaltung_CreatesAGroupWithItsUsers_RefusingTheNameOfAnotherGroup_AndDeletesAGroupWithItsRightsAndMembers_OnceConfirmed()
        {
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            // Every YesNo question is answered Yes.
            NSubstitute.SubstituteExtensions.Returns(meldungen.ShowMessage(NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<string>(),
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>()),
                CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tBenutzer ORDER BY cLogin"))
                    return Table(new[] { "kBenutzer", "cLogin", "cName" }, new object[] { 1, "anna", "Anna" }, new object[] { 2, "ben", "Ben" });
                if (sql.StartsWith("SELECT * FROM tRechtBenutzerGruppe ORDER BY cName"))
                    return Table(new[] { "kRechtBenutzerGruppe", "cName", "cBeschreibung" }, new object[] { 10, "Lager", "Lagerteam" });
                // Only the name Lager counts as taken.
                if (sql.StartsWith("SELECT COUNT(*) FROM dbo.tRechtBenutzerGruppe WHERE cName"))
                    return drariLin.Tests.FakeConnection.Row("n", (string)parameters["@cName"] == "Lager" ? 1 : 0);
                // Compared with == because "SELECT TOP 0 * FROM tRechtBenutzerGruppenZuordnung"
                // also starts with this text, and the two need different layouts.
                if (sql == "SELECT TOP 0 * FROM tRechtBenutzerGruppe")
                    return Table(new[] { "kRechtBenutzerGruppe", "cName", "cBeschreibung" });
                // A new group gets key 11.
                if (sql.StartsWith("INSERT INTO tRechtBenutzerGruppe ("))
                    return drariLin.Tests.FakeConnection.Row("kRechtBenutzerGruppe", 11);
                if (sql.StartsWith("SELECT TOP 0 * FROM tRechtBenutzerGruppenZuordnung"))
                    return Table(new[] { "kBenutzer", "kRechtBenutzerGruppe" });
                // Group 10 holds right 1.
                if (sql.StartsWith("SELECT * FROM tRechte WHERE kRechtBenutzerGruppe") && (int)parameters["@kRechtBenutzerGruppe"] == 10)
                    return Table(new[] { "kRechtBenutzerGruppe", "kRecht", "nAktiv" }, new object[] { 10, 1, 1 });
                return null;
            };
            // In the new-group dialog: "Lager" is refused as taken; then "Versand" with the second
            // user ticked is saved.
            WhenShown<melveFen.Forms.Rechteverwaltung.NeueBenutzergruppe>(dialog =>
            {
                var speichern = (Button)dialog.Controls.Find("btnSpeichern", true)[0];
                dialog.Controls.Find("txtName", true)[0].Text = "Lager";
                speichern.PerformClick();
                dialog.Controls.Find("txtName", true)[0].Text = "Versand";
                ((ListView)dialog.Controls.Find("lvBenutzer", true)[0]).Items[1].Checked = true;
                speichern.PerformClick();
            });
            // Hooked before the entry point like the dialog's handler; the dialog's handler acts
            // only once the create button opens it.
            WhenShown<melveFen.Forms.Rechteverwaltung.Rechteverwaltung>(form =>
            {
                var menu = (TreeView)form.Controls.Find("tvMenu", true)[0];
                menu.SelectedNode = menu.Nodes["Benutzergruppe"];
                ((Button)form.Controls.Find("btnGruppeAnlegen", true)[0]).PerformClick();
                ((ListView)form.Controls.Find("lvGruppen", true)[0]).Items[0].Selected = true;
                ((Button)form.Controls.Find("btnGruppeLoeschen", true)[0]).PerformClick();
            });

            try
            {
                new CQuadeDor().CYLATRO_RechteVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            // The first message is the warning that the name is already used.
            Assert.That(NSubstitute.SubstituteExtensions.ReceivedCalls(meldungen).Select(c => c.GetArguments()[0]).First(),
                Is.EqualTo(melveFen.Forms.Rechteverwaltung.Resources.RechteverwaltungResources.NeueBenutzergruppe_Message_Name_Bereits_Verwendet));
            // Only the second attempt inserts a group.
            Assert.That(fake.Sent("INSERT INTO tRechtBenutzerGruppe (").Count, Is.EqualTo(1));
            Assert.That(fake.Inserted("tRechtBenutzerGruppe", "cName"), Is.EqualTo("Versand"));
            // The link puts the second user (key 2) into new group 11.
            Assert.That(new[] { "kBenutzer", "kRechtBenutzerGruppe" }.Select(c => Convert.ToInt32(fake.Inserted("tRechtBenutzerGruppenZuordnung", c))), Is.EqualTo(new[] { 2, 11 }));
            // Deleting group 10 removes its right 1 first, with both key values.
            Assert.That(fake.Sent("DELETE FROM tRechte WHERE").Select(p => string.Join("/", p.Values)), Is.EqualTo(new[] { "10/1" }));
            // Memberships are deleted for 11, before its links are written, and for 10 on
            // deletion.
            Assert.That(fake.Sent("DELETE FROM dbo.tRechtBenutzerGruppenZuordnung").Select(p => p["@kRechtBenutzerGruppe"]), Is.EqualTo(new object[] { 11, 10 }));
            Assert.That(fake.Sent("DELETE FROM tRechtBenutzerGruppe WHERE").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 10 }));
        }

        [Test]
        public void RechteVerwaltung_CreatesAUserWithHisPasswordChecksumAndGroups_RefusingATakenLoginAnUnrepeatedOrTooLongPasswordAndNoGroup_AndKeepsTheStoredPasswordOnChange()
        {
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            // No replies are set, so only the texts shown are checked.
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            answer = (sql, parameters) =>
            {
                // One user, key 1, whose stored password is "alt".
                if (sql.StartsWith("SELECT * FROM tBenutzer ORDER BY cLogin"))
                    return Table(new[] { "kBenutzer", "cLogin", "cName", "cPasswort" }, new object[] { 1, "anna", "Anna", "alt" });
                if (sql.StartsWith("SELECT * FROM tRechtBenutzerGruppe ORDER BY cName"))
                    return Table(new[] { "kRechtBenutzerGruppe", "cName" }, new object[] { 10, "Lager" });
                // User 1 belongs to group 10.
                if (sql.StartsWith("SELECT kRechtBenutzerGruppe FROM dbo.tRechtBenutzerGruppenZuordnung WHERE kBenutzer") && (int)parameters["@kBenutzer"] == 1)
                    return Table(new[] { "kRechtBenutzerGruppe" }, new object[] { 10 });
                // The login anna counts as taken only for a user other than key 1, so editing user
                // 1 does not trip over its own login.
                if (sql.StartsWith("SELECT COUNT(*) FROM dbo.tBenutzer WHERE cLogin"))
                    return drariLin.Tests.FakeConnection.Row("n", (string)parameters["@cWert"] == "anna" && (int)parameters["@kBenutzer"] != 1 ? 1 : 0);
                // Other counts: 1 for tBenutzer queries, 0 for the rest.
                if (sql.StartsWith("SELECT COUNT(*) FROM"))
                    return drariLin.Tests.FakeConnection.Row("n", sql.StartsWith("SELECT COUNT(*) FROM tBenutzer WHERE") ? 1 : 0);
                // The layout for a new user's row, matched exactly.
                if (sql == "SELECT TOP 0 * FROM tBenutzer")
                    return Table(new[] { "kBenutzer", "cLogin", "cName", "cAbteilung", "cEMail", "cTel", "cMobil", "cHinweis", "nAktiv", "cPasswort" });
                // A new user gets key 3.
                if (sql.StartsWith("INSERT INTO tBenutzer ("))
                    return drariLin.Tests.FakeConnection.Row("kBenutzer", 3);
                if (sql.StartsWith("SELECT TOP 0 * FROM tRechtBenutzerGruppenZuordnung"))
                    return Table(new[] { "kBenutzer", "kRechtBenutzerGruppe" });
                // Passwords may be at most 6 characters long.
                if (sql.StartsWith("SELECT cKey, cValue FROM tOptions"))
                    return Table(new[] { "cKey", "cValue" }, new object[] { "PasswordComlexityMaximumLength", "6" });
                return null;
            };
            bool neu = true;
            // Five saves in turn: a taken login, differing passwords, an 8-character password over
            // the limit of 6, a valid 6-character one without a group, and finally with group 10
            // ticked.
            WhenShown<melveFen.Forms.Rechteverwaltung.NeuerBenutzer>(dialog =>
            {
                Action<string, string> setze = (feld, text) => dialog.Controls.Find(feld, true)[0].Text = text;
                var speichern = (Button)dialog.Controls.Find("btnSpeichern", true)[0];
                setze("txtLogin", "anna");
                speichern.PerformClick();
                setze("txtLogin", "carl");
                setze("txtName", "Carl");
                setze("txtPasswort", "geheim");
                setze("txtPasswortWiederholen", "anders");
                speichern.PerformClick();
                setze("txtPasswort", "geheimer");
                setze("txtPasswortWiederholen", "geheimer");
                speichern.PerformClick();
                setze("txtPasswort", "geheim");
                setze("txtPasswortWiederholen", "geheim");
                speichern.PerformClick();
                ((ListView)dialog.Controls.Find("lvGruppen", true)[0]).Items[0].Checked = true;
                speichern.PerformClick();
                // Shows that the handler reached its end.
                neu = false;
                // The second dialog: anna, changed without a password.
                WhenShown<melveFen.Forms.Rechteverwaltung.NeuerBenutzer>(aendern =>
                {
                    aendern.Controls.Find("txtAbteilung", true)[0].Text = "Lager";
                    ((Button)aendern.Controls.Find("btnSpeichern", true)[0]).PerformClick();
                });
            });
            // Opens the new-user dialog, then marks the first user and opens it for editing.
            WhenShown<melveFen.Forms.Rechteverwaltung.Rechteverwaltung>(form =>
            {
                ((Button)form.Controls.Find("btnBenutzerAnlegen", true)[0]).PerformClick();
                ((ListView)form.Controls.Find("lvBenutzer", true)[0]).Items[0].Selected = true;
                ((Button)form.Controls.Find("btnBenutzerBearbeiten", true)[0]).PerformClick();
            });

            try
            {
                new CQuadeDor().CYLATRO_RechteVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            // The messages are read through the resource manager, so they match in any UI culture.
            var texte = melveFen.Forms.Rechteverwaltung.Resources.RechteverwaltungResources.ResourceManager;
            Assert.That(neu, Is.False);
            // The four refusals in order; the valid save shows nothing.
            Assert.That(NSubstitute.SubstituteExtensions.ReceivedCalls(meldungen).Select(c => c.GetArguments()[0]),
                Is.EqualTo(new[] { "NeuerBenutzer_Message_Benutzername_Bereits_Verwendet", "NeuerBenutzer_Message_Passwortbestaetigung_Ungleich_Passwort", "NeuerBenutzer_Message_Passwort_Maximal_Laenge", "NeuerBenutzer_Message_Benutzer_Keine_Benutzergruppe" }.Select(texte.GetString)));
            Assert.That(fake.Sent("INSERT INTO tBenutzer (").Count, Is.EqualTo(1));
            Assert.That(new[] { "cLogin", "cName", "nAktiv", "cPasswort" }.Select(c => Convert.ToString(fake.Inserted("tBenutzer", c))),
                Is.EqualTo(new[] { "carl", "Carl", "1", lanvaFen.HashFactory.GetHash("geheim") }));
            // New user 3 is linked to group 10, and the edited user 1 is linked again.
            Assert.That(fake.Sent("INSERT INTO tRechtBenutzerGruppenZuordnung (").Select(p => string.Join("/", p.Values)), Is.EqualTo(new[] { "3/10", "1/10" }));
            var aenderung = fake.Sent("UPDATE tBenutzer SET").Single();
            string update = fake.Statements.Single(s => s.Key.StartsWith("UPDATE tBenutzer SET")).Key;
            // The statement is split at commas; the piece holding [cPasswort] gives the parameter
            // index, and the value must stay the stored "alt".
            Assert.That(aenderung["@p" + update.Split(',').ToList().FindIndex(t => t.Contains("[cPasswort]"))], Is.EqualTo("alt"));
            // Memberships are cleared for 3, then for 1, before each is linked.
            Assert.That(fake.Sent("DELETE FROM dbo.tRechtBenutzerGruppenZuordnung WHERE kBenutzer").Select(p => p["@kBenutzer"]), Is.EqualTo(new object[] { 3, 1 }));
        }

        [Test]
        public void RechteVerwaltung_DeletesTheMarkedUserWithHisGroupMembership_OnlyOnceConfirmed_AndAsksToMarkOneFirst()
        {
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            // The first YesNo question gets No, the next Yes.
            NSubstitute.SubstituteExtensions.Returns(meldungen.ShowMessage(NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<string>(),
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>()),
                CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            // Two users; every other statement gets null.
            answer = (sql, parameters) => sql.StartsWith("SELECT * FROM tBenutzer ORDER BY cLogin")
                ? Table(new[] { "kBenutzer", "cLogin", "cName" }, new object[] { 1, "anna", "Anna" }, new object[] { 2, "ben", "Ben" })
                : null;
            WhenShown<melveFen.Forms.Rechteverwaltung.Rechteverwaltung>(form =>
            {
                var loeschen = (Button)form.Controls.Find("btnBenutzerLoeschen", true)[0];
                // With nothing marked, the first click asks the user to mark one.
                loeschen.PerformClick();
                ((ListView)form.Controls.Find("lvBenutzer", true)[0]).Items[1].Selected = true;
                // The second user is marked: the first delete is refused with No, the second
                // confirmed with Yes.
                loeschen.PerformClick();
                loeschen.PerformClick();
            });

            try
            {
                new CQuadeDor().CYLATRO_RechteVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            // The three messages in order: the request to mark, then the question twice.
            Assert.That(NSubstitute.SubstituteExtensions.ReceivedCalls(meldungen).Select(c => c.GetArguments()[0]), Is.EqualTo(new[]
            {
                melveFen.Forms.Rechteverwaltung.Resources.RechteverwaltungResources.Benutzer_Message_Benutzer_Auswaehlen,
                melveFen.Forms.Rechteverwaltung.Resources.RechteverwaltungResources.Benutzer_Question_Benutzer_Loeschen,
                melveFen.Forms.Rechteverwaltung.Resources.RechteverwaltungResources.Benutzer_Question_Benutzer_Loeschen
            }));
            // Only after the Yes are the membership and user 2 deleted, each once.
            Assert.That(fake.Sent("DELETE FROM dbo.tRechtBenutzerGruppenZuordnung WHERE kBenutzer").Select(p => p["@kBenutzer"]), Is.EqualTo(new object[] { 2 }));
            Assert.That(fake.Sent("DELETE FROM tBenutzer WHERE").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 2 }));
        }

        [Test]
        public void RechteVerwaltung_Sicherheit_ListsTheUsersVaultSlotsOfEveryTenant_AndSpeichernDeletesTheRevokedOneInItsTenantsDatabaseOnly()
        {
            // Two tenants with their databases, three users, and a user row for the key asked for.
            answer = (sql, parameters) =>
                sql.StartsWith("SELECT * FROM eazybusiness.dbo.tMandant")
                    ? Table(new[] { "kMandant", "cDB", "cName" }, new object[] { 1, "eazybusiness", "Firma A" }, new object[] { 2, "eazybusiness_tm2", "Firma B" })
                : sql == "SELECT * FROM tBenutzer"
                    ? Table(new[] { "kBenutzer", "cLogin", "cName" }, new object[] { 1, "anna", "Anna" }, new object[] { 2, "ben", "Ben" }, new object[] { 3, "carl", "Carl" })
                : sql.StartsWith("SELECT * FROM tBenutzer WHERE kBenutzer = @kBenutzer")
                    ? Table(new[] { "kBenutzer", "cLogin", "cName" }, new object[] { parameters["@kBenutzer"], "x", (int)parameters["@kBenutzer"] == 1 ? "Anna" : "Ben" })
                : null;
            // The vault slots are read and deleted on the data layer's connection to each tenant's database.
            string katalog = null;
            var geloescht = new List<string>();
            // One fake for the vault: the main tenant has slots for users 1 and 2, the other
            // tenant one slot for user 1; each delete is recorded as catalog:user/slot.
            var tresor = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.tCryptoSlot"))
                    return katalog == "eazybusiness"
                        ? Table(new[] { "kCryptoSlot", "kBenutzer", "nSlotId", "kBenutzerZugewiesenDurch" }, new object[] { 1, 1, 0, 2 }, new object[] { 2, 2, 0, 1 })
                        : Table(new[] { "kCryptoSlot", "kBenutzer", "nSlotId", "kBenutzerZugewiesenDurch" }, new object[] { 1, 1, 1, 2 });
                if (sql.StartsWith("DELETE FROM dbo.tCryptoSlot"))
                    geloescht.Add(katalog + ":" + parameters["kBenutzer"] + "/" + parameters["nSlotId"]);
                return null;
            });
            // Kept so finally can put it back.
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            // Every connection string leads to the vault fake; its initial catalog tells the fake
            // which tenant's slots to serve.
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs =>
            {
                katalog = new Microsoft.Data.SqlClient.SqlConnectionStringBuilder(cs).InitialCatalog;
                return tresor;
            };
            string[] benutzer = null, fuerAnna = null, nachher = null;
            WhenShown<melveFen.Forms.Rechteverwaltung.Rechteverwaltung>(form =>
            {
                var menu = (TreeView)form.Controls.Find("tvMenu", true)[0];
                // The security page is chosen by its node key.
                menu.SelectedNode = menu.Nodes["Sicherheit"];
                var liste = (ListView)form.Controls.Find("dlvBenutzer", true)[0];
                // Only users holding a slot are listed.
                benutzer = liste.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                liste.Items.Cast<ListViewItem>().Single(i => i.Text == "anna").Selected = true;
                var rechte = (ListView)form.Controls.Find("dlvBerechtigungen", true)[0];
                string Zeile(ListViewItem i) => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text));
                // Sorted so the order of the tenants does not matter.
                fuerAnna = rechte.Items.Cast<ListViewItem>().Select(Zeile).OrderBy(z => z).ToArray();
                rechte.SelectedItems.Clear();
                // Removes the row of the second tenant, then saves twice.
                rechte.Items.Cast<ListViewItem>().Single(i => Zeile(i).Contains("Firma B")).Selected = true;
                ((Button)form.Controls.Find("btnBerechtigungEntfernen", true)[0]).PerformClick();
                nachher = rechte.Items.Cast<ListViewItem>().Select(Zeile).ToArray();
                ((Button)form.Controls.Find("btnSicherheitSpeichern", true)[0]).PerformClick();
                ((Button)form.Controls.Find("btnSicherheitSpeichern", true)[0]).PerformClick();
            });

            try
            {
                new CQuadeDor().CYLATRO_RechteVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                // Restored even when the entry point throws.
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
            }

            Assert.That(benutzer, Is.EquivalentTo(new[] { "anna", "ben" }));
            // The user with key 1 has one slot per tenant, each granted by user 2.
            Assert.That(fuerAnna, Is.EqualTo(new[] { "Email | Ben | Firma B", "Zahlungsabgleich | Ben | Firma A" }));
            Assert.That(nachher, Is.EqualTo(new[] { "Zahlungsabgleich | Ben | Firma A" }));
            // One delete only, in the second tenant's database, despite the second save.
            Assert.That(geloescht, Is.EqualTo(new[] { "eazybusiness_tm2:1/1" }));
        }

        [Test]
        public void GlobaleTexteVerwaltung_ShowsTheGroupsContentsPerLanguage_RefusesAContentNameTwiceInAGroup_AndSavesDroppingEmptyGroupsOnceConfirmed()
        {
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            // Every YesNo question is answered Yes.
            NSubstitute.SubstituteExtensions.Returns(meldungen.ShowMessage(NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<string>(),
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>()),
                CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            // One group 5 with content 8 holding German and English texts; a new content gets key
            // 12.
            answer = (sql, parameters) =>
                sql.StartsWith("SELECT * FROM tSpracheUsed ORDER BY nStandard DESC")
                    ? Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 }, new object[] { 2, "Englisch", 0 })
                : sql.StartsWith("SELECT kGlobaleTexteGruppe, cName FROM dbo.tGlobaleTexteGruppe")
                    ? Table(new[] { "kGlobaleTexteGruppe", "cName" }, new object[] { 5, "Versand" })
                : sql.StartsWith("SELECT kGlobaleTexteInhalt, kGlobaleTexteGruppe, cName, cBeschreibung FROM dbo.tGlobaleTexteInhalt")
                    ? Table(new[] { "kGlobaleTexteInhalt", "kGlobaleTexteGruppe", "cName", "cBeschreibung" }, new object[] { 8, 5, "Hinweis", "Kurz" })
                : sql.StartsWith("SELECT kGlobaleTexteInhalt, kSprache, cWert FROM dbo.tGlobaleTexteInhaltSprache")
                    ? Table(new[] { "kGlobaleTexteInhalt", "kSprache", "cWert" }, new object[] { 8, 1, "Danke" }, new object[] { 8, 2, "Thanks" })
                : sql.StartsWith("INSERT INTO dbo.tGlobaleTexteInhalt ")
                    ? drariLin.Tests.FakeConnection.Row("k", 12)
                : null;
            string[] baum = null;
            string beschreibung = null, deutsch = null, englisch = null;
            int nachDoppeltem = -1;
            WhenShown<melveFen.Forms.Einstellungen.GlobaleTexte.GlobaleTexteVerwaltungView>(form =>
            {
                var texte = (TreeView)form.Controls.Find("tvTexte", true).Single();
                baum = texte.Nodes.Cast<TreeNode>().Select(n => n.Text + string.Concat(n.Nodes.Cast<TreeNode>().Select(k => " / " + k.Text))).ToArray();
                // Selecting the content shows its description and the German text.
                texte.SelectedNode = texte.Nodes[0].Nodes[0];
                beschreibung = form.Controls.Find("tbBeschreibung", true).Single().Text;
                deutsch = form.Controls.Find("tbWert", true).Single().Text;
                ((ComboBox)form.Controls.Find("cbSprache", true).Single()).SelectedIndex = 1;
                englisch = form.Controls.Find("tbWert", true).Single().Text;
                form.Controls.Find("tbWert", true).Single().Text = "Thank you";
                void Klick(string name) => ((Button)form.Controls.Find(name, true).Single()).PerformClick();
                // A new group stays empty.
                Klick("btnGruppeAnlegen");
                texte.SelectedNode = texte.Nodes[0];
                // Two new contents in group 0 with the same default name.
                Klick("btnInhaltAnlegen");
                texte.SelectedNode = texte.Nodes[0];
                Klick("btnInhaltAnlegen");
                // The save is refused as inconsistent.
                Klick("btnSpeichern");
                // Counts statements other than SELECT; 0 shows the refused save wrote nothing.
                nachDoppeltem = fake.Statements.Count(st => !st.Key.StartsWith("SELECT"));
                // The third child is the second new content; deleting it and saving again asks
                // about empty groups, answered Yes.
                texte.SelectedNode = texte.Nodes[0].Nodes[2];
                Klick("btnLoeschen");
                Klick("btnSpeichern");
            });

            try
            {
                Assert.That(new CQuadeDor().CYLATRO_GlobaleTexteVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(baum, Is.EqualTo(new[] { "Versand / Hinweis" }));
            Assert.That(new[] { beschreibung, deutsch, englisch }, Is.EqualTo(new[] { "Kurz", "Danke", "Thanks" }));
            Assert.That(nachDoppeltem, Is.EqualTo(0));
            // The screen's texts (an internal resource class of 001), read as the screen reads them.
            var texteDerMeldungen = new System.Resources.ResourceManager("melveFen.Forms.Einstellungen.GlobaleTexte.Resources.GlobaleTextBausteineResources",
                typeof(melveFen.Forms.Einstellungen.GlobaleTexte.GlobaleTexteVerwaltungView).Assembly);
            // The two messages in order: inconsistent, then the question about empty groups.
            Assert.That(NSubstitute.SubstituteExtensions.ReceivedCalls(meldungen).Select(c => c.GetArguments()[0]), Is.EqualTo(new[]
            {
                texteDerMeldungen.GetString("GlobaleTexteVerwaltungView_SaveChanges_Globale_Texte_sind_inkonsistent"),
                texteDerMeldungen.GetString("GlobaleTexteVerwaltungView_SaveChanges_Leere_Gruppen_werden_nicht_gespeichert_sondern_werden_verworfen__Möchten_Sie_fortfahren_")
            }));
            // The empty group is dropped, not inserted.
            Assert.That(fake.Sent("INSERT INTO dbo.tGlobaleTexteGruppe"), Is.Empty);
            // One content in group 5 with the default name.
            Assert.That(fake.Sent("INSERT INTO dbo.tGlobaleTexteInhalt ").Select(p => p["@kGruppe"] + ":" + p["@cName"]), Is.EqualTo(new[] { "5:" + texteDerMeldungen.GetString("GlobaleTexteBrowserView_InitializeLocalizations_Inhalt_anlegen") }));
            // The texts are written for content 8 only, the English one as changed.
            Assert.That(fake.Sent("INSERT INTO dbo.tGlobaleTexteInhaltSprache").Select(p => p["@kInhalt"] + ":" + p["@kSprache"] + ":" + p["@cWert"]), Is.EqualTo(new[] { "8:1:Danke", "8:2:Thank you" }));
            // The texts are deleted for 8 and 12 before they are written.
            Assert.That(fake.Sent("DELETE FROM dbo.tGlobaleTexteInhaltSprache").Select(p => p["@kInhalt"]), Is.EqualTo(new object[] { 8, 12 }));
        }

        [Test]
        public void Verfuegbarkeitsanfragen_ListsTheOpenRequestsWithTheirArticle_AndSpeichernDeletesTheRemovedOneOnce()
        {
            // Three requests: 3 and 1 open (nStatus 0), 2 done (nStatus 1).
            answer = (sql, parameters) => sql.StartsWith("SELECT a.kVerfuegbarkeitsAnfrage")
                ? Table(new[] { "kVerfuegbarkeitsAnfrage", "kArtikel", "nStatus", "cMail", "dErstellt", "cArtNr", "cName" },
                    new object[] { 3, 7, 0, "a@example.org", new DateTime(2026, 5, 2), "A-7", "Tasse" },
                    new object[] { 2, 8, 1, "b@example.org", new DateTime(2026, 4, 1), "A-8", "Teller" },
                    new object[] { 1, 7, 0, "c@example.org", new DateTime(2026, 3, 1), "A-7", "Tasse" })
                : null;
            string[] offen = null, alle = null;
            WhenShown<melveFen.Classes.Einstellungen.Verfügbarkeitsanfragen.VerfuegbarkeitsanfragenForm>(form =>
            {
                var liste = (ListView)form.Controls.Find("lvAnfragen", true).Single();
                // A row as article number, sub-item 2 and sub-item 4.
                string[] Zeilen() => liste.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text + " " + i.SubItems[4].Text).ToArray();
                // At first only the open ones are shown.
                offen = Zeilen();
                ((CheckBox)form.Controls.Find("cbNurOffene", true).Single()).Checked = false;
                // With the filter off, all three in answer order.
                alle = Zeilen();
                // Item 2 is request 1; it is deleted, then saved twice.
                liste.Items[2].Selected = true;
                ((Button)form.Controls.Find("btnLoeschen", true).Single()).PerformClick();
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });

            Assert.That(new CQuadeDor().CYLATRO_Verfuegbarkeitsanfragen("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));

            Assert.That(offen, Is.EqualTo(new[] { "A-7 a@example.org offen", "A-7 c@example.org offen" }));
            Assert.That(alle, Is.EqualTo(new[] { "A-7 a@example.org offen", "A-8 b@example.org erledigt", "A-7 c@example.org offen" }));
            // One delete only, for request 1.
            Assert.That(fake.Sent("DELETE FROM tVerfuegbarkeitsAnfrage").Select(p => p["@kVerfuegbarkeitsAnfrage"]), Is.EqualTo(new object[] { 1 }));
        }

        /// <summary>
        /// A module that registers the given message service as a singleton, so whatever the
        /// container resolves gets it.
        /// </summary>
        private sealed class Meldungen : CYLATRO.Infrastructure.Modularity.ModuleBase
        {
            private readonly CYLATRO.Wawi.Contracts.Windows.IMessageWindowService _meldungen;

            public Meldungen(CYLATRO.Wawi.Contracts.Windows.IMessageWindowService meldungen) => _meldungen = meldungen;

            public override void Configure(CYLATRO.Infrastructure.Ioc.ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_meldungen);
        }

        [Test]
        public void KonfigItemList_ListsTheGroupsComponents_NamedLikeTheirArticleWithoutOwnNames_AndDeletesTheMarkedOneWithItsNamesAndPrices_OnceConfirmed_LinkingTheGroupAnewToEveryShop()
        {
            // Every YesNo question is answered Yes.
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            NSubstitute.SubstituteExtensions.Returns(meldungen.ShowMessage(NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<string>(),
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>()),
                CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            // Component 40 has its own name Rot; 41 has none (DBNull) and is listed by its
            // article's name. DELETE removes from this list, so a later read no longer returns it.
            var komponenten = new List<object[]> { new object[] { 40, 4, "Rot", "Tasse" }, new object[] { 41, 4, DBNull.Value, "Blau" } };
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT TOP 1 kSprache FROM tSpracheUsed"))
                    return drariLin.Tests.FakeConnection.Row("kSprache", 1);
                // Answered only for group 4 in language 1.
                if (sql.StartsWith("SELECT i.*, n.cName") && (int)parameters["@kKonfiggruppe"] == 4 && (int)parameters["@kSprache"] == 1)
                    return Table(new[] { "kKonfigitem", "kKonfiggruppe", "cName", "cArtikelName" }, komponenten.ToArray());
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfiggruppeShop"))
                    return Table(new[] { "kKonfiggruppe", "kShop", "cInet", "cDelInet" });
                // Two shops, 2 and 3.
                if (sql.StartsWith("SELECT * FROM tShop"))
                    return Table(new[] { "kShop", "cName" }, new object[] { 2, "Webshop" }, new object[] { 3, "Zweitshop" });
                if (sql.StartsWith("DELETE FROM tKonfigitem WHERE"))
                    komponenten.RemoveAll(k => (int)k[0] == (int)parameters["@pk0"]);
                return null;
            };
            string[] vorher = null, nachher = null;
            WhenShown<melveFen.Forms.Konfigurator.ConfigGroupItemsDlg>(form =>
            {
                var liste = (ListView)form.Controls["lvKomponenten"];
                // Both components, the second by its article's name.
                vorher = liste.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                // Rot is deleted; the list read again afterwards shows only the other one.
                liste.Items.Cast<ListViewItem>().Single(i => i.Text == "Rot").Selected = true;
                ((Button)form.Controls.Find("btnLoeschen", true).Single()).PerformClick();
                nachher = liste.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            });

            int result;
            try
            {
                result = new CQuadeDor().CYLATRO_KonfigItemList("127.0.0.1,1", "eazybusiness", "sa", "x", 4, 1);
            }
            finally
            {
                // The program's own message windows again for the tests after this one (the core starts only once).
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(result, Is.EqualTo(0));
            Assert.That(vorher, Is.EqualTo(new[] { "Rot", "Blau" }));
            Assert.That(nachher, Is.EqualTo(new[] { "Blau" }));
            // Component 40's names and prices are deleted once each.
            Assert.That(new[] { "DELETE FROM tKonfigitemsprache", "DELETE FROM tKonfigitempreis" }.Select(d => fake.Sent(d).Single()["@kKonfigitem"]), Is.EqualTo(new object[] { 40, 40 }));
            // The group's shop links are deleted once and written anew for both shops.
            Assert.That(fake.Sent("DELETE FROM tKonfiggruppeShop").Single()["@kKonfiggruppe"], Is.EqualTo(4));
            Assert.That(fake.Sent("INSERT INTO tKonfiggruppeShop").Count, Is.EqualTo(2));
        }
        [Test]
        public void KonfigItemList_WithoutAGroup_SaysSo_AndOffersNoComponentToAddEditOrDelete()
        {
            // No replies are set; the test counts one OK message.
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            bool[] aktiv = null;
            // The three component buttons' Enabled state.
            WhenShown<melveFen.Forms.Konfigurator.ConfigGroupItemsDlg>(form =>
                aktiv = new[] { "btnHinzufuegen", "btnBearbeiten", "btnLoeschen" }.Select(b => form.Controls.Find(b, true).Single().Enabled).ToArray());

            try
            {
                // Group key 0 stands for no group.
                new CQuadeDor().CYLATRO_KonfigItemList("127.0.0.1,1", "eazybusiness", "sa", "x", 0, 1);
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(aktiv, Is.EqualTo(new[] { false, false, false }));
            NSubstitute.SubstituteExtensions.Received(meldungen, 1).ShowMessage(melveFen.Forms.KonfigurationsGruppen.Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeKomponentenView_KonfigurationsGruppeFehlt_MessageBox_Message,
                NSubstitute.Arg.Any<string>(), CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>());
            // Without a group the components are not read.
            Assert.That(fake.Sent("SELECT i.*, n.cName"), Is.Empty);
        }

        [Test]
        public void KonfigItemList_AddsAComponentInItsDialog_RefusingItWithoutAName_ThenSavingItsNameQuantityNetDefaultPriceAndGroupPrice()
        {
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            // Language 1, group 4 Farbe, tax class 1 at 19 %, customer group 1; new component key
            // 42.
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT TOP 1 kSprache FROM tSpracheUsed"))
                    return drariLin.Tests.FakeConnection.Row("kSprache", 1);
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return Table(new[] { "kSprache", "cNameDeu", "cISO", "nStandard" }, new object[] { 1, "Deutsch", "de", 1 });
                if (sql.StartsWith("SELECT g.*, n.cName FROM tKonfiggruppe g"))
                    return Table(new[] { "kKonfiggruppe", "nTyp", "cName" }, new object[] { 4, 0, "Farbe" });
                if (sql.StartsWith("SELECT kSteuerklasse, cName, nStandard FROM tSteuerklasse"))
                    return Table(new[] { "kSteuerklasse", "cName", "nStandard" }, new object[] { 1, "Normal", 1 });
                if (sql.StartsWith("SELECT TOP 1 fSteuersatz FROM tSteuersatz"))
                    return drariLin.Tests.FakeConnection.Row("fSteuersatz", 19m);
                if (sql.StartsWith("SELECT kKundenGruppe, cName, fRabatt, 0 as kShop"))
                    return Table(new[] { "kKundenGruppe", "cName", "fRabatt", "kShop" }, new object[] { 1, "Endkunden", 0m, 0 });
                // Compared with == because the layouts of tKonfigitemsprache and tKonfigitempreis
                // start with the same text.
                if (sql == "SELECT TOP 0 * FROM tKonfigitem")
                    return Table(new[] { "kKonfigitem", "kKonfiggruppe", "kArtikel", "nPosTyp", "bName", "bPreis", "fMin", "fMax", "fInitial", "fStandardpreis", "nSort" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfigitemsprache"))
                    return Table(new[] { "kKonfigitem", "kSprache", "cName", "cBeschreibung" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfigitempreis"))
                    return Table(new[] { "kKonfigitem", "kKundengruppe", "kSteuerklasse", "nTyp", "kShop", "fPreis" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfiggruppeShop"))
                    return Table(new[] { "kKonfiggruppe", "kShop", "cInet", "cDelInet" });
                if (sql.StartsWith("INSERT INTO tKonfigitem ("))
                    return drariLin.Tests.FakeConnection.Row("kKonfigitem", 42);
                return null;
            };
            // The customer groups are read on the data layer's connection.
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            // The customer groups are read through the data layer; this sends those reads to the
            // same fake.
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            int gespeichertOhneNamen = -1;
            WhenShown<melveFen.Forms.KonfigurationsGruppen.EditKomponenteView>(dialog =>
            {
                var ok = ((privaNix.cylatroDialogFooter)dialog.Controls.Find("DialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok);
                // The first OK has no name yet and must write nothing.
                ok.PerformClick();
                gespeichertOhneNamen = fake.Sent("INSERT INTO tKonfigitem (").Count;
                ((TextBox)dialog.Controls.Find("tbName", true).Single()).Text = "Rot";
                ((NumericUpDown)dialog.Controls.Find("mengeMaximum", true).Single()).Value = 3;
                ((TextBox)dialog.Controls.Find("tbDefprice", true).Single()).Text = 11.9.ToString(System.Globalization.CultureInfo.CurrentCulture);
                var gruppe = ((ListView)dialog.Controls.Find("lvPrice", true).Single()).Items[0];
                ((melveFen.Classes.Tools.PreisItemKonfig)gruppe.Tag).fVKBrutto = 5.95;
                ok.PerformClick();
            });
            // Hooked on its own; the click opens the component dialog, whose handler waits above.
            WhenShown<melveFen.Forms.Konfigurator.ConfigGroupItemsDlg>(form => ((Button)form.Controls.Find("btnHinzufuegen", true).Single()).PerformClick());

            try
            {
                new CQuadeDor().CYLATRO_KonfigItemList("127.0.0.1,1", "eazybusiness", "sa", "x", 4, 1);
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            // Without a name in the standard language the validator shows its message and nothing is written.
            Assert.That(gespeichertOhneNamen, Is.EqualTo(0));
            // Checked on the overload with a null caption, OK button and error icon.
            NSubstitute.SubstituteExtensions.Received(meldungen, 1).ShowMessage(melveFen.Forms.KonfigurationsGruppen.Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_NameFehlt_MessageBox_Message,
                null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.Ok, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error);
            Assert.That(fake.Sent("INSERT INTO tKonfigitem (").Count, Is.EqualTo(1));
            // New component in group 4 with position type 1 and maximum 3.0.
            Assert.That(new[] { "kKonfiggruppe", "nPosTyp", "fMax" }.Select(c => fake.Inserted("tKonfigitem", c)), Is.EqualTo(new object[] { 4, 1, 3.0 }));
            // The default price is entered gross and stored net at the tax class's 19 %; so is the customer group's price.
            Assert.That(Convert.ToDouble(fake.Inserted("tKonfigitem", "fStandardpreis")), Is.EqualTo(10.0).Within(0.001));
            Assert.That(new[] { "kKonfigitem", "kSprache", "cName" }.Select(c => fake.Inserted("tKonfigitemsprache", c)), Is.EqualTo(new object[] { 42, 1, "Rot" }));
            Assert.That(fake.Sent("INSERT INTO tKonfigitempreis").Count, Is.EqualTo(1));
            Assert.That(new[] { "kKonfigitem", "kKundengruppe", "kSteuerklasse", "kShop" }.Select(c => fake.Inserted("tKonfigitempreis", c)), Is.EqualTo(new object[] { 42, 1, 1, 0 }));
            // 5.95 / 1.19 = 5.0.
            Assert.That(Convert.ToDouble(fake.Inserted("tKonfigitempreis", "fPreis")), Is.EqualTo(5.0).Within(0.001));
            // The group's articles are marked for the shops, by group 4.
            Assert.That(fake.Sent("UPDATE tArtikelShop SET cInet = 'Y' WHERE kArtikel IN").Single()["@kKonfiggruppe"], Is.EqualTo(4));
        }

        [Test]
        public void KonfigItemList_EditsTheMarkedComponent_ShowingItsStoredGrossPrices_AndWritesItBackUnderItsKeyWithTheNewName()
        {
            // Starts the core; no message substitute is needed here.
            WawiKernStartup.Run(0, false);
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT TOP 1 kSprache FROM tSpracheUsed"))
                    return drariLin.Tests.FakeConnection.Row("kSprache", 1);
                // Group 4 lists component 40, Rot.
                if (sql.StartsWith("SELECT i.*, n.cName") && parameters.ContainsKey("@kKonfiggruppe"))
                    return Table(new[] { "kKonfigitem", "kKonfiggruppe", "cName" }, new object[] { 40, 4, "Rot" });
                // Component 40 is stored with net price 10.0 and sort 5.
                if (sql.StartsWith("SELECT * FROM tKonfigitem WHERE [kKonfigitem] = @nWert") && (int)parameters["@nWert"] == 40)
                    return Table(new[] { "kKonfigitem", "kKonfiggruppe", "kArtikel", "nPosTyp", "fMin", "fMax", "fInitial", "fStandardpreis", "nSort" },
                        new object[] { 40, 4, 0, 1, 1.0, 2.0, 1.0, 10.0, 5 });
                if (sql.StartsWith("SELECT * FROM tKonfigitemsprache WHERE") && (int)parameters["@nWert1"] == 40 && (int)parameters["@nWert2"] == 1)
                    return Table(new[] { "kKonfigitem", "kSprache", "cName", "cBeschreibung" }, new object[] { 40, 1, "Rot", "" });
                // Its group price, 5.0 net.
                if (sql.StartsWith("SELECT * FROM tKonfigitempreis WHERE") && (int)parameters["@nWert1"] == 40)
                    return Table(new[] { "kKonfigitem", "kKundengruppe", "kSteuerklasse", "nTyp", "kShop", "fPreis" }, new object[] { 40, 1, 1, 0, 0, 5.0 });
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return Table(new[] { "kSprache", "cNameDeu", "cISO", "nStandard" }, new object[] { 1, "Deutsch", "de", 1 });
                if (sql.StartsWith("SELECT g.*, n.cName FROM tKonfiggruppe g"))
                    return Table(new[] { "kKonfiggruppe", "nTyp", "cName" }, new object[] { 4, 0, "Farbe" });
                if (sql.StartsWith("SELECT kSteuerklasse, cName, nStandard FROM tSteuerklasse"))
                    return Table(new[] { "kSteuerklasse", "cName", "nStandard" }, new object[] { 1, "Normal", 1 });
                if (sql.StartsWith("SELECT TOP 1 fSteuersatz FROM tSteuersatz"))
                    return drariLin.Tests.FakeConnection.Row("fSteuersatz", 19m);
                if (sql.StartsWith("SELECT kKundenGruppe, cName, fRabatt, 0 as kShop"))
                    return Table(new[] { "kKundenGruppe", "cName", "fRabatt", "kShop" }, new object[] { 1, "Endkunden", 0m, 0 });
                // Matched exactly for the same prefix reason as in the previous test.
                if (sql == "SELECT TOP 0 * FROM tKonfigitem")
                    return Table(new[] { "kKonfigitem", "kKonfiggruppe", "kArtikel", "nPosTyp", "bName", "bPreis", "fMin", "fMax", "fInitial", "fStandardpreis", "nSort" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfigitemsprache"))
                    return Table(new[] { "kKonfigitem", "kSprache", "cName", "cBeschreibung" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfigitempreis"))
                    return Table(new[] { "kKonfigitem", "kKundengruppe", "kSteuerklasse", "nTyp", "kShop", "fPreis" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfiggruppeShop"))
                    return Table(new[] { "kKonfiggruppe", "kShop", "cInet", "cDelInet" });
                return null;
            };
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            // The customer groups come through the data layer.
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            string standardpreis = null, gruppenpreis = null;
            WhenShown<melveFen.Forms.KonfigurationsGruppen.EditKomponenteView>(dialog =>
            {
                // The default price and the group price as displayed.
                standardpreis = ((TextBox)dialog.Controls.Find("tbDefprice", true).Single()).Text;
                gruppenpreis = ((ListView)dialog.Controls.Find("lvPrice", true).Single()).Items[0].SubItems[1].Text;
                ((TextBox)dialog.Controls.Find("tbName", true).Single()).Text = "Rosso";
                ((privaNix.cylatroDialogFooter)dialog.Controls.Find("DialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
            });
            WhenShown<melveFen.Forms.Konfigurator.ConfigGroupItemsDlg>(form =>
            {
                ((ListView)form.Controls["lvKomponenten"]).Items[0].Selected = true;
                ((Button)form.Controls.Find("btnBearbeiten", true).Single()).PerformClick();
            });

            try
            {
                new CQuadeDor().CYLATRO_KonfigItemList("127.0.0.1,1", "eazybusiness", "sa", "x", 4, 1);
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // Shown gross: 10.0 × 1.19 = 11.90 and 5.0 × 1.19 = 5.95.
            Assert.That(new[] { standardpreis, gruppenpreis }, Is.EqualTo(new[] { 11.9.ToString("0.00"), 5.95.ToString("0.00") }));
            // Editing writes no new component.
            Assert.That(fake.Sent("INSERT INTO tKonfigitem ("), Is.Empty);
            var update = fake.Statements.Single(s => s.Key.StartsWith("UPDATE tKonfigitem SET"));
            Assert.That(update.Value["@pk0"], Is.EqualTo(40));
            // Gives the parameter a column is set to: the text after "[spalte] = " up to the next
            // comma or space; "[nSort] = @p7, ..." gives "@p7".
            string Gesetzt(string spalte) => update.Key.Split(new[] { "[" + spalte + "] = " }, StringSplitOptions.None)[1].Split(',', ' ')[0];
            // The net price stays 10.0 and the sort 5.
            Assert.That(Convert.ToDouble(update.Value[Gesetzt("fStandardpreis")]), Is.EqualTo(10.0).Within(0.001));
            Assert.That(update.Value[Gesetzt("nSort")], Is.EqualTo(5));
            // The name is written again under key 40.
            Assert.That(new[] { "kKonfigitem", "cName" }.Select(c => fake.Inserted("tKonfigitemsprache", c)), Is.EqualTo(new object[] { 40, "Rosso" }));
            Assert.That(Convert.ToDouble(fake.Inserted("tKonfigitempreis", "fPreis")), Is.EqualTo(5.0).Within(0.001));
        }

        [Test]
        public void Konfig_ListsTheGroups_CreatesANewOneWithItsNames_AndDeletesTheMarkedOneWithItsComponentsNamesAndLinks_OnlyOnceConfirmed()
        {
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            // The first YesNo question gets No, the next Yes.
            NSubstitute.SubstituteExtensions.Returns(meldungen.ShowMessage(NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<string>(),
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>()),
                CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            // Groups as key, comment, name.
            var gruppen = new List<object[]> { new object[] { 4, "Lack", "Farbe" }, new object[] { 5, "", "Gravur" } };
            answer = (sql, parameters) =>
            {
                // Answered only for the full list, not for one group.
                if (sql.StartsWith("SELECT g.*, n.cName FROM tKonfiggruppe g LEFT JOIN") && !parameters.ContainsKey("@kKonfiggruppe"))
                    return Table(new[] { "kKonfiggruppe", "cKommentar", "cName" }, gruppen.ToArray());
                if (sql == "SELECT TOP 0 * FROM tKonfiggruppe")
                    return Table(new[] { "kKonfiggruppe", "nTyp", "nSort", "cKommentar" });
                if (sql.StartsWith("SELECT * FROM tSpracheUsed ORDER BY nStandard DESC"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 }, new object[] { 2, "Englisch", 0 });
                if (sql.StartsWith("INSERT INTO tKonfiggruppe ("))
                {
                    // The new group is added with its only string parameter, the comment, so the
                    // list read again shows it; Single throws if the insert has more strings.
                    gruppen.Add(new object[] { 9, parameters.Values.OfType<string>().Single(), "Größe" });
                    return drariLin.Tests.FakeConnection.Row("kKonfiggruppe", 9);
                }
                // Group 4 has component 40.
                if (sql.StartsWith("SELECT i.*, n.cName") && (int)parameters["@kKonfiggruppe"] == 4)
                    return Table(new[] { "kKonfigitem", "kKonfiggruppe", "cName" }, new object[] { 40, 4, "Rot" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfiggruppeShop"))
                    return Table(new[] { "kKonfiggruppe", "kShop", "cInet", "cDelInet" });
                // One shop, 2.
                if (sql.StartsWith("SELECT * FROM tShop"))
                    return Table(new[] { "kShop", "cName" }, new object[] { 2, "Webshop" });
                // DELETE removes the group, so the next read leaves it out.
                if (sql.StartsWith("DELETE FROM tKonfiggruppe WHERE"))
                    gruppen.RemoveAll(g => (int)g[0] == (int)parameters["@pk0"]);
                return null;
            };
            string[] vorher = null, neu = null, nachNein = null, nachher = null;
            WhenShown<melveFen.Forms.Konfigurator.ConfigGroupsDlg>(form =>
            {
                var liste = (ListView)form.Controls["lvGruppen"];
                Func<string[]> zeilen = () => liste.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                vorher = zeilen();
                // Hooked before clicking New, because the click blocks until the editor closes.
                WhenShown<melveFen.Forms.Konfigurator.ConfigGroupsEditDlg>(editor =>
                {
                    ((TextBox)editor.Controls.Find("tbName", true).Single()).Text = "Größe";
                    ((TextBox)editor.Controls.Find("tbKommentar", true).Single()).Text = "Maße";
                    ((ComboBox)editor.Controls.Find("cbTyp", true).Single()).SelectedIndex = 2;
                    ((Button)editor.Controls.Find("btnSpeichern", true).Single()).PerformClick();
                });
                ((Button)form.Controls.Find("btnNeu", true).Single()).PerformClick();
                // After the save the new group 9 is listed with its comment.
                neu = zeilen();
                // Farbe is deleted twice: first No, then Yes.
                liste.Items.Cast<ListViewItem>().Single(i => i.Text == "Farbe").Selected = true;
                ((Button)form.Controls.Find("btnLoeschen", true).Single()).PerformClick();
                nachNein = zeilen();
                ((Button)form.Controls.Find("btnLoeschen", true).Single()).PerformClick();
                nachher = zeilen();
            });

            int result;
            try
            {
                result = new CQuadeDor().CYLATRO_Konfig("127.0.0.1,1", "eazybusiness", "sa", "x", 7, 1);
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(result, Is.EqualTo(0));
            // Rows as name, key and comment.
            Assert.That(vorher, Is.EqualTo(new[] { "Farbe|4|Lack", "Gravur|5|" }));
            Assert.That(neu, Is.EqualTo(new[] { "Farbe|4|Lack", "Gravur|5|", "Größe|9|Maße" }));
            // The chosen type index 2 is stored.
            Assert.That(fake.Inserted("tKonfiggruppe", "nTyp"), Is.EqualTo(2));
            var name = fake.Sent("IF EXISTS (SELECT 1 FROM tKonfiggruppeSprache").Single();
            // The name is written for group 9 in language 1.
            Assert.That(new[] { name["@kKonfiggruppe"], name["@kSprache"], name["@cName"] }, Is.EqualTo(new object[] { 9, 1, "Größe" }));
            // The new group is linked to the shop.
            Assert.That(fake.Sent("INSERT INTO tKonfiggruppeShop").Single()["@p0"], Is.EqualTo(9));
            // After No nothing changed.
            Assert.That(nachNein, Is.EqualTo(neu));
            Assert.That(nachher, Is.EqualTo(new[] { "Gravur|5|", "Größe|9|Maße" }));
            // Component 40's names, prices and row are deleted.
            Assert.That(new[] { "DELETE FROM tKonfigitemsprache", "DELETE FROM tKonfigitempreis" }.Select(d => fake.Sent(d).Single()["@kKonfigitem"]), Is.EqualTo(new object[] { 40, 40 }));
            Assert.That(fake.Sent("DELETE FROM tKonfigitem WHERE").Single()["@pk0"], Is.EqualTo(40));
            // Last, because earlier statements of these kinds may have named other groups; the
            // final one of each names group 4.
            Assert.That(new[] { "DELETE FROM tKonfiggruppeShop", "DELETE FROM tKonfiggruppeSprache", "DELETE FROM tArtikelKonfiggruppe" }
                .Select(d => fake.Sent(d).Last()["@kKonfiggruppe"]), Is.EqualTo(new object[] { 4, 4, 4 }));
        }

        [Test]
        public void KonfigGroup_RefusesAGroupWithoutItsStandardName_AndSavesTheNamesOfEachLanguageWithTheGroup()
        {
            // Starts the core; the test counts one OK message.
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            answer = (sql, parameters) =>
            {
                // Group 4 with type 1, sort 3, comment Lack, name Farbe.
                if (sql.StartsWith("SELECT g.*, n.cName FROM tKonfiggruppe g LEFT JOIN") && (int)parameters["@kKonfiggruppe"] == 4)
                    return Table(new[] { "kKonfiggruppe", "nTyp", "nSort", "cKommentar", "cName" }, new object[] { 4, 1, 3, "Lack", "Farbe" });
                // Its English description is DBNull.
                if (sql.StartsWith("SELECT kSprache, cName, cBeschreibung FROM tKonfiggruppeSprache"))
                    return Table(new[] { "kSprache", "cName", "cBeschreibung" }, new object[] { 1, "Farbe", "Die Farbe" }, new object[] { 2, "Colour", DBNull.Value });
                if (sql == "SELECT TOP 0 * FROM tKonfiggruppe")
                    return Table(new[] { "kKonfiggruppe", "nTyp", "nSort", "cKommentar" });
                if (sql.StartsWith("SELECT COUNT(*) FROM tKonfiggruppe "))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (sql.StartsWith("SELECT * FROM tSpracheUsed ORDER BY nStandard DESC"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 }, new object[] { 2, "Englisch", 0 });
                if (sql.StartsWith("SELECT TOP 0 * FROM tKonfiggruppeShop"))
                    return Table(new[] { "kKonfiggruppe", "kShop", "cInet", "cDelInet" });
                return null;
            };
            string typ = null, englisch = null, beispiele = null;
            int namenNachLeerem = -1;
            WhenShown<melveFen.Forms.Konfigurator.ConfigGroupsEditDlg>(form =>
            {
                var sprache = (ComboBox)form.Controls.Find("cbSprache", true).Single();
                var name = (TextBox)form.Controls.Find("tbName", true).Single();
                // Type 1 shows as Radiobutton.
                typ = ((ComboBox)form.Controls.Find("cbTyp", true).Single()).Text;
                // The display type's help button shows the first commit's examples of the display types.
                WhenShown<melveFen.Forms.KonfigurationsGruppen.KonfigurationsGruppeAuswahlBeispieleView>(b => beispiele = b.Text);
                ((Button)form.Controls.Find("btnHelpOptions", true).Single()).PerformClick();
                // A blank name is refused with a message and nothing written.
                name.Text = " ";
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
                namenNachLeerem = fake.Sent("IF EXISTS").Count + fake.Sent("UPDATE tKonfiggruppe SET").Count;
                // German name set; switching to English shows the stored "Colour", then changed.
                name.Text = "Lackfarbe";
                sprache.SelectedIndex = 1;
                englisch = name.Text;
                name.Text = "Paint";
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });

            int result;
            try
            {
                result = new CQuadeDor().CYLATRO_KonfigGroup("127.0.0.1,1", "eazybusiness", "sa", "x", 7, 4, 1);
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(result, Is.EqualTo(0));
            // The type as displayed.
            Assert.That(typ, Is.EqualTo("Radiobutton"));
            Assert.That(beispiele, Is.EqualTo(melveFen.Forms.KonfigurationsGruppen.Resources.KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_Dialog_Window_Title));
            Assert.That(englisch, Is.EqualTo("Colour"));
            Assert.That(namenNachLeerem, Is.EqualTo(0));
            NSubstitute.SubstituteExtensions.Received(meldungen, 1).ShowMessage(melveFen.Forms.KonfigurationsGruppen.Resources.KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_NameNotGiven_MessageBox_Message,
                NSubstitute.Arg.Any<string>(), CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>());
            var update = fake.Sent("UPDATE tKonfiggruppe SET").Single();
            // The update carries group 4 and one string, the comment.
            Assert.That(new[] { update["@pk0"], update.Values.OfType<string>().Single() }, Is.EqualTo(new object[] { 4, "Lack" }));
            Assert.That(fake.Sent("IF EXISTS (SELECT 1 FROM tKonfiggruppeSprache").Select(p => p["@kSprache"] + ":" + p["@cName"] + ":" + p["@cBeschreibung"]),
                Is.EqualTo(new[] { "1:Lackfarbe:Die Farbe", "2:Paint:" }));
            // The shop links of group 4 are deleted once.
            Assert.That(fake.Sent("DELETE FROM tKonfiggruppeShop").Single()["@kKonfiggruppe"], Is.EqualTo(4));
        }
        [Test]
        public void Nummerneinstellungen_KeepsOkOffWhileACompanyHasTwoNumbersOfOneKind_AndOnOkSavesTheNumbersAndDeletesTheRemovedOnes()
        {
            string[] spalten = { "kLaufendeNummer", "cName", "cPrefix", "nNummer", "cSuffix", "kFirma" };
            answer = (sql, parameters) =>
            {
                // Company 2 has two Rechnung numbers, 2 and 4; company 1 one Auftrag, 5; company 0
                // entries 1 and 3.
                if (sql.StartsWith("SELECT * FROM tLaufendeNummern"))
                    return Table(spalten, new object[] { 1, "Rechnung", "RE", 100L, "", 0 }, new object[] { 2, "Rechnung", "RS-", 5L, "", 2 },
                        new object[] { 4, "Rechnung", "RX-", 9L, "", 2 }, new object[] { 5, "Auftrag", "AN-", 3L, "", 1 }, new object[] { 3, "Auftrag", "AU", 7L, "", 0 });
                if (sql == "SELECT TOP 0 * FROM tLaufendeNummern")
                    return Table(spalten);
                // Each count answers 1.
                if (sql.StartsWith("SELECT COUNT(*) FROM tLaufendeNummern"))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (sql.StartsWith("SELECT * FROM tFirma WHERE cAktiv"))
                    return Table(new[] { "kFirma", "cName", "cAktiv" }, new object[] { 1, "Nord", "Y" }, new object[] { 2, "Süd", "Y" });
                return null;
            };
            // The number settings ask with the program's plain message box: each question is answered with Yes.
            EventHandler ja = (sender, e) =>
            {
                // Answers each visible plain message box with Yes.
                foreach (Form frage in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    frage.DialogResult = DialogResult.Yes;
            };
            bool okNachErstem = true, okNachZweitem = false;
            string hinweis = null;
            WhenShown<melveFen.Forms.Einstellungen.Nummerneinstellungen>(form =>
            {
                var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)form.Controls.Find("lvNummern", true).Single();
                var entfernen = (Button)form.Controls.Find("btnRemove", true).Single();
                var ok = ((privaNix.cylatroDialogFooter)form.Controls.Find("dfDialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.cylatroButtonOk);
                Action<int> entferne = kLaufendeNummer =>
                {
                    // Scans the virtual list, selecting each row until the row's key matches.
                    int zeile = Enumerable.Range(0, liste.VirtualListSize).First(i =>
                    {
                        liste.SelectedIndices.Clear();
                        liste.SelectedIndices.Add(i);
                        return liste.SelectedCYLATROObjects[0].getInt("kLaufendeNummer") == kLaufendeNummer;
                    });
                    // Enabled is set by hand from the selection, since PerformClick does nothing
                    // on a disabled button.
                    entfernen.Enabled = liste.SelectedCYLATROObjects.Count > 0;
                    entfernen.PerformClick();
                };
                // Removing 5 leaves company 2 with two Rechnung numbers, so OK stays off and the
                // hint is shown.
                entferne(5);
                okNachErstem = ok.Enabled;
                hinweis = ((Label)form.Controls.Find("lblHinweis", true).Single()).Text;
                // Removing 4 clears it, and OK turns on.
                entferne(4);
                okNachZweitem = ok.Enabled;
                ok.PerformClick();
            });

            int result;
            // Hooked around the call only.
            Application.Idle += ja;
            try
            {
                result = new CQuadeDor().CYLATRO_Nummerneinstellungen("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                Application.Idle -= ja;
            }

            Assert.That(result, Is.EqualTo(0));
            Assert.That(okNachErstem, Is.False);
            Assert.That(hinweis, Does.Contain("mehrere laufende Nummern"));
            Assert.That(okNachZweitem, Is.True);
            // The remaining numbers are updated and the removed ones deleted.
            Assert.That(fake.Sent("UPDATE tLaufendeNummern SET").Select(p => p["@pk0"]), Is.EquivalentTo(new object[] { 1, 2, 3 }));
            Assert.That(fake.Sent("DELETE FROM tLaufendeNummern WHERE").Select(p => p["@pk0"]), Is.EquivalentTo(new object[] { 4, 5 }));
        }
        [Test]
        public void KonfigGroupsToShop_LinksTheGroupsThatTheShopLacks_ToTheShop()
        {
            // No answer set: every statement gets null; shop 3.
            int result = new CQuadeDor().CYLATRO_KonfigGroupsToShop("127.0.0.1,1", "eazybusiness", "sa", "x", 3, 1);

            Assert.That(result, Is.EqualTo(0));
            var kopie = fake.Statements.Single(s => s.Key.StartsWith("INSERT INTO tKonfiggruppeShop"));
            // One INSERT that adds only the missing links.
            Assert.That(kopie.Key, Does.Contain("NOT EXISTS"));
            Assert.That(kopie.Value["@kShop"], Is.EqualTo(3));
        }

        [Test]
        public void AttributVerwaltung_ShowsTheAreasAttributesInTheirGroups_AndSavesANewAttributeWithItsNameAndShop()
        {
            WawiKernStartup.Run(0, false);
            answer = (sql, parameters) =>
            {
                // Area 0 has attribute 3 in group Technik, sort 1.
                if (sql.StartsWith("SELECT a.* FROM tAttribut a WHERE a.nIstFreifeld = 0") && (int)parameters["@nBezugstyp"] == 0)
                    return Table(new[] { "kAttribut", "nIstFreifeld", "nIstMehrsprachig", "nBezugstyp", "kFeldTyp", "cGruppeName", "nSortierung" }, new object[] { 3, 0, 0, 0, 1, "Technik", 1 });
                // Its name under language 0.
                if (sql.StartsWith("SELECT s.kAttribut, s.kSprache, s.cName FROM tAttributSprache"))
                    return Table(new[] { "kAttribut", "kSprache", "cName" }, new object[] { 3, 0, "Gewicht" });
                if (sql.StartsWith("SELECT s.kAttribut, s.kShop FROM tAttributShop"))
                    return Table(new[] { "kAttribut", "kShop" }, new object[] { 3, 2 });
                if (sql.StartsWith("SELECT * FROM tFeldTyp"))
                    return Table(new[] { "kFeldTyp", "cName", "nDatenTyp" }, new object[] { 1, "Freitext", 2 }, new object[] { 4, "Ja/Nein", 0 });
                // Shop 2 active, shop 5 not.
                if (sql.StartsWith("SELECT kShop, cName, nTyp, nAktiv FROM dbo.tShop"))
                    return Table(new[] { "kShop", "cName", "nTyp", "nAktiv" }, new object[] { 2, "Webshop", 1, 1 }, new object[] { 5, "Alt", 1, 0 });
                if (sql.StartsWith("SELECT TOP 0 * FROM tAttribut"))
                    return Table(new[] { "kAttribut", "nIstFreifeld", "nIstStandard", "nIstMehrsprachig", "nBezugstyp", "nAusgabeweg", "kFeldTyp", "cGruppeName", "cBeschreibung", "nSortierung" });
                if (sql.StartsWith("INSERT INTO tAttribut ("))
                    return drariLin.Tests.FakeConnection.Row("kAttribut", 30);
                return null;
            };
            string[] baum = null;
            string[] shops = null;
            WhenShown<melveFen.Forms.Einstellungen.Attribute.AttributVerwaltungView>(form =>
            {
                var tree = (TreeView)form.Controls.Find("tvAttribute", true).Single();
                // Groups with their attributes indented.
                baum = tree.Nodes.Cast<TreeNode>().SelectMany(g => new[] { g.Text }.Concat(g.Nodes.Cast<TreeNode>().Select(n => "  " + n.Text))).ToArray();
                // With attribute 3 selected, the new attribute goes into its group.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                ((Button)form.Controls.Find("btnAddAttribut", true).Single()).PerformClick();
                var namen = (DataGridView)form.Controls.Find("dgvSprachen", true).Single();
                namen.Rows[0].Cells[1].Value = "Farbe";
                ((ComboBox)form.Controls.Find("cbFeldTyp", true).Single()).SelectedIndex = 1;
                var shopListe = (CheckedListBox)form.Controls.Find("clbShops", true).Single();
                // Only the active shop is offered.
                shops = shopListe.Items.Cast<object>().Select(i => shopListe.GetItemText(i)).ToArray();
                shopListe.SetItemChecked(0, true);
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_AttributVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(baum, Is.EqualTo(new[] { "Technik", "  Gewicht" }));
            Assert.That(shops, Is.EqualTo(new[] { "Webshop" }));
            Assert.That(fake.Inserted("tAttribut", "cGruppeName"), Is.EqualTo("Technik"));
            Assert.That(fake.Inserted("tAttribut", "kFeldTyp"), Is.EqualTo(4));
            // Sort 2 follows the existing 1.
            Assert.That(fake.Inserted("tAttribut", "nSortierung"), Is.EqualTo(2));
            var name = fake.Sent("UPDATE tAttributSprache SET cName").Single();
            // The name goes under new key 30 and language 0.
            Assert.That(new[] { name["@kAttribut"], name["@kSprache"], name["@cName"] }, Is.EqualTo(new object[] { 30, 0, "Farbe" }));
            Assert.That(fake.Sent("INSERT INTO tAttributShop").Single()["@kShop"], Is.EqualTo(2));
        }

        [Test]
        public void AttributVerwaltung_ShowsTheNamesOfAMultilingualAttribute_AlsoInALanguageNoLongerUsed()
        {
            WawiKernStartup.Run(0, false);
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT a.* FROM tAttribut a WHERE a.nIstFreifeld = 0") && (int)parameters["@nBezugstyp"] == 0)
                    return Table(new[] { "kAttribut", "nIstFreifeld", "nIstMehrsprachig", "nBezugstyp", "kFeldTyp", "cGruppeName", "nSortierung" }, new object[] { 3, 0, 1, 0, 1, "Technik", 1 });
                // Names in languages 1 and 7; only language 1 is in use.
                if (sql.StartsWith("SELECT s.kAttribut, s.kSprache, s.cName FROM tAttributSprache"))
                    return Table(new[] { "kAttribut", "kSprache", "cName" }, new object[] { 3, 1, "Gewicht" }, new object[] { 3, 7, "Weight" });
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 });
                if (sql.StartsWith("SELECT * FROM tFeldTyp"))
                    return Table(new[] { "kFeldTyp", "cName", "nDatenTyp" }, new object[] { 1, "Freitext", 2 });
                return null;
            };
            string[] zeilen = null;
            WhenShown<melveFen.Forms.Einstellungen.Attribute.AttributVerwaltungView>(form =>
            {
                var tree = (TreeView)form.Controls.Find("tvAttribute", true).Single();
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                var namen = (DataGridView)form.Controls.Find("dgvSprachen", true).Single();
                zeilen = namen.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value).ToArray();
            });

            int result = new CQuadeDor().CYLATRO_AttributVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            // The name in language 7 is shown with an empty language name.
            Assert.That(zeilen, Is.EqualTo(new[] { "Deutsch:Gewicht", ":Weight" }));
        }

        [Test]
        public void AttributVerwaltung_RefusesToSaveAnAttributeNamedLikeAnotherOfItsArea_AndAsksBeforeLeavingItUnsaved()
        {
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            // Every YesNo question is answered Yes.
            NSubstitute.SubstituteExtensions.Returns(meldungen.ShowMessage(NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<string>(),
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>()),
                CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT a.* FROM tAttribut a WHERE a.nIstFreifeld = 0"))
                    return Table(new[] { "kAttribut", "nIstFreifeld", "nIstMehrsprachig", "nBezugstyp", "kFeldTyp", "cGruppeName", "nSortierung" }, new object[] { 3, 0, 0, 0, 1, "Technik", 1 });
                if (sql.StartsWith("SELECT s.kAttribut, s.kSprache, s.cName FROM tAttributSprache"))
                    return Table(new[] { "kAttribut", "kSprache", "cName" }, new object[] { 3, 0, "Gewicht" });
                if (sql.StartsWith("SELECT * FROM tFeldTyp"))
                    return Table(new[] { "kFeldTyp", "cName", "nDatenTyp" }, new object[] { 1, "Freitext", 2 });
                return null;
            };
            WhenShown<melveFen.Forms.Einstellungen.Attribute.AttributVerwaltungView>(form =>
            {
                ((Button)form.Controls.Find("btnAddAttribut", true).Single()).PerformClick();
                ((DataGridView)form.Controls.Find("dgvSprachen", true).Single()).Rows[0].Cells[1].Value = "Gewicht";
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });

            int result;
            try
            {
                result = new CQuadeDor().CYLATRO_AttributVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(result, Is.EqualTo(0));
            // First the warning quoting the name, then the question on leaving unsaved.
            NSubstitute.Received.InOrder(() =>
            {
                meldungen.ShowMessage(NSubstitute.Arg.Is<string>(m => m.Contains("Gewicht")), NSubstitute.Arg.Any<string>(),
                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning, NSubstitute.Arg.Any<bool>());
                meldungen.ShowMessage(NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<string>(),
                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>());
            });
            // Nothing is written.
            Assert.That(fake.Sent("INSERT INTO tAttribut"), Is.Empty);
            Assert.That(fake.Sent("UPDATE tAttributSprache"), Is.Empty);
        }

        [Test]
        public void MerkmalBearbeitung_ShowsTheFeaturesWithTheirValues_AndSavesANewFeatureWithAValue()
        {
            // Starts the core so the feature management can run.
            WawiKernStartup.Run(0, false);
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 });
                // One feature, Farbe key 3, with value 7, Rot.
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmal ORDER BY") || sql.StartsWith("SELECT TOP 0 * FROM tMerkmal"))
                    return Table(new[] { "kMerkmal", "cName", "nSort", "nMehrfachauswahl", "nGlobal", "cTyp", "nVerwendungszweck" }, new object[] { 3, "Farbe", 1, 0, 0, "", 0 });
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmalWert ORDER BY") || sql.StartsWith("SELECT TOP 0 * FROM tMerkmalWert"))
                    return Table(new[] { "kMerkmalWert", "kMerkmal", "nSort" }, new object[] { 7, 3, 1 });
                if (sql.StartsWith("SELECT kMerkmal, kSprache, cName FROM dbo.tMerkmalSprache"))
                    return Table(new[] { "kMerkmal", "kSprache", "cName" }, new object[] { 3, 1, "Farbe" });
                if (sql.StartsWith("SELECT kMerkmalWert, kSprache, cWert, cBeschreibung, cMetaTitle, cMetaKeywords, cMetaDescription FROM dbo.tMerkmalWertSprache"))
                    return Table(new[] { "kMerkmalWert", "kSprache", "cWert", "cBeschreibung", "cMetaTitle", "cMetaKeywords", "cMetaDescription" }, new object[] { 7, 1, "Rot", "", "", "", "" });
                // New feature key 30, new value key 40.
                if (sql.StartsWith("INSERT INTO tMerkmal ("))
                    return drariLin.Tests.FakeConnection.Row("kMerkmal", 30);
                if (sql.StartsWith("INSERT INTO tMerkmalWert ("))
                    return drariLin.Tests.FakeConnection.Row("kMerkmalWert", 40);
                return null;
            };
            string[] baum = null;
            WhenShown<melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteForm>(form =>
            {
                var tree = (TreeView)form.Controls.Find("tvMerkmale", true).Single();
                baum = tree.Nodes.Cast<TreeNode>().SelectMany(m => new[] { m.Text }.Concat(m.Nodes.Cast<TreeNode>().Select(w => "  " + w.Text))).ToArray();
                ((Button)form.Controls.Find("btnAnlegen", true).Single()).PerformClick();
                form.Controls.Find("tbMerkmalName", true).Single().Text = "Größe";
                ((CheckBox)form.Controls.Find("cbMehrfachauswahl", true).Single()).Checked = true;
                ((Button)form.Controls.Find("btnHinzufuegen", true).Single()).PerformClick();
                form.Controls.Find("tbWert", true).Single().Text = "XL";
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_MerkmalBearbeitung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(baum, Is.EqualTo(new[] { "Farbe", "  Rot" }));
            // The new feature: sort 2 after the existing 1, multiple choice 1.
            Assert.That(new[] { fake.Inserted("tMerkmal", "cName"), fake.Inserted("tMerkmal", "nSort"), fake.Inserted("tMerkmal", "nMehrfachauswahl") }, Is.EqualTo(new object[] { "Größe", 2, 1 }));
            var name = fake.Sent("UPDATE dbo.tMerkmalSprache SET cName").Single();
            // Its name in language 1.
            Assert.That(new[] { name["@kMerkmal"], name["@kSprache"], name["@cName"] }, Is.EqualTo(new object[] { 30, 1, "Größe" }));
            // The value is the first of its feature, sort 1.
            Assert.That(new[] { fake.Inserted("tMerkmalWert", "kMerkmal"), fake.Inserted("tMerkmalWert", "nSort") }, Is.EqualTo(new object[] { 30, 1 }));
            var wert = fake.Sent("UPDATE dbo.tMerkmalWertSprache SET cWert").Single();
            Assert.That(new[] { wert["@kMerkmalWert"], wert["@kSprache"], wert["@cWert"] }, Is.EqualTo(new object[] { 40, 1, "XL" }));
            // Feature 3, unchanged, is not updated.
            Assert.That(fake.Sent("UPDATE tMerkmal "), Is.Empty, "the unchanged feature is not written");
        }

        [Test]
        public void MerkmalGruppenBearbeitung_ShowsTheGroupsWithTheirFeatures_AndSavesANewGroupWithItsFeature()
        {
            WawiKernStartup.Run(0, false);
            answer = (sql, parameters) =>
            {
                // Group 2 Kleidung holds feature 3.
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmalGruppe ORDER BY") || sql.StartsWith("SELECT TOP 0 * FROM tMerkmalGruppe"))
                    return Table(new[] { "kMerkmalGruppe", "cName" }, new object[] { 2, "Kleidung" });
                if (sql.StartsWith("SELECT kMerkmalGruppe, kMerkmal FROM dbo.tMerkmalGruppeMerkmal"))
                    return Table(new[] { "kMerkmalGruppe", "kMerkmal" }, new object[] { 2, 3 });
                if (sql.StartsWith("SELECT kMerkmal, cName FROM dbo.tMerkmal"))
                    return Table(new[] { "kMerkmal", "cName" }, new object[] { 3, "Farbe" }, new object[] { 5, "Größe" });
                // A new group gets key 40.
                if (sql.StartsWith("INSERT INTO tMerkmalGruppe ("))
                    return drariLin.Tests.FakeConnection.Row("kMerkmalGruppe", 40);
                return null;
            };
            string[] gruppen = null;
            string[] merkmale = null;
            WhenShown<melveFen.Forms.Einstellungen.MerkmalGruppen.MerkmalGruppenForm>(form =>
            {
                var liste = (ListBox)form.Controls.Find("lbGruppen", true).Single();
                gruppen = liste.Items.Cast<object>().Select(g => liste.GetItemText(g)).ToArray();
                var auswahl = (CheckedListBox)form.Controls.Find("clbMerkmale", true).Single();
                // " +" marks ticked features.
                merkmale = auswahl.Items.Cast<object>().Select((m, i) => auswahl.GetItemText(m) + (auswahl.GetItemChecked(i) ? " +" : "")).ToArray();
                ((Button)form.Controls.Find("btnGruppeAnlegen", true).Single()).PerformClick();
                form.Controls.Find("tbGruppenName", true).Single().Text = "Technik";
                // Index 1 is Größe, key 5.
                auswahl.SetItemChecked(1, true);
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_MerkmalGruppenBearbeitung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(gruppen, Is.EqualTo(new[] { "Kleidung" }));
            Assert.That(merkmale, Is.EqualTo(new[] { "Farbe +", "Größe" }));
            Assert.That(fake.Inserted("tMerkmalGruppe", "cName"), Is.EqualTo("Technik"));
            var zuordnung = fake.Sent("INSERT INTO dbo.tMerkmalGruppeMerkmal").Single();
            // New group 40 is linked to feature 5.
            Assert.That(new[] { zuordnung["@kMerkmalGruppe"], zuordnung["@kMerkmal"] }, Is.EqualTo(new object[] { 40, 5 }));
            // Only the new group's links are cleared before writing.
            Assert.That(fake.Sent("DELETE FROM dbo.tMerkmalGruppeMerkmal").Select(p => p["@kMerkmalGruppe"]), Is.EqualTo(new object[] { 40 }), "the unchanged group is not written");
        }

        [Test]
        public void MerkmalBearbeitung_OpensTheGroupManagementFromTheFeature_AndPutsTheFeatureIntoTheNewGroup()
        {
            WawiKernStartup.Run(0, false);
            // Flipped by the insert, so the group list read afterwards includes Technik.
            bool technik = false;
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 });
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmal ORDER BY"))
                    return Table(new[] { "kMerkmal", "cName", "nSort", "nMehrfachauswahl" }, new object[] { 3, "Farbe", 1, 0 });
                if (sql.StartsWith("SELECT kMerkmal, kSprache, cName FROM dbo.tMerkmalSprache"))
                    return Table(new[] { "kMerkmal", "kSprache", "cName" }, new object[] { 3, 1, "Farbe" });
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmalGruppe ORDER BY") || sql.StartsWith("SELECT TOP 0 * FROM tMerkmalGruppe"))
                    return technik
                        ? Table(new[] { "kMerkmalGruppe", "cName" }, new object[] { 2, "Kleidung" }, new object[] { 40, "Technik" })
                        : Table(new[] { "kMerkmalGruppe", "cName" }, new object[] { 2, "Kleidung" });
                if (sql.StartsWith("INSERT INTO tMerkmalGruppe ("))
                {
                    technik = true;
                    return drariLin.Tests.FakeConnection.Row("kMerkmalGruppe", 40);
                }
                return null;
            };
            string[] gruppen = null;
            // The group management opened from the feature dialog; a group Technik is created and
            // saved.
            WhenShown<melveFen.Forms.Einstellungen.MerkmalGruppen.MerkmalGruppenForm>(form =>
            {
                ((Button)form.Controls.Find("btnGruppeAnlegen", true).Single()).PerformClick();
                form.Controls.Find("tbGruppenName", true).Single().Text = "Technik";
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });
            WhenShown<melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteForm>(form =>
            {
                var tree = (TreeView)form.Controls.Find("tvMerkmale", true).Single();
                // Feature 3 selected; the button opens the group management handled above.
                tree.SelectedNode = tree.Nodes[0];
                ((Button)form.Controls.Find("btnMerkmalGruppen", true).Single()).PerformClick();
                var liste = (CheckedListBox)form.Controls.Find("clbGruppen", true).Single();
                gruppen = liste.Items.Cast<object>().Select(g => liste.GetItemText(g)).ToArray();
                // Index 1 is Technik, key 40.
                liste.SetItemChecked(1, true);
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_MerkmalBearbeitung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(gruppen, Is.EqualTo(new[] { "Kleidung", "Technik" }));
            var zuordnung = fake.Sent("INSERT INTO dbo.tMerkmalGruppeMerkmal").Single();
            // Feature 3 goes into group 40.
            Assert.That(new[] { zuordnung["@kMerkmalGruppe"], zuordnung["@kMerkmal"] }, Is.EqualTo(new object[] { 40, 3 }));
            Assert.That(fake.Sent("INSERT INTO tMerkmal ").Concat(fake.Sent("UPDATE tMerkmal ")), Is.Empty, "the unchanged feature is not written");
        }

        [Test]
        public void MerkmalBearbeitung_KeepsAFeatureThatAnArticleHas_AndDeletesAnUnusedValue()
        {
            WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 });
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmal ORDER BY"))
                    return Table(new[] { "kMerkmal", "cName", "nSort", "nMehrfachauswahl" }, new object[] { 3, "Farbe", 1, 0 });
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmalWert ORDER BY"))
                    return Table(new[] { "kMerkmalWert", "kMerkmal", "nSort" }, new object[] { 7, 3, 1 }, new object[] { 8, 3, 2 });
                if (sql.StartsWith("SELECT kMerkmal, kSprache, cName FROM dbo.tMerkmalSprache"))
                    return Table(new[] { "kMerkmal", "kSprache", "cName" }, new object[] { 3, 1, "Farbe" });
                if (sql.StartsWith("SELECT kMerkmalWert, kSprache, cWert, cBeschreibung, cMetaTitle, cMetaKeywords, cMetaDescription FROM dbo.tMerkmalWertSprache"))
                    return Table(new[] { "kMerkmalWert", "kSprache", "cWert", "cBeschreibung", "cMetaTitle", "cMetaKeywords", "cMetaDescription" }, new object[] { 7, 1, "Rot", "", "", "", "" }, new object[] { 8, 1, "Blau", "", "", "", "" });
                // Feature counts answer 1: in use.
                if (sql.StartsWith("SELECT COUNT(*) FROM dbo.tArtikelMerkmal WHERE kMerkmal ="))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                // Value counts answer 0: unused.
                if (sql.StartsWith("SELECT COUNT(*) FROM dbo.tArtikelMerkmal WHERE kMerkmalWert ="))
                    return drariLin.Tests.FakeConnection.Row("n", 0);
                return null;
            };
            string[] baum = null;
            WhenShown<melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteForm>(form =>
            {
                var tree = (TreeView)form.Controls.Find("tvMerkmale", true).Single();
                var loeschen = (Button)form.Controls.Find("btnLoeschen", true).Single();
                // Deleting the used feature is refused with a warning; deleting value 8 works.
                tree.SelectedNode = tree.Nodes[0];
                loeschen.PerformClick();
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                loeschen.PerformClick();
                baum = tree.Nodes.Cast<TreeNode>().SelectMany(m => new[] { m.Text }.Concat(m.Nodes.Cast<TreeNode>().Select(w => "  " + w.Text))).ToArray();
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });

            int result;
            try
            {
                result = new CQuadeDor().CYLATRO_MerkmalBearbeitung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(result, Is.EqualTo(0));
            // The warning comes once.
            NSubstitute.SubstituteExtensions.Received(meldungen, 1).ShowMessage(NSubstitute.Arg.Any<string>(), melveFen.Forms.Einstellungen.Merkmale.MerkmaleEinstellungenResources.Fehlermeldung_MerkmalWirdBereitsVerwendet_Caption,
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning, NSubstitute.Arg.Any<bool>());
            Assert.That(baum, Is.EqualTo(new[] { "Farbe", "  Rot" }));
            // Value 8's texts and row are deleted once each.
            Assert.That(fake.Sent("DELETE FROM dbo.tMerkmalWertSprache WHERE kMerkmalWert = @kMerkmalWert").Single()["@kMerkmalWert"], Is.EqualTo(8));
            Assert.That(fake.Sent("DELETE FROM tMerkmalWert WHERE").Single()["@pk0"], Is.EqualTo(8));
            // The feature is kept.
            Assert.That(fake.Sent("DELETE FROM dbo.tMerkmalSprache").Concat(fake.Sent("DELETE FROM tMerkmal WHERE")), Is.Empty);
        }

        [Test]
        public void MerkmalBearbeitung_TakesTheTextsOfTheChosenLanguageFromAnotherValue()
        {
            WawiKernStartup.Run(0, false);
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE nStandard = 1"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 });
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 }, new object[] { 2, "Englisch", 0 });
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmal ORDER BY"))
                    return Table(new[] { "kMerkmal", "cName", "nSort", "nMehrfachauswahl" }, new object[] { 3, "Farbe", 1, 0 });
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmalWert ORDER BY") || sql.StartsWith("SELECT TOP 0 * FROM tMerkmalWert"))
                    return Table(new[] { "kMerkmalWert", "kMerkmal", "nSort" }, new object[] { 7, 3, 1 }, new object[] { 8, 3, 2 });
                if (sql.StartsWith("SELECT kMerkmal, kSprache, cName FROM dbo.tMerkmalSprache"))
                    return Table(new[] { "kMerkmal", "kSprache", "cName" }, new object[] { 3, 1, "Farbe" });
                if (sql.StartsWith("SELECT kMerkmalWert, kSprache, cWert, cBeschreibung, cMetaTitle, cMetaKeywords, cMetaDescription FROM dbo.tMerkmalWertSprache"))
                    return Table(new[] { "kMerkmalWert", "kSprache", "cWert", "cBeschreibung", "cMetaTitle", "cMetaKeywords", "cMetaDescription" },
                        new object[] { 7, 1, "Rot", "", "", "", "" }, new object[] { 7, 2, "Red", "bright", "", "", "" }, new object[] { 8, 1, "Dunkelrot", "", "", "", "" });
                return null;
            };
            WhenShown<melveFen.Forms.Einstellungen.Merkmale.WerteUebernehmen.WerteUebernehmenForm>(dialog =>
            {
                ((ComboBox)dialog.Controls.Find("cbUebernehmenSprache", true).Single()).SelectedIndex = 1;
                var tree = (TreeView)dialog.Controls.Find("tvMerkmale", true).Single();
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                dialog.Controls.Find("btnUebernehmen", true).Cast<Button>().Single().PerformClick();
            });
            WhenShown<melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteForm>(form =>
            {
                var tree = (TreeView)form.Controls.Find("tvMerkmale", true).Single();
                // Value 8 is the target.
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                ((Button)form.Controls.Find("btnTexteUebernehmen", true).Single()).PerformClick();
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_MerkmalBearbeitung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            var texte = fake.Sent("UPDATE dbo.tMerkmalWertSprache").Select(p => p["@kMerkmalWert"] + "/" + p["@kSprache"] + ": " + p["@cWert"] + ", " + p["@cBeschreibung"]);
            // Value 8 takes over English "Red" and "bright"; its German text stays.
            Assert.That(texte, Is.EquivalentTo(new[] { "8/1: Dunkelrot, ", "8/2: Red, bright" }));
        }

        [Test]
        public void MerkmalBearbeitung_ShowsAValuesTextsInTheChosenLanguage_AndSavesItsMetadataThere()
        {
            WawiKernStartup.Run(0, false);
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE nStandard = 1"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 });
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return Table(new[] { "kSprache", "cNameDeu", "nStandard" }, new object[] { 1, "Deutsch", 1 }, new object[] { 2, "Englisch", 0 });
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmal ORDER BY"))
                    return Table(new[] { "kMerkmal", "cName", "nSort", "nMehrfachauswahl" }, new object[] { 3, "Farbe", 1, 0 });
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmalWert ORDER BY") || sql.StartsWith("SELECT TOP 0 * FROM tMerkmalWert"))
                    return Table(new[] { "kMerkmalWert", "kMerkmal", "nSort" }, new object[] { 7, 3, 1 });
                if (sql.StartsWith("SELECT kMerkmalWert, kSprache, cWert, cBeschreibung, cMetaTitle, cMetaKeywords, cMetaDescription FROM dbo.tMerkmalWertSprache"))
                    return Table(new[] { "kMerkmalWert", "kSprache", "cWert", "cBeschreibung", "cMetaTitle", "cMetaKeywords", "cMetaDescription" },
                        new object[] { 7, 1, "Rot", "", "Rote Hemden", "", "" }, new object[] { 7, 2, "Red", "", "", "", "" });
                return null;
            };
            string[] angezeigt = null;
            WhenShown<melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteForm>(form =>
            {
                var tree = (TreeView)form.Controls.Find("tvMerkmale", true).Single();
                // Value 7, in English.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                ((ComboBox)form.Controls.Find("cbSprache", true).Single()).SelectedIndex = 1;
                // The English text and its empty meta title.
                angezeigt = new[] { "tbWert", "tbMetaTitle" }.Select(name => form.Controls.Find(name, true).Single().Text).ToArray();
                form.Controls.Find("tbMetaTitle", true).Single().Text = "Red shirts";
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_MerkmalBearbeitung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(angezeigt, Is.EqualTo(new[] { "Red", "" }));
            var texte = fake.Sent("UPDATE dbo.tMerkmalWertSprache").Select(p => p["@kSprache"] + ": " + p["@cWert"] + ", " + p["@cMetaTitle"]);
            // German keeps its meta title; English gets the new one.
            Assert.That(texte, Is.EquivalentTo(new[] { "1: Rot, Rote Hemden", "2: Red, Red shirts" }));
        }

        [Test]
        public void MerkmalGruppenBearbeitung_DeletesARemovedGroupWithItsFeatureLinks()
        {
            WawiKernStartup.Run(0, false);
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmalGruppe ORDER BY"))
                    return Table(new[] { "kMerkmalGruppe", "cName" }, new object[] { 2, "Kleidung" });
                if (sql.StartsWith("SELECT kMerkmalGruppe, kMerkmal FROM dbo.tMerkmalGruppeMerkmal"))
                    return Table(new[] { "kMerkmalGruppe", "kMerkmal" }, new object[] { 2, 3 });
                if (sql.StartsWith("SELECT kMerkmal, cName FROM dbo.tMerkmal"))
                    return Table(new[] { "kMerkmal", "cName" }, new object[] { 3, "Farbe" });
                return null;
            };
            bool auswahlGesperrt = false;
            WhenShown<melveFen.Forms.Einstellungen.MerkmalGruppen.MerkmalGruppenForm>(form =>
            {
                ((Button)form.Controls.Find("btnGruppeLoeschen", true).Single()).PerformClick();
                // The editor panel holding the feature list is disabled once the only group is
                // removed.
                auswahlGesperrt = !form.Controls.Find("clbMerkmale", true).Single().Parent.Parent.Enabled;
                ((Button)form.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_MerkmalGruppenBearbeitung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(auswahlGesperrt, Is.True, "the removed group is no longer shown");
            // The group's links, then the group, each deleted once.
            Assert.That(fake.Sent("DELETE FROM dbo.tMerkmalGruppeMerkmal").Single()["@kMerkmalGruppe"], Is.EqualTo(2));
            Assert.That(fake.Sent("DELETE FROM tMerkmalGruppe WHERE").Single()["@pk0"], Is.EqualTo(2));
            // Nothing is linked anew.
            Assert.That(fake.Sent("INSERT INTO dbo.tMerkmalGruppeMerkmal"), Is.Empty);
        }

        [Test]
        public void GetSteuersatz_GivesADomesticSaleAndAnEuCustomerWithoutVatIdTheirZonesRate_AnEuCustomerWithVatIdAndAThirdCountryNone()
        {
            answer = (sql, parameters) =>
            {
                // The company is in DE with a VAT id.
                if (sql.StartsWith("SELECT tLand.cISO, tFirma.cUSTID FROM tFirma"))
                    return drariLin.Tests.FakeConnection.Row("cISO", "DE", "cUSTID", "DE123456789");
                // Only AT is in the EU.
                if (sql.StartsWith("SELECT nEU FROM tLand"))
                    return drariLin.Tests.FakeConnection.Row("nEU", (string)parameters["@cISO"] == "AT" ? 1 : 0);
                // Customer 8 has a VAT id, others none.
                if (sql.StartsWith("SELECT cUSTID FROM tKunde"))
                    return drariLin.Tests.FakeConnection.Row("cUSTID", (int)parameters["@kKunde"] == 8 ? "ATU12345678" : "");
                // Tax class 1: 19 % for DE, 20 % elsewhere.
                if (sql.StartsWith("SELECT TOP 1 tSteuersatz.fSteuersatz") && (int)parameters["@kSteuerklasse"] == 1)
                    return drariLin.Tests.FakeConnection.Row("fSteuersatz", (string)parameters["@cISO"] == "DE" ? 19m : 20m);
                return null;
            };
            // DE 19 %; AT without VAT id 20 %; AT with VAT id 0 % and flag 10; CH 0 % and flag 20.
            var faelle = new[] { new { kKunde = 9, cLand = "DE", fSatz = 19.0, nKennzeichen = 0 }, new { kKunde = 9, cLand = "AT", fSatz = 20.0, nKennzeichen = 0 },
                new { kKunde = 8, cLand = "AT", fSatz = 0.0, nKennzeichen = 10 }, new { kKunde = 9, cLand = "CH", fSatz = 0.0, nKennzeichen = 20 } };
            foreach (var fall in faelle)
            {
                Assert.That(new CQuadeDor().CYLATRO_GetSteuersatz("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 2, "", fall.kKunde, fall.cLand, "", 1,
                    out double dSteuersatz, out int steuerkennzeichen, out string cUstId), Is.EqualTo(0));
                // The VAT id returned is the company's in every case.
                Assert.That(new object[] { dSteuersatz, steuerkennzeichen, cUstId }, Is.EqualTo(new object[] { fall.fSatz, fall.nKennzeichen, "DE123456789" }), fall.cLand);
            }
        }

        [Test]
        public void GlobaleEinstellungen_WritesOnOkTheOptionThatWasChanged_AndNothingOnCancel()
        {
            // The saved settings' notice answered without a window.
            MeldungenMitJa();
            // Kept so finally can restore it.
            var factory = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            // Three options; only the first is ticked in the dialog.
            answer = (sql, parameters) => sql.StartsWith("SELECT cKey, cValue FROM tOptions")
                ? Table(new[] { "cKey", "cValue" }, new object[] { "PasswortComlexityNeedNumerics", "0" }, new object[] { "PasswordMainExpireDays", "90" }, new object[] { "DrameTorLogzipfilePath", "" }) : null;
            try
            {
                // Cancel first, then OK; the check at the start of the second pass shows Cancel
                // wrote nothing.
                foreach (bool ok in new[] { false, true })
                {
                    if (ok)
                        Assert.That(fake.Sent("UPDATE tOptions"), Is.Empty, "Abbrechen writes nothing");
                    // Hooked anew on each pass.
                    WhenShown<melveFen.Forms.Einstellungen.Globale.GlobaleEinstellungenForm>(form =>
                    {
                        ((CheckBox)form.Controls.Find("cbNeedDigit", true).Single()).Checked = true;
                        ((Button)(ok ? form.AcceptButton : form.CancelButton)).PerformClick();
                    });

                    Assert.That(new CQuadeDor().CYLATRO_GlobaleEinstellungen("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
                }
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = factory;
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            var geschrieben = fake.Sent("UPDATE tOptions SET cValue = @cValue WHERE cKey = @cKey");
            // Only the changed option is written.
            Assert.That(geschrieben.Select(p => p["@cKey"] + "=" + p["@cValue"]).ToArray(), Is.EqualTo(new[] { "PasswortComlexityNeedNumerics=1" }));
        }

        [Test]
        public void GlobaleEinstellungen_AmazonPromotionkorrektur_OpensThePromotionsWizard()
        {
            MeldungenMitJa();
            var factory = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            answer = (sql, parameters) => sql.StartsWith("SELECT cKey, cValue FROM tOptions")
                ? Table(new[] { "cKey", "cValue" }, new object[] { "PasswordMainExpireDays", "90" }) : null;
            string geoeffnet = null;
            try
            {
                WhenShown<melveFen.Forms.Einstellungen.Globale.GlobaleEinstellungenForm>(form =>
                {
                    // Hooked before the click, and matched by the wizard's title.
                    WhenShown<Form>(wizard => geoeffnet = wizard.Text, "PromotionsKorrekturWizard");
                    // All controls at any depth.
                    IEnumerable<Control> alle(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(alle(k)));
                    Button knopf = alle(form).OfType<Button>().Single(b => b.Text == "Amazon-Promotionkorrektur");
                    // On the marketplaces' tab, which is shown first (a button clicks only where it can be seen).
                    for (Control c = knopf; c != null; c = c.Parent)
                        if (c is TabPage seite)
                            ((TabControl)seite.Parent).SelectedTab = seite;
                    knopf.PerformClick();
                    ((Button)form.CancelButton).PerformClick();
                });

                Assert.That(new CQuadeDor().CYLATRO_GlobaleEinstellungen("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = factory;
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            // The wizard opened with its title.
            Assert.That(geoeffnet, Is.EqualTo("PromotionsKorrekturWizard"));
        }

        [Test]
        public void PruefeRecht_GrantsTheRightOnlyWhenAGroupOfThePassedUserHoldsItActive()
        {
            // 1 only for user 5 and right 42, and only when the query tests nAktiv = 1; any other
            // call gets 0.
            answer = (sql, parameters) => sql.StartsWith("SELECT COUNT(*) FROM dbo.tRechte r JOIN dbo.tRechtBenutzerGruppenZuordnung")
                && sql.Contains("r.nAktiv = 1") && (int)parameters["@kBenutzer"] == 5 && (int)parameters["@kRecht"] == 42
                ? drariLin.Tests.FakeConnection.Row("n", 1) : drariLin.Tests.FakeConnection.Row("n", 0);
            // Right held, other right, other user.
            var faelle = new[] { new { kBenutzer = 5, nRecht = 42, bGesetzt = 1 }, new { kBenutzer = 5, nRecht = 43, bGesetzt = 0 }, new { kBenutzer = 6, nRecht = 42, bGesetzt = 0 } };
            foreach (var fall in faelle)
            {
                Assert.That(new CQuadeDor().CYLATRO_PruefeRecht("127.0.0.1,1", "eazybusiness", "sa", "x", fall.kBenutzer, fall.nRecht, out int bRechtGesetzt), Is.EqualTo(0));
                Assert.That(bRechtGesetzt, Is.EqualTo(fall.bGesetzt), fall.kBenutzer + "/" + fall.nRecht);
            }
        }
    }
}
