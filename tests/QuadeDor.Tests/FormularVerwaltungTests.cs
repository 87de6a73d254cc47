/*
 * Drives the template management dialog end to end through Windows Forms, with NUnit checks on
 * what it shows and what it writes back. SetUp swaps the database connection for an NSubstitute
 * double that returns fixed rows and runs transactions inline, and points the static connection
 * factories at it; TearDown points them back. Each test stubs the repository query on
 * Report.tVorlage and records the writes made through ExecuteNonQuery, CreateOrUpdate, Create,
 * Update or Delete. Each test then registers an Application.Idle handler before calling
 * CYLATRO_FormularVerwaltung. The handler fires while that call runs, finds the open forms by
 * name, and clicks through them one step per idle event. The helpers at the end read anonymous
 * parameter objects, walk control and tree hierarchies, and gunzip stored content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Entities.Report;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Report;
using Newtonsoft.Json;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The template management as 036 CYLATRO_FormularVerwaltung opens it (001 Ausgabe/Vorlagenverwaltung) on a faked
    /// connection: the template sets of Report.tVorlagenset under their types, a set's templates from the template
    /// repository (Report.tVorlage), and OK writes the sets and their printers; a mail template opens in its mail dialog,
    /// and its edited text is written with the template, so are a save or ZUGFeRD template's file name and the project an export
    /// template exports with; a stored file added to a type is written with its content.
    /// </summary>
    [TestFixture]
    public class FormularVerwaltungTests
    {
        /// <summary>
        /// The substitute connection that every test configures. SetUp builds a new one before each
        /// test, so stubs and recorded calls from one test do not carry over into the next.
        /// </summary>
        private IDatabaseConnection _connection;
        /// <summary>
        /// Holds the prireTec.DB factory that was in place before SetUp replaced it, so that
        /// TearDown can put it back.
        /// </summary>
        private Func<string, IDatabaseConnection> _factory;

        /// <summary>
        /// Runs before every test. It gives the dialog a fixed database view: two template sets,
        /// one active company, no stored printer settings, and empty lookup lists. Each test adds
        /// its own repository rows on top of this.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            // Unconfigured members of this double return defaults and do nothing. Every query the
            // dialog depends on therefore has to be stubbed below or inside the test.
            _connection = Substitute.For<IDatabaseConnection>();
            // Runs the Action passed to ExecuteTransaction at once and ignores the isolation
            // level. Without this, whatever the dialog writes inside a transaction would never
            // reach the recorded stubs, and the write assertions would see nothing.
            _connection.When(c => c.ExecuteTransaction(Arg.Any<Action>(), Arg.Any<System.Data.IsolationLevel>())).Do(call => ((Action)call[0])());
            // One set per type, and both are flagged as default. The first test shows them in the
            // tree as "Standard (*)" and "Lager (*)", so the default flag is what adds the
            // trailing marker.
            _connection.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity>
            {
                new VorlagensetEntity { Id = 1, Name = "Standard", Vorlagensettyp = Vorlagensettyp.Rechnung.Id, IstStandard = true },
                new VorlagensetEntity { Id = 2, Name = "Lager", Vorlagensettyp = Vorlagensettyp.Lieferschein.Id, IstStandard = true }
            });
            // No printer settings are stored for any set or computer. On OK each set therefore
            // gets a fresh entry with the default printer and one copy, as the first test's final
            // assertion expects.
            _connection.FindAllWhere<VorlagensetEinstellungEntity>(Arg.Any<string>(), Arg.Any<object>()).Returns(new List<VorlagensetEinstellungEntity>());
            _connection.FindAll<cylatroMahnstufe>().Returns(new List<cylatroMahnstufe>());
            // The only company, with id 1. The templates set FirmaId = 1, and the company's name
            // shows up as a column text in the template list.
            _connection.FindAll<cylatroFirma>().Returns(new List<cylatroFirma> { new cylatroFirma { kFirma = 1, cName = "Hauptfirma", IstAktiv = true } });
            _connection.FindAll<PlatformEntity>().Returns(new List<PlatformEntity>());
            _connection.FindAll<cylatroSpracheused>().Returns(new List<cylatroSpracheused>());
            _connection.FindAll<cylatroKundengruppe>().Returns(new List<cylatroKundengruppe>());
            _connection.FindAll<cylatroWarenlager>().Returns(new List<cylatroWarenlager>());
            _connection.FindAll<cylatroLieferant>().Returns(new List<cylatroLieferant>());
            _connection.FindAll<cylatroVersandart>().Returns(new List<cylatroVersandart>());
            // Saved before it is overwritten on the next line; TearDown restores it.
            _factory = prireTec.DB.DatabaseConnectionFactory;
            // Every connection string, whatever the server or database, yields the same
            // substitute.
            prireTec.DB.DatabaseConnectionFactory = _ => _connection;
            // The extension-method factory is redirected as well, so code that wraps a raw
            // connection also lands on the substitute.
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => _connection;
            // Every query on this connection ignores its SQL and parameters and returns the same
            // single row: user 1 named Admin. User 1 matches the BenutzerId of the printer setting
            // in the remote-session test.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => FakeConnection.Row("kBenutzer", 1, "cName", "Admin"));
        }

        /// <summary>
        /// Restores the static factories after every test so that tests outside this fixture reach
        /// a real connection again.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            // This factory is not saved in SetUp. It is reset to a new lambda that wraps the given
            // connection in DatabaseConnection.
            DbConnectionExtensionsType.DatabaseConnectionFactory = connection => new DatabaseConnection(connection, false);
            prireTec.DB.DatabaseConnectionFactory = _factory;
            // Verbindung goes back to prireTec.DB.ConnectionFactory, not to whatever value it held
            // before SetUp.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// Checks that the tree shows each set under its type, and that choosing a set lists its
        /// templates with the company column. Checks that the print tab is shown and the label tab
        /// is not. Checks that OK writes one printer entry per set.
        /// </summary>
        [Test]
        public void FormularVerwaltung_ShowsTheSetsUnderTheirTypesAndTheTemplatesOfTheSetChosen_AndOkSavesThePrinters()
        {
            // A print template for invoices in set 1 of company 1. The new Guid names its project;
            // no row for that project is stubbed here.
            var vorlage = new Vorlage("Rechnung mit Logo", Vorlagentypen.Drucken, Vorlagensettyp.Rechnung, new VorlageListLabel(Guid.NewGuid().ToString())) { VorlagensetId = 1, FirmaId = 1 };
            // The stub matches any SQL containing "FROM Report.tVorlage", whatever its parameters.
            // TypeNameHandling.Auto writes type names wherever the runtime type differs from the
            // declared one, so the polymorphic parts of the template can be read back as the right
            // types.
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) }
            });
            // Stays null unless CreateOrUpdate is called. If OK writes no settings, the Select in
            // the last assertion throws ArgumentNullException instead of failing an equality
            // check.
            List<VorlagensetEinstellungEntity> gespeichert = null;
            // ToList copies the entities at the time of the call, so the assertion sees exactly
            // the batch that was written.
            _connection.When(c => c.CreateOrUpdate(Arg.Any<IEnumerable<VorlagensetEinstellungEntity>>()))
                .Do(call => gespeichert = ((IEnumerable<VorlagensetEinstellungEntity>)call[0]).ToList());

            // Filled inside the idle handler and read only after CYLATRO_FormularVerwaltung has
            // returned.
            string[] rechnungen = null, lieferscheine = null, seiten = null, vorlagen = null, spalten = null;
            // Declared before it is assigned so that the lambda can refer to itself when it
            // unsubscribes.
            EventHandler idle = null;
            // Application.Idle fires each time the message loop runs dry, so this runs many times
            // while the dialog is open.
            idle = (sender, e) =>
            {
                // Until the dialog is visible, the handler returns and waits for a later idle
                // event.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "VorlagenverwaltungForm");
                if (form == null)
                    return;
                // Unsubscribes first. The clicks below cause further idle events, and without this
                // the handler would run its steps a second time on a dialog that is closing.
                Application.Idle -= idle;
                // Find with searchAllChildren true searches nested containers too. Single throws
                // if the name is missing or appears more than once.
                var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                // The tree is flattened so that the type nodes are found at whatever depth they
                // sit.
                List<TreeNode> nodes = Alle(tree.Nodes).ToList();
                TreeNode rechnung = nodes.Single(node => node.Text == "Rechnung");
                rechnungen = rechnung.Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
                lieferscheine = nodes.Single(node => node.Text == "Lieferschein").Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();

                // Choosing the first set under the invoice type fills the tabs and the template
                // list that are read next.
                tree.SelectedNode = rechnung.Nodes[0];

                var tabs = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                seiten = tabs.TabPages.Cast<TabPage>().Select(page => page.Name).ToArray();
                var liste = (ListView)tabs.TabPages["tpDrucken"].Controls.Find("lvVorlagen", true).Single();
                vorlagen = liste.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                // The cells of the first row. The assertion needs only the company name
                // "Hauptfirma" to appear among them.
                spalten = liste.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray();
                ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
            };
            // Must be registered before the call below, because that call does not return until
            // the dialog is closed.
            Application.Idle += idle;

            // Runs the whole dialog with connection details that reach only the stubs, and user 1.
            // A result of 0 is what each test expects after OK.
            int result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(rechnungen, Is.EqualTo(new[] { "Standard (*)" }));
            Assert.That(lieferscheine, Is.EqualTo(new[] { "Lager (*)" }));
            // The set's tabs depend on its type: an invoice set has a print tab but no label tab.
            Assert.That(seiten, Has.Member("tpDrucken").And.No.Member("tpEtiketten"));
            Assert.That(vorlagen, Is.EqualTo(new[] { "Rechnung mit Logo" }));
            Assert.That(spalten, Has.Member("Hauptfirma"));
            // One line per written setting in "set id printer xcopies" form. For example, set 1
            // with no stored setting becomes "1 <Standarddrucker> x1". Set 2 follows in the same
            // form, so order and count both matter.
            Assert.That(gespeichert.Select(e => e.VorlagensetId + " " + e.Druckername1 + " x" + e.Kopien1), Is.EqualTo(new[] { "1 <Standarddrucker> x1", "2 <Standarddrucker> x1" }));
        }

        /// <summary>
        /// Checks that the printer settings are read and written under the CLIENTNAME computer name
        /// when it is set.
        /// </summary>
        [Test]
        public void FormularVerwaltung_InARemoteSession_KeepsThePrintersStoredForTheClientComputer()
        {
            // No templates at all; only the printer settings matter here.
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>());
            // The printers are stored under the name of the computer the user sits at (CLIENTNAME in a remote session).
            _connection.FindAllWhere<VorlagensetEinstellungEntity>(Arg.Any<string>(), Arg.Is<object>(p => (string)Wert(p, "rechnername") == "TERMINAL-7")).Returns(new List<VorlagensetEinstellungEntity>
            {
                new VorlagensetEinstellungEntity { Id = 9, VorlagensetId = 1, BenutzerId = 1, Rechnername = "TERMINAL-7", Druckername1 = "Buero", Kopien1 = 2 }
            });
            // Captures the batch of printer settings written on OK.
            List<VorlagensetEinstellungEntity> gespeichert = null;
            _connection.When(c => c.CreateOrUpdate(Arg.Any<IEnumerable<VorlagensetEinstellungEntity>>()))
                .Do(call => gespeichert = ((IEnumerable<VorlagensetEinstellungEntity>)call[0]).ToList());
            // This handler only waits for the dialog and presses OK, so the settings are written
            // unchanged.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "VorlagenverwaltungForm");
                if (form == null)
                    return;
                Application.Idle -= idle;
                ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
            };
            Application.Idle += idle;
            // May be null when not running in a remote session; the finally block restores it
            // either way.
            string clientname = Environment.GetEnvironmentVariable("CLIENTNAME");
            // Changes the variable for this process only, so that the dialog sees a remote client
            // named TERMINAL-7.
            Environment.SetEnvironmentVariable("CLIENTNAME", "TERMINAL-7");
            // The finally block restores CLIENTNAME even if the call or its assertion throws, so
            // later tests do not inherit the fake client name.
            try
            {
                Assert.That(new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
            }
            finally
            {
                // Passing null here deletes the variable, which puts back the state of a process
                // that had none.
                Environment.SetEnvironmentVariable("CLIENTNAME", clientname);
            }

            // Worked example: set 1 keeps its stored row, with id 9, printer Buero and 2 copies.
            // Set 2 has no stored row, so it gets a new entity with id 0, the default printer and
            // 1 copy. Both rows are written under TERMINAL-7.
            Assert.That(gespeichert.Select(e => e.Id + " " + e.VorlagensetId + " " + e.Druckername1 + " x" + e.Kopien1 + " " + e.Rechnername), Is.EqualTo(new[] { "9 1 Buero x2 TERMINAL-7", "0 2 <Standarddrucker> x1 TERMINAL-7" }));
        }

        /// <summary>
        /// Adds a set, makes it the default, and deletes the only delivery-note set. Checks how
        /// each change is written on OK.
        /// </summary>
        [Test]
        public void FormularVerwaltung_ANewSetMadeTheDefault_AndASetDeleted_AreWrittenOnOk()
        {
            // No templates; only the set rows are of interest.
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>());
            // Each list gathers every batch passed to its method. Several calls would append to
            // the list, and the assertions check the total.
            var erstellt = new List<VorlagensetEntity>();
            var geaendert = new List<VorlagensetEntity>();
            var geloescht = new List<VorlagensetEntity>();
            // Records newly created sets.
            _connection.When(c => c.Create(Arg.Any<IEnumerable<VorlagensetEntity>>())).Do(call => erstellt.AddRange((IEnumerable<VorlagensetEntity>)call[0]));
            // Records changed sets; the old default should be among them.
            _connection.When(c => c.Update(Arg.Any<IEnumerable<VorlagensetEntity>>())).Do(call => geaendert.AddRange((IEnumerable<VorlagensetEntity>)call[0]));
            // Records deleted sets.
            _connection.When(c => c.Delete(Arg.Any<IEnumerable<VorlagensetEntity>>())).Do(call => geloescht.AddRange((IEnumerable<VorlagensetEntity>)call[0]));

            // Counts the idle runs that found the dialog ready. Each run performs one action, so
            // the dialog can update its tree between steps.
            int schritt = 0;
            string[] rechnungen = null, lieferscheine = null;
            // Any exception raised inside the handler is kept here and reported after the call
            // returns, instead of escaping into the message loop.
            Exception fehler = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                try
                {
                    // Enabled is required as well. While a modal child is open its owner form is
                    // disabled, so this waits until no other dialog is in front.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungForm");
                    if (form == null)
                        return;
                    var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                    Control sets = form.Controls.Find("ctrlVorlagensets", true).Single();
                    // Looks up a button by name among the set panel's descendants.
                    Button Knopf(string name) => (Button)sets.Controls.Find(name, true).Single();
                    // Looks up a type node by its text anywhere in the tree.
                    TreeNode Typ(string name) => Alle(tree.Nodes).Single(node => node.Text == name);
                    // The post-increment picks the case from the old value, so each idle run
                    // advances exactly one step.
                    switch (schritt++)
                    {
                        case 0:
                            // A new set of invoices; it is chosen in the tree.
                            tree.SelectedNode = Typ("Rechnung");
                            // The split button's menu item adds a single set under the type that
                            // is selected, which is why the type node is chosen first.
                            sets.Controls.Find("sbtnAdd", true).Single().ContextMenuStrip.Items["btnAddSingle"].PerformClick();
                            break;
                        case 1:
                            // The new set is the one selected at this point, so it becomes the
                            // default in place of "Standard".
                            Knopf("btnAsDefault").PerformClick();
                            break;
                        case 2:
                            // Captured after the default has moved, so the marker shows which set
                            // now holds it.
                            rechnungen = Typ("Rechnung").Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
                            // The delivery-note type has exactly one set, "Lager" with id 2, so
                            // this deletes it.
                            tree.SelectedNode = Typ("Lieferschein").Nodes[0];
                            Knopf("btnDelete").PerformClick();
                            break;
                        // Step 3 and every later one. The handler unsubscribes here, so this
                        // branch runs only once.
                        default:
                            Application.Idle -= idle;
                            lieferscheine = Typ("Lieferschein").Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
                            ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Keeps the first error and stops the handler.
                    fehler = ex;
                    Application.Idle -= idle;
                    // Closes every form so that the modal call returns and the test can report the
                    // error. ToList copies the collection first, because closing a form changes
                    // Application.OpenForms.
                    foreach (Form offen in Application.OpenForms.Cast<Form>().ToList()) offen.Close();
                }
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            // The message shows the full exception text when the handler failed.
            Assert.That(fehler, Is.Null, fehler?.ToString());
            Assert.That(result, Is.EqualTo(0));
            // The default marker has moved from "Standard" to the new set, which gets the
            // generated name "Neues Vorlagenset - 1".
            Assert.That(rechnungen, Is.EqualTo(new[] { "Standard", "Neues Vorlagenset - 1 (*)" }));
            Assert.That(lieferscheine, Is.Empty);
            // Exactly one set is created: the new one, of the invoice type, with IstStandard True.
            Assert.That(erstellt.Select(set => set.Name + " " + set.Vorlagensettyp + " " + set.IstStandard), Is.EqualTo(new[] { "Neues Vorlagenset - 1 " + Vorlagensettyp.Rechnung.Id + " True" }));
            // Set 1 is written back once, with its default flag cleared.
            Assert.That(geaendert.Where(set => set.Id == 1).Select(set => set.IstStandard), Is.EqualTo(new[] { false }));
            // Only set 2 is deleted.
            Assert.That(geloescht.Select(set => set.Id), Is.EqualTo(new[] { 2 }));
            // Checks that deleting a set also removes its printer settings, through this exact SQL
            // text.
            _connection.Received().ExecuteNonQuery("DELETE FROM Report.tVorlagensetEinstellung WHERE kVorlagenset = @Id", Arg.Any<object>(), Arg.Any<int?>());
        }

        /// <summary>
        /// Checks that adding a template to the chosen set writes it with that set's id and links
        /// it to a project that is written alongside it.
        /// </summary>
        [Test]
        public void FormularVerwaltung_AddingATemplate_PutsTheFirstStandardTemplateIntoTheSetChosen()
        {
            // The repository starts empty, so "Leere Vorlage" can only come from the template that
            // the add creates.
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>());
            // Records every row written to Report.tVorlage as its key, its type number and its
            // JSON.
            var geschrieben = new List<(Guid Id, int Typ, string Descriptor)>();
            // Wert reads the named properties of the anonymous parameter object passed to
            // ExecuteNonQuery.
            _connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => geschrieben.Add(((Guid)Wert(call[1], "Id"), (int)Wert(call[1], "Typ"), (string)Wert(call[1], "Descriptor"))));

            // False for the first visit; once true, the next visit reads the list and presses OK.
            bool hinzugefuegt = false;
            string[] vorlagen = null;
            Exception fehler = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                try
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungForm");
                    if (form == null)
                        return;
                    var tabs = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                    // Second visit: the add has finished and the dialog is enabled again.
                    if (hinzugefuegt)
                    {
                        Application.Idle -= idle;
                        vorlagen = ((ListView)tabs.SelectedTab.Controls.Find("lvVorlagen", true).Single()).Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                        ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                    // The first set of the invoice type, "Standard" with id 1.
                    tree.SelectedNode = Alle(tree.Nodes).Single(node => node.Text == "Rechnung").Nodes[0];
                    tabs.SelectedTab = tabs.TabPages["tpDrucken"];
                    // Set before the click, so whichever idle run next finds the dialog ready
                    // takes the branch that reads the list and presses OK.
                    hinzugefuegt = true;
                    ((Button)tabs.SelectedTab.Controls.Find("btnAdd", true).Single()).PerformClick();
                }
                catch (Exception ex)
                {
                    fehler = ex;
                    Application.Idle -= idle;
                    foreach (Form offen in Application.OpenForms.Cast<Form>().ToList()) offen.Close();
                }
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(fehler, Is.Null, fehler?.ToString());
            Assert.That(result, Is.EqualTo(0));
            // The added template is named "Leere Vorlage" and is the only one in the list.
            Assert.That(vorlagen, Is.EqualTo(new[] { "Leere Vorlage" }));
            // The template, in the set chosen, and the project it prints with.
            var vorlage = geschrieben.Last(item => item.Typ == (int)RepositoryItemTyp.Vorlage);
            // The descriptor must carry set id 1, the set chosen in the tree.
            Assert.That(vorlage.Descriptor, Does.Contain("\"VorlagensetId\":1,"));
            // At least one written project key must appear as the UniqueId under Drucken's
            // ListLabel in the template's JSON.
            Assert.That(geschrieben.Where(item => item.Typ == (int)RepositoryItemTyp.Projekt).Select(item => item.Id.ToString()), Has.Some.Matches<string>(id => vorlage.Descriptor.Contains("\"Drucken\":{\"ListLabel\":{\"UniqueId\":\"" + id + "\"")));
        }

        /// <summary>
        /// Checks that the mail template opens its own dialog, and that its edited body is written
        /// with the template while its subject and recipient stay unchanged.
        /// </summary>
        [Test]
        public void FormularVerwaltung_EditingAMailTemplate_OpensItsMailDialogAndOkSavesTheEditedTextAndKeepsItsAddresses()
        {
            // A mail template for invoices in set 1, with a body, a subject and a recipient that
            // the assertions look for afterwards.
            var vorlage = new Vorlage("Rechnung per Mail", Vorlagentypen.Mailen, Vorlagensettyp.Rechnung, new VorlageListLabel(Guid.NewGuid().ToString())) { VorlagensetId = 1, FirmaId = 1 };
            vorlage.Mailen.Template.BodyPlain = "Alter Text";
            vorlage.Mailen.Template.Subject = "Rechnung {{ Id }}";
            vorlage.Mailen.To = "kunde@example.org";
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) }
            });
            // Only the JSON of each written row is kept here.
            var geschrieben = new List<string>();
            _connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => geschrieben.Add((string)call[1].GetType().GetProperty("Descriptor").GetValue(call[1])));

            // Serves both as the captured old body and as the state flag: null means the mail
            // dialog has not been handled yet.
            string alterText = null;
            EventHandler idle = null;
            Exception fehler = null;
            idle = (sender, e) =>
            {
                try
                {
                    // The mail dialog is checked first, and without Enabled. While it is open the
                    // main dialog is disabled, so the main-dialog branch below cannot fire.
                    Form mail = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "VorlagenverwaltungVorlageMailenForm");
                    if (mail != null && alterText == null)
                    {
                        // The mail dialog of the template: its text is edited and saved.
                        var text = (melveFen.Forms.Templates.TemplateEditor.TemplateEditorControl)mail.Controls.Find("tplBodyPlain", true).Single();
                        // The body that the dialog shows, read from the stored template. The
                        // assertion expects it to equal the one set above.
                        alterText = text.Value;
                        // The new body keeps the placeholder syntax, and the assertion looks for
                        // this exact string in the written JSON.
                        text.Value = "Ihre Rechnung {{ Id }}";
                        ((privaNix.cylatroDialogFooter)mail.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Save).PerformClick();
                        return;
                    }

                    // Reached once the mail dialog is closed, or before it has opened.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungForm");
                    if (form == null)
                        return;
                    // The mail dialog has been saved, so OK writes everything and ends the call.
                    if (alterText != null)
                    {
                        Application.Idle -= idle;
                        ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                    tree.SelectedNode = Alle(tree.Nodes).Single(node => node.Text == "Rechnung").Nodes[0];
                    var tabs = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                    tabs.SelectedTab = tabs.TabPages["tpMailen"];
                    var liste = (ListView)tabs.SelectedTab.Controls.Find("lvVorlagen", true).Single();
                    // The edit button acts on the selected item, so the only mail template is
                    // selected first.
                    liste.Items[0].Selected = true;
                    ((Button)tabs.SelectedTab.Controls.Find("btnBearbeitenEx", true).Single()).PerformClick();
                }
                catch (Exception ex)
                {
                    fehler = ex;
                    Application.Idle -= idle;
                    foreach (Form offen in Application.OpenForms.Cast<Form>().ToList()) offen.Close();
                }
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(fehler, Is.Null, fehler?.ToString());
            Assert.That(result, Is.EqualTo(0));
            // Shows that the dialog loaded the body from the stored template.
            Assert.That(alterText, Is.EqualTo("Alter Text"));
            // The edited body reaches the repository.
            Assert.That(geschrieben, Has.Some.Contains("Ihre Rechnung {{ Id }}"));
            // The subject was not touched in the dialog and is written unchanged.
            Assert.That(geschrieben, Has.Some.Contains("\"Subject\":\"Rechnung {{ Id }}\""));
            // The recipient is likewise kept.
            Assert.That(geschrieben, Has.Some.Contains("\"To\":\"kunde@example.org\""));
        }

        /// <summary>
        /// Checks that the save template's dialog writes the file name that was typed into it.
        /// </summary>
        [Test]
        public void FormularVerwaltung_EditingASaveTemplate_SavesItsFileNameTemplate()
        {
            // One key serves both as the template's project id and as the repository row for that
            // project, so the dialog finds the project.
            Guid projekt = Guid.NewGuid();
            var vorlage = new Vorlage("Rechnung als PDF", Vorlagentypen.Speichern, Vorlagensettyp.Rechnung, new VorlageListLabel(projekt.ToString())) { VorlagensetId = 1, FirmaId = 1 };
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) },
                // The template's List & Label project, whose origin the save dialog reads.
                new RepositoryItem { Id = projekt, Typ = RepositoryItemTyp.Projekt, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(new VorlageMetadata { UniqueId = projekt, Name = "Rechnung" }) }
            });
            var geschrieben = new List<string>();
            _connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => geschrieben.Add((string)call[1].GetType().GetProperty("Descriptor").GetValue(call[1])));

            // Set before the dialog is filled in, so that a dialog still visible on a later idle
            // run is not filled in again.
            bool gespeichert = false;
            Exception fehler = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                try
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "VorlagenverwaltungVorlageSpeichernForm");
                    if (dialog != null && !gespeichert)
                    {
                        // The save template's dialog: the file name, typed and left.
                        gespeichert = true;
                        // The name keeps its placeholder; the assertion expects this exact text
                        // under Dateiname.
                        dialog.Controls.Find("txtFileName", true).Single().Text = "Rechnung_{{ Id }}.pdf";
                        // Raises validation on the dialog's child controls, as leaving the box
                        // would, before OK is pressed.
                        dialog.ValidateChildren();
                        ((privaNix.cylatroDialogFooter)dialog.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungForm");
                    if (form == null)
                        return;
                    // The save dialog has been handled, so OK on the main dialog writes the
                    // template.
                    if (gespeichert)
                    {
                        Application.Idle -= idle;
                        ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                    tree.SelectedNode = Alle(tree.Nodes).Single(node => node.Text == "Rechnung").Nodes[0];
                    var tabs = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                    // The save tab lists only the save template; its first item is that template.
                    tabs.SelectedTab = tabs.TabPages["tpSpeichern"];
                    ((ListView)tabs.SelectedTab.Controls.Find("lvVorlagen", true).Single()).Items[0].Selected = true;
                    ((Button)tabs.SelectedTab.Controls.Find("btnBearbeitenEx", true).Single()).PerformClick();
                }
                catch (Exception ex)
                {
                    fehler = ex;
                    Application.Idle -= idle;
                    foreach (Form offen in Application.OpenForms.Cast<Form>().ToList()) offen.Close();
                }
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(fehler, Is.Null, fehler?.ToString());
            Assert.That(result, Is.EqualTo(0));
            // The JSON of some written row must hold the new file name under Dateiname.
            Assert.That(geschrieben, Has.Some.Contains("\"Dateiname\":\"Rechnung_{{ Id }}.pdf\""));
        }

        /// <summary>
        /// Checks that an export template's dialog offers the projects of the template's other
        /// output kinds, and writes the one chosen as the project it exports with.
        /// </summary>
        [Test]
        public void FormularVerwaltung_EditingAnExportTemplate_SavesTheProjectItExportsWith()
        {
            // The key given to the save part, so that choosing "Speichern" in the dialog has a
            // known result.
            Guid speichernProjekt = Guid.NewGuid();
            var vorlage = new Vorlage("Rechnung exportieren", Vorlagentypen.Exportieren, Vorlagensettyp.Rechnung, new VorlageListLabel(Guid.NewGuid().ToString())) { VorlagensetId = 1, FirmaId = 1 };
            // The save part gets its own project, separate from the template's main project.
            vorlage.Speichern.ListLabel = new VorlageListLabel(speichernProjekt.ToString());
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) }
            });
            var geschrieben = new List<string>();
            _connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => geschrieben.Add((string)call[1].GetType().GetProperty("Descriptor").GetValue(call[1])));

            // Null until the export dialog is handled; it serves as both the captured list and the
            // state flag.
            string[] projekte = null;
            Exception fehler = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                try
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "VorlagenverwaltungVorlageExportierenForm");
                    if (dialog != null && projekte == null)
                    {
                        // The export template's dialog: the project of saving.
                        var auswahl = (ComboBox)dialog.Controls.Find("cmbProjekt", true).Single();
                        // The items are label-and-project pairs; only their labels are kept for
                        // the assertion.
                        projekte = auswahl.Items.Cast<KeyValuePair<string, VorlageListLabel>>().Select(item => item.Key).ToArray();
                        // Chooses the save part's project by its label, which the assertion
                        // expects at position 1.
                        auswahl.SelectedIndex = Array.IndexOf(projekte, "Speichern");
                        // Here the footer is a direct child of the dialog, so OfType on Controls
                        // finds it without a deep search.
                        dialog.Controls.OfType<privaNix.cylatroDialogFooter>().Single().getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungForm");
                    if (form == null)
                        return;
                    if (projekte != null)
                    {
                        Application.Idle -= idle;
                        ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                    tree.SelectedNode = Alle(tree.Nodes).Single(node => node.Text == "Rechnung").Nodes[0];
                    var tabs = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                    tabs.SelectedTab = tabs.TabPages["tpExportieren"];
                    ((ListView)tabs.SelectedTab.Controls.Find("lvVorlagen", true).Single()).Items[0].Selected = true;
                    ((Button)tabs.SelectedTab.Controls.Find("btnBearbeitenEx", true).Single()).PerformClick();
                }
                catch (Exception ex)
                {
                    fehler = ex;
                    Application.Idle -= idle;
                    foreach (Form offen in Application.OpenForms.Cast<Form>().ToList()) offen.Close();
                }
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(fehler, Is.Null, fehler?.ToString());
            Assert.That(result, Is.EqualTo(0));
            // The dialog offers the print, save and mail projects in this order.
            Assert.That(projekte, Is.EqualTo(new[] { "Drucken", "Speichern", "Mailen" }));
            // Worked example: choosing "Speichern" writes that part's project key as the only
            // entry under Exportieren's ListLabel.
            Assert.That(geschrieben, Has.Some.Contains("\"Exportieren\":{\"ListLabel\":{\"UniqueId\":\"" + speichernProjekt + "\"}}"));
        }

        /// <summary>
        /// Checks that the template of type Vorlagentypen.ZUGFeRD opens in the export dialog and
        /// writes the file name typed there.
        /// </summary>
        [Test]
        public void FormularVerwaltung_EditingAZugferdTemplate_SavesItsFileName()
        {
            // A template of that type for invoices in set 1.
            var vorlage = new Vorlage("Rechnung ZUGFeRD", Vorlagentypen.ZUGFeRD, Vorlagensettyp.Rechnung, new VorlageListLabel(Guid.NewGuid().ToString())) { VorlagensetId = 1, FirmaId = 1 };
            // The old name, which the dialog replaces.
            vorlage.Zugferd.Dateiname = "alt.xml";
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) }
            });
            var geschrieben = new List<string>();
            _connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => geschrieben.Add((string)call[1].GetType().GetProperty("Descriptor").GetValue(call[1])));

            // Set before the dialog is filled in, so a later idle run does not type into it again.
            bool gespeichert = false;
            Exception fehler = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                try
                {
                    // This template type opens in the form named
                    // VorlagenverwaltungVorlageExportierenForm, the same form name the export test
                    // waits for.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "VorlagenverwaltungVorlageExportierenForm");
                    if (dialog != null && !gespeichert)
                    {
                        // The ZUGFeRD template's dialog: the file name, typed and saved.
                        gespeichert = true;
                        // The new name, with a placeholder, that the assertion looks for.
                        dialog.Controls.Find("tbDateiname", true).Single().Text = "Rechnung_{{ Id }}.xml";
                        // Runs validation on the box before saving, as leaving it would.
                        dialog.ValidateChildren();
                        // This dialog is closed with Save rather than OK.
                        dialog.Controls.OfType<privaNix.cylatroDialogFooter>().Single().getButton(privaNix.cylatroFooterType.Save).PerformClick();
                        return;
                    }

                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungForm");
                    if (form == null)
                        return;
                    if (gespeichert)
                    {
                        Application.Idle -= idle;
                        ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                    tree.SelectedNode = Alle(tree.Nodes).Single(node => node.Text == "Rechnung").Nodes[0];
                    var tabs = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                    // The tab for this template type.
                    tabs.SelectedTab = tabs.TabPages["tpZugferd"];
                    ((ListView)tabs.SelectedTab.Controls.Find("lvVorlagen", true).Single()).Items[0].Selected = true;
                    ((Button)tabs.SelectedTab.Controls.Find("btnBearbeitenEx", true).Single()).PerformClick();
                }
                catch (Exception ex)
                {
                    fehler = ex;
                    Application.Idle -= idle;
                    foreach (Form offen in Application.OpenForms.Cast<Form>().ToList()) offen.Close();
                }
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(fehler, Is.Null, fehler?.ToString());
            Assert.That(result, Is.EqualTo(0));
            // The written JSON must hold the new name under Dateiname.
            Assert.That(geschrieben, Has.Some.Contains("\"Dateiname\":\"Rechnung_{{ Id }}.xml\""));
        }

        /// <summary>
        /// Checks that a mail template's attachment choice offers the stored files of its type and
        /// the child documents, and that the child document chosen is written with the template.
        /// </summary>
        [Test]
        public void FormularVerwaltung_AMailTemplatesAttachment_OffersTheStoredFilesAndTheChildElements_AndTheChildChosenIsSavedWithTheTemplate()
        {
            // A mail template for delivery notes in set 2.
            var vorlage = new Vorlage("Lieferschein per Mail", Vorlagentypen.Mailen, Vorlagensettyp.Lieferschein, new VorlageListLabel(Guid.NewGuid().ToString())) { VorlagensetId = 2, FirmaId = 1 };
            // A stored file of the delivery-note type; the attachment choice is expected to offer
            // it by name.
            var agb = new VorlageBinaer { UniqueId = Guid.NewGuid(), Name = "AGB.pdf", VorlagensettypId = Vorlagensettyp.Lieferschein.Id };
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Lieferschein.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) },
                // A stored file of the delivery notes' type.
                new RepositoryItem { Id = agb.UniqueId, Typ = RepositoryItemTyp.Binaer, VorlagensettypId = Vorlagensettyp.Lieferschein.Id, Descriptor = JsonConvert.SerializeObject(agb) }
            });
            // Only the JSON of each written row is kept.
            var geschrieben = new List<string>();
            _connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => geschrieben.Add((string)call[1].GetType().GetProperty("Descriptor").GetValue(call[1])));

            // The flags run the steps in order: open the mail dialog, press Hinzufügen, choose in
            // the selection dialog, save the mail dialog, then OK on the main dialog.
            bool hinzufuegen = false, gewaehlt = false, gespeichert = false;
            string[] angeboten = null, kinder = null;
            Exception fehler = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                try
                {
                    // The selection dialog sits in front of all the others, so it is checked
                    // first.
                    Form auswahl = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "VorlagenverwaltungVorlageMailenAnhangSelectionDialog");
                    if (auswahl != null && !gewaehlt)
                    {
                        // The attachment's choice: a stored file of the type, or a document of a child element (the delivery note's invoices) saved or exported with a set of its type.
                        gewaehlt = true;
                        // The stored files offered, read as the combo box shows them.
                        var dateien = (ComboBox)auswahl.Controls.Find("cmbBinaer", true).Single();
                        angeboten = dateien.Items.Cast<object>().Select(item => dateien.GetItemText(item)).ToArray();
                        var vorgaenge = (ComboBox)auswahl.Controls.Find("cmbKindElement", true).Single();
                        // The child documents offered, read the same way.
                        kinder = vorgaenge.Items.Cast<object>().Select(item => vorgaenge.GetItemText(item)).ToArray();
                        ((RadioButton)auswahl.Controls.Find("rbAusgabe", true).Single()).Checked = true;
                        // Picks the first child document, "Rechnung (Standard) [Speichern]"
                        // according to the assertion.
                        vorgaenge.SelectedIndex = 0;
                        ((privaNix.cylatroDialogFooter)auswahl.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    // The mail dialog has to be enabled, which rules out the moments when the
                    // selection dialog is in front of it.
                    Form mail = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungVorlageMailenForm");
                    if (mail != null && !hinzufuegen)
                    {
                        hinzufuegen = true;
                        // The Hinzufügen button is looked for only among the grandchildren of the
                        // attachment control, and is found by its text.
                        mail.Controls.Find("ctrlAttachment", true).Single().Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => b.Text == "Hinzufügen").PerformClick();
                        return;
                    }

                    // After the choice, the mail dialog is saved once.
                    if (mail != null && gewaehlt && !gespeichert)
                    {
                        gespeichert = true;
                        ((privaNix.cylatroDialogFooter)mail.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Save).PerformClick();
                        return;
                    }

                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungForm");
                    // Waits while the mail dialog is still open, because the main dialog's steps
                    // must run only after it closes.
                    if (form == null || mail != null)
                        return;
                    if (gespeichert)
                    {
                        Application.Idle -= idle;
                        ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                    // The delivery-note type's only set, "Lager" with id 2.
                    tree.SelectedNode = Alle(tree.Nodes).Single(node => node.Text == "Lieferschein").Nodes[0];
                    var tabs = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                    tabs.SelectedTab = tabs.TabPages["tpMailen"];
                    ((ListView)tabs.SelectedTab.Controls.Find("lvVorlagen", true).Single()).Items[0].Selected = true;
                    ((Button)tabs.SelectedTab.Controls.Find("btnBearbeitenEx", true).Single()).PerformClick();
                }
                catch (Exception ex)
                {
                    fehler = ex;
                    Application.Idle -= idle;
                    foreach (Form offen in Application.OpenForms.Cast<Form>().ToList()) offen.Close();
                }
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(fehler, Is.Null, fehler?.ToString());
            Assert.That(result, Is.EqualTo(0));
            // Only the stored file of the delivery-note type is offered.
            Assert.That(angeboten, Is.EqualTo(new[] { "AGB.pdf" }));
            // Each child document is offered once per output kind, saving and exporting, and
            // carries the set "Standard".
            Assert.That(kinder, Is.EqualTo(new[] { "Rechnung (Standard) [Speichern]", "Rechnung (Standard) [Export]" }));
            // The last write of this template records an attachment taken from a child document,
            // with element id 1 and set id 1. Set id 1 is the invoice set "Standard", the one that
            // was picked.
            Assert.That(geschrieben.Where(descriptor => descriptor.Contains("\"Lieferschein per Mail\"")).Last(), Does.Contain("VorlageAnhangAusVorgang").And.Contain("\"KindElementId\":1").And.Contain("\"VorlagensetId\":1"));
        }

        /// <summary>
        /// Checks that a new building block whose default name is already taken gets a suffix, and
        /// is written together with a new project.
        /// </summary>
        [Test]
        public void FormularVerwaltung_AddingABuildingBlock_NamesItApartFromTheOneThatHasTheName_AndWritesItWithItsProject()
        {
            // A building block that already uses the default name, so the new one cannot take it.
            var vorhanden = new VorlageBaustein(new VorlageListLabel(Guid.NewGuid().ToString()), "Neuer Baustein") { VorlagensettypId = Vorlagensettyp.Rechnung.Id };
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorhanden.UniqueId, Typ = RepositoryItemTyp.Baustein, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorhanden) }
            });
            // Records every row written to Report.tVorlage as its key, type number and JSON.
            var geschrieben = new List<(Guid Id, int Typ, string Descriptor)>();
            _connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => geschrieben.Add(((Guid)Wert(call[1], "Id"), (int)Wert(call[1], "Typ"), (string)Wert(call[1], "Descriptor"))));

            bool hinzugefuegt = false;
            string[] bausteine = null;
            Exception fehler = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                try
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungForm");
                    if (form == null)
                        return;
                    var tabs = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                    if (hinzugefuegt)
                    {
                        Application.Idle -= idle;
                        bausteine = ((ListView)tabs.SelectedTab.Controls.Find("lvVorlagen", true).Single()).Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                        ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                    // The type node is chosen, not a set, because building blocks belong to the
                    // type.
                    tree.SelectedNode = Alle(tree.Nodes).Single(node => node.Text == "Rechnung");
                    tabs.SelectedTab = tabs.TabPages["tpBausteine"];
                    // Set before the click, so the next idle run that finds the dialog ready reads
                    // the list and presses OK.
                    hinzugefuegt = true;
                    ((Button)tabs.SelectedTab.Controls.Find("btnAdd", true).Single()).PerformClick();
                }
                catch (Exception ex)
                {
                    fehler = ex;
                    Application.Idle -= idle;
                    foreach (Form offen in Application.OpenForms.Cast<Form>().ToList()) offen.Close();
                }
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(fehler, Is.Null, fehler?.ToString());
            Assert.That(result, Is.EqualTo(0));
            // EquivalentTo ignores order. The second block gets "(2)" appended because "Neuer
            // Baustein" is already taken.
            Assert.That(bausteine, Is.EquivalentTo(new[] { "Neuer Baustein", "Neuer Baustein (2)" }));
            // The last write of the new block, recognised by its suffixed name.
            var neu = geschrieben.Last(item => item.Typ == (int)RepositoryItemTyp.Baustein && item.Descriptor.Contains("\"Name\":\"Neuer Baustein (2)\""));
            // Single: adding the block writes exactly one project.
            var projekt = geschrieben.Single(item => item.Typ == (int)RepositoryItemTyp.Projekt);
            // The block's JSON refers to that project's key.
            Assert.That(neu.Descriptor, Does.Contain(projekt.Id.ToString()));
        }

        /// <summary>
        /// Checks that a stored file is saved under its typed name plus the file's extension, with
        /// the file's bytes as content.
        /// </summary>
        [Test]
        public void FormularVerwaltung_AddingAStoredFile_SavesTheFilesContentUnderItsNameWithTheFilesExtension()
        {
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>());
            var geschrieben = new List<(string Descriptor, byte[] Data)>();
            _connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => geschrieben.Add(((string)call[1].GetType().GetProperty("Descriptor").GetValue(call[1]), (byte[])call[1].GetType().GetProperty("Data").GetValue(call[1]))));
            // A fresh temporary folder, so that parallel or repeated runs do not share the file.
            string ordner = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(ordner);
            string datei = System.IO.Path.Combine(ordner, "agb.pdf");
            // Four bytes, which the assertion later expects back after decompression.
            System.IO.File.WriteAllBytes(datei, new byte[] { 37, 80, 68, 70 });

            // Set before the dialog is filled in, so a later idle run does not fill it in again.
            bool gewaehlt = false;
            Exception fehler = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                try
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "VorlagenverwaltungAnhaengeForm");
                    if (dialog != null && !gewaehlt)
                    {
                        // The stored file's dialog: a name without extension and the file.
                        gewaehlt = true;
                        // The name is typed without an extension; the assertion expects "AGB.pdf",
                        // so the dialog adds the extension of the file it was given.
                        dialog.Controls.Find("tbName", true).Single().Text = "AGB";
                        ((privaNix.SelectFileControl)dialog.Controls.Find("ctrlDatei", true).Single()).FileName = datei;
                        // The footer is a direct child of this dialog.
                        dialog.Controls.OfType<privaNix.cylatroDialogFooter>().Single().getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungForm");
                    if (form == null)
                        return;
                    if (gewaehlt)
                    {
                        Application.Idle -= idle;
                        ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                    // Stored files belong to a type, so the type node is chosen rather than a set.
                    tree.SelectedNode = Alle(tree.Nodes).Single(node => node.Text == "Rechnung");
                    var tabs = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                    tabs.SelectedTab = tabs.TabPages["tpBinaer"];
                    ((Button)tabs.SelectedTab.Controls.Find("btnAdd", true).Single()).PerformClick();
                }
                catch (Exception ex)
                {
                    fehler = ex;
                    Application.Idle -= idle;
                    foreach (Form offen in Application.OpenForms.Cast<Form>().ToList()) offen.Close();
                }
            };
            Application.Idle += idle;

            // The finally block removes the temporary folder whether or not the call or the
            // assertions fail.
            try
            {
                int result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

                Assert.That(fehler, Is.Null, fehler?.ToString());
                Assert.That(result, Is.EqualTo(0));
                // The repository stores the content compressed.
                Assert.That(geschrieben.Where(item => item.Descriptor.Contains("\"Name\":\"AGB.pdf\"")).Select(item => Entpackt(item.Data)).Distinct(), Is.EqualTo(new[] { "%PDF" }));
            }
            finally
            {
                // true deletes the folder together with the file inside it.
                System.IO.Directory.Delete(ordner, true);
            }
        }

        /// <summary>
        /// Checks that exporting a template writes a file, and that importing that file writes a
        /// copy of the template and its project under new keys, with the same project content.
        /// </summary>
        [Test]
        public void FormularVerwaltung_ExportingATemplate_WritesItsFileWithItsProject_AndImportingTheFileAddsACopyUnderNewIds()
        {
            // The template's project key, looked up later to make sure the copy does not reuse it.
            Guid projekt = Guid.NewGuid();
            var vorlage = new Vorlage("Rechnung mit Logo", Vorlagentypen.Drucken, Vorlagensettyp.Rechnung, new VorlageListLabel(projekt.ToString())) { VorlagensetId = 1, FirmaId = 1 };
            // The repository's rows. The project row also carries data, which the export has to
            // include in the file.
            var gespeichert = new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) },
                new RepositoryItem { Id = projekt, Typ = RepositoryItemTyp.Projekt, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(new VorlageMetadata { UniqueId = projekt, Name = "Rechnung mit Logo" }), Data = System.Text.Encoding.UTF8.GetBytes("LL-Projekt") }
            };
            // The repository's rows: all of them, or the one whose key is asked for.
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
                call.ArgAt<object>(1) == null
                    ? gespeichert.Select(item => item.OhneDaten()).ToList()
                    : gespeichert.Where(item => item.Id == (Guid)call.ArgAt<object>(1).GetType().GetProperty("id").GetValue(call.ArgAt<object>(1))).ToList());
            // Records key, type number, JSON and data of every row written.
            var geschrieben = new List<(Guid Id, int Typ, string Descriptor, byte[] Data)>();
            _connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => geschrieben.Add(((Guid)Wert(call[1], "Id"), (int)Wert(call[1], "Typ"), (string)Wert(call[1], "Descriptor"), (byte[])Wert(call[1], "Data"))));
            string ordner = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(ordner);
            // The one path used for both the export and the import. It does not exist until the
            // export writes it.
            string datei = System.IO.Path.Combine(ordner, "Rechnung.vlg");

            // 0 selects and exports; 1 and 3 mean a file dialog is expected; 2 imports; 4 and
            // above press OK.
            int schritt = 0;
            Exception fehler = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                try
                {
                    // The file dialog of the export (step 1) and of the import (step 3): the file typed, then confirmed.
                    Form dateidialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.Name != "VorlagenverwaltungForm" && f.AcceptButton != null);
                    // The file dialog is the visible modal form that is not the main dialog and
                    // has an accept button. It is handled only in steps 1 and 3, so that no other
                    // modal form is mistaken for it.
                    if (dateidialog != null && (schritt == 1 || schritt == 3))
                    {
                        // Types the path into the dialog's editable file-name box.
                        Dateiname(dateidialog).Text = datei;
                        // Confirms the path just as the accept button would, which closes the
                        // dialog.
                        dateidialog.AcceptButton.PerformClick();
                        return;
                    }

                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungForm");
                    if (form == null)
                        return;
                    var tabs = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                    if (schritt == 0)
                    {
                        var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                        tree.SelectedNode = Alle(tree.Nodes).Single(node => node.Text == "Rechnung").Nodes[0];
                        tabs.SelectedTab = tabs.TabPages["tpDrucken"];
                        ((ListView)tabs.SelectedTab.Controls.Find("lvVorlagen", true).Single()).Items[0].Selected = true;
                        // Set before the click. PerformClick returns only after the file dialog it
                        // opens has closed, so the idle runs during the click see step 1.
                        schritt = 1;
                        ((Button)tabs.SelectedTab.Controls.Find("btnExport", true).Single()).PerformClick();
                        // Reached only after the export has finished.
                        schritt = 2;
                        return;
                    }

                    if (schritt == 2)
                    {
                        // Same pattern as the export: step 3 holds while the import's file dialog
                        // is open.
                        schritt = 3;
                        ((Button)tabs.SelectedTab.Controls.Find("btnImportieren", true).Single()).PerformClick();
                        schritt = 4;
                        return;
                    }

                    // Step 4: the import is done, so the handler stops and OK writes the changes.
                    Application.Idle -= idle;
                    ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                }
                catch (Exception ex)
                {
                    fehler = ex;
                    Application.Idle -= idle;
                    foreach (Form offen in Application.OpenForms.Cast<Form>().ToList()) offen.Close();
                }
            };
            Application.Idle += idle;

            try
            {
                int result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

                Assert.That(fehler, Is.Null, fehler?.ToString());
                Assert.That(result, Is.EqualTo(0));
                // The export created the file at the path that was typed.
                Assert.That(System.IO.File.Exists(datei), "the template file");
                // The copy: the template under a new key, its print project under a new key with the content it had.
                var kopie = geschrieben.Last(item => item.Typ == (int)RepositoryItemTyp.Vorlage && item.Descriptor.Contains("\"Name\":\"Rechnung mit Logo\""));
                // Exactly one written project is referenced by the copy's Drucken ListLabel.
                var kopieProjekt = geschrieben.Single(item => item.Typ == (int)RepositoryItemTyp.Projekt && kopie.Descriptor.Contains("\"Drucken\":{\"ListLabel\":{\"UniqueId\":\"" + item.Id + "\""));
                // Neither the copy nor its project reuses an original key.
                Assert.That(new[] { kopie.Id, kopieProjekt.Id }, Has.None.EqualTo(vorlage.UniqueId).And.None.EqualTo(projekt));
                // The copy's project content, once decompressed, matches the original's data.
                Assert.That(Entpackt(kopieProjekt.Data), Is.EqualTo("LL-Projekt"));
            }
            finally
            {
                System.IO.Directory.Delete(ordner, true);
            }
        }

        /// <summary>
        /// A print template opens in List &amp; Label's designer (035's engine, through the stand-in) on its project from the
        /// repository; the design object is one not stored, which the user confirms; the project comes back with its design
        /// path made relative (the first commit's RemoveDesignPathsFromProject) and is written to the repository.
        /// </summary>
        [Test]
        public void FormularVerwaltung_EditingAPrintTemplate_RunsTheDesignerOnItsProject_AndWritesItBackWithItsDesignPathMadeRelative()
        {
            // The question comes through the container that the program's start builds.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The template's project key; the designer should load this row's data and write it
            // back.
            Guid projekt = Guid.NewGuid();
            var vorlage = new Vorlage("Rechnung mit Logo", Vorlagentypen.Drucken, Vorlagensettyp.Rechnung, new VorlageListLabel(projekt.ToString())) { VorlagensetId = 1, FirmaId = 1 };
            // The project data is UTF-16 text that holds a design path. The final assertion checks
            // how that path comes back.
            var gespeichert = new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) },
                new RepositoryItem { Id = projekt, Typ = RepositoryItemTyp.Projekt, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(new VorlageMetadata { UniqueId = projekt, Name = "Rechnung mit Logo" }), Data = System.Text.Encoding.Unicode.GetBytes("::P::c:logo.png\r\nV1.0\r\n") }
            };
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
                call.ArgAt<object>(1) == null
                    ? gespeichert.Select(item => item.OhneDaten()).ToList()
                    : gespeichert.Where(item => item.Id == (Guid)call.ArgAt<object>(1).GetType().GetProperty("id").GetValue(call.ArgAt<object>(1))).ToList());
            // Records only key and data, since this test checks the project's content alone.
            var geschrieben = new List<(Guid Id, byte[] Data)>();
            _connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => geschrieben.Add(((Guid)Wert(call[1], "Id"), (byte[])Wert(call[1], "Data"))));

            // bearbeitet is set before the designer starts; gefragt records that the question was
            // shown.
            bool bearbeitet = false, gefragt = false;
            Exception fehler = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                try
                {
                    // The question whether to design without a stored document: confirmed.
                    foreach (Form frage in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        gefragt = true;
                        // Setting DialogResult on a modal form closes it, so its ShowDialog call
                        // returns OK.
                        frage.DialogResult = DialogResult.OK;
                    }

                    // The main dialog counts as ready only when it is enabled, so the handler
                    // waits while the designer or a question is open.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && f.Name == "VorlagenverwaltungForm");
                    if (form == null)
                        return;
                    // The designer has returned, so OK on the main dialog ends the call.
                    if (bearbeitet)
                    {
                        Application.Idle -= idle;
                        ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                        return;
                    }

                    var tree = (TreeView)form.Controls.Find("tvVorlagensets", true).Single();
                    tree.SelectedNode = Alle(tree.Nodes).Single(node => node.Text == "Rechnung").Nodes[0];
                    var tabs = (TabControl)form.Controls.Find("tcEinstellungen", true).Single();
                    tabs.SelectedTab = tabs.TabPages["tpDrucken"];
                    ((ListView)tabs.SelectedTab.Controls.Find("lvVorlagen", true).Single()).Items[0].Selected = true;
                    // Set before the click, so the idle runs during and after the designer do not
                    // open it again.
                    bearbeitet = true;
                    ((Button)tabs.SelectedTab.Controls.Find("btnBearbeitenEx", true).Single()).PerformClick();
                }
                catch (Exception ex)
                {
                    fehler = ex;
                    Application.Idle -= idle;
                    foreach (Form offen in Application.OpenForms.Cast<Form>().ToList()) offen.Close();
                }
            };
            Application.Idle += idle;
            // Assigned inside the try block so that the finally block can unsubscribe before the
            // assertions run.
            int result;
            try
            {
                result = new CQuadeDor().CYLATRO_FormularVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                // Left registered, it would answer the message boxes of the tests after this one.
                Application.Idle -= idle;
            }

            // Reports the first exception raised in the handler, if any.
            Assert.That(fehler, Is.Null, fehler?.ToString());
            Assert.That(result, Is.EqualTo(0));
            // Fails if the question was never shown.
            Assert.That(gefragt, Is.True, "the question about the design object not stored");
            // The one write of the project's key, decompressed. It must start with the design path
            // in its rewritten form, and the line after it must be unchanged.
            Assert.That(geschrieben.Where(item => item.Id == projekt).Select(item => Entpackt(item.Data)).Single(), Does.StartWith("::P::::R::logo.png\r\nV1.0"));
        }

        /// <summary>
        /// Reads a property of an anonymous parameter object by reflection. If no property has that
        /// name, GetProperty returns null and GetValue throws NullReferenceException.
        /// </summary>
        private static object Wert(object parameter, string name) => parameter.GetType().GetProperty(name).GetValue(parameter);

        /// <summary>The file name box of a file dialog (the editable one of its combo boxes).</summary>
        private static ComboBox Dateiname(Control dialog) => dialog.Controls.Cast<Control>().SelectMany(Steuerelemente).OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown);

        /// <summary>
        /// Lists the control itself first, then all of its descendants depth-first, so that nested
        /// boxes inside a file dialog are found.
        /// </summary>
        private static IEnumerable<Control> Steuerelemente(Control control) => new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Steuerelemente));

        /// <summary>
        /// Decompresses the gzip content that the repository writes and reads it as text.
        /// StreamReader reads UTF-8 by default and switches encoding if a byte order mark says
        /// otherwise.
        /// </summary>
        private static string Entpackt(byte[] data)
        {
            // The memory stream wraps the written bytes; reading fails with an exception if they
            // are not gzip.
            using (var gzip = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(data), System.IO.Compression.CompressionMode.Decompress))
            using (var reader = new System.IO.StreamReader(gzip))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Flattens a tree depth-first, each node before its children, so that lookups by text find
        /// nodes at any level.
        /// </summary>
        private static IEnumerable<TreeNode> Alle(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(Alle(node.Nodes)));
    }
}
