/*
 * Drives the country list window and its edit dialog through real WinForms message loops, with the
 * record layer's connection replaced by a fake that answers tLand queries from a fixed two-country
 * table. SetUp installs the fake, starts the core and loads a module whose substituted message
 * service records every shown text in _texte; TearDown restores the connection factory and the
 * real message service. Bearbeiten hooks Application.Idle before start() enters a modal loop,
 * works the first visible form of the wanted type once, and lets a 60 s timer close the dialogs if
 * that never happens. The tests assert only after the windows have closed, on captured texts and
 * on what the fake recorded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Einstellungen.LaenderVerwaltung;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The country management as 036 CYLATRO_LaenderVerwaltung opens it, on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class LaenderverwaltungTests
    {
        /// <summary>
        /// Recreated in every SetUp; besides answering queries it records the statements sent and
        /// the values inserted, which the asserts read through Statements and Inserted.
        /// </summary>
        private drariLin.Tests.FakeConnection _fake;
        private IMessageWindowService _meldungen;
        /// <summary>
        /// Filled by the substitute for every ShowMessage call, in call order; the list itself is
        /// readonly, so SetUp clears it instead of replacing it, keeping the Arg.Do delegate and
        /// the asserts on the same instance.
        /// </summary>
        private readonly List<string> _texte = new List<string>();

        /// <summary>
        /// Module that registers the given message service as a singleton when the container loads
        /// it; the same class swaps in the substitute in SetUp and the real service in TearDown.
        /// </summary>
        private sealed class Meldungen : ModuleBase
        {
            private readonly IMessageWindowService _meldungen;

            public Meldungen(IMessageWindowService meldungen) => _meldungen = meldungen;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_meldungen);
        }

        [SetUp]
        public void SetUp()
        {
            // The fake answers by SQL text alone: the ordered list and the layout read both get
            // the two-country table, the count query gets one row with n = 0, and every other
            // statement gets null.
            _fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // SELECT TOP 0 * is how the record layer reads a table's layout, so it gets the
                // same columns as the list.
                if (sql.StartsWith("SELECT * FROM tLand ORDER BY cName") || sql == "SELECT TOP 0 * FROM tLand")
                    return Laender();
                if (sql.StartsWith("SELECT COUNT(*) FROM tLand"))
                    return drariLin.Tests.FakeConnection.Row("n", 0);
                return null;
            });
            // From here on, every connection the code under test asks for is this fake; TearDown
            // puts the factory back.
            prireTec.DB.Verbindung = () => _fake;
            WawiKernStartup.Run(0, false);
            _texte.Clear();
            _meldungen = Substitute.For<IMessageWindowService>();
            // Arg.Do adds the first argument, the message text, to _texte on every call; the other
            // arguments match anything, so no message escapes the record.
            _meldungen.ShowMessage(Arg.Do<string>(_texte.Add), Arg.Any<string>(), Arg.Any<MessageBoxButton>(), Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());
            // Loaded after the substitute is configured, so whatever resolves the message service
            // during the test gets this one.
            DiContainer.Instance.LoadModules(new[] { new Meldungen(_meldungen) });
        }

        [TearDown]
        public void TearDown()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            // The program's own message windows again for the tests after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        private static DataTable Laender()
        {
            // Columns are added in the order the positional Rows.Add calls below fill them: six
            // string columns, then nEU as int.
            var tabelle = new DataTable();
            foreach (var spalte in new[] { "cISO", "cISO3", "cName", "cNameEng", "cNameFra", "cKontinent" })
                tabelle.Columns.Add(spalte, typeof(string));
            tabelle.Columns.Add("nEU", typeof(int));
            // nEU 1 for DE and 0 for CH are what the list shows as Ja and Nein in the first test.
            tabelle.Rows.Add("DE", "DEU", "Deutschland", "Germany", "Allemagne", "Europa", 1);
            tabelle.Rows.Add("CH", "CHE", "Schweiz", "Switzerland", "Suisse", "Europa", 0);
            return tabelle;
        }

        /// <summary>Runs <paramref name="arbeit"/> on the first shown form of type T; false when none was shown within 60 s.</summary>
        private static bool Bearbeiten<T>(Action<T> arbeit, Action start) where T : Form
        {
            // Set only by the timer's tick; the method returns its negation, so false means the
            // dialogs were closed by force.
            var abgelaufen = false;
            EventHandler idle = null;
            // Runs on each idle of the message loop that start() enters; until a visible T exists
            // it returns at once, and it unhooks itself before working so the work runs exactly
            // once even when the work pumps messages or opens nested dialogs.
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                try
                {
                    arbeit(form);
                }
                finally
                {
                    // Closing ends the form's modal loop so start() can return; a form the work
                    // already closed is not visible and is left alone.
                    if (form.Visible)
                        form.Close();
                }
            };
            // Safety net of 60000 ms: on its tick it marks the run as expired and closes the edit
            // and list dialogs newest first (Reverse of the open order), so nested modal loops
            // unwind inside out.
            using (var timer = new Timer { Interval = 60000 })
            {
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    abgelaufen = true;
                    foreach (var form in Application.OpenForms.OfType<Form>().Where(f => f is LandBearbeiten || f is LaenderVerwalten).Reverse().ToList())
                        form.Close();
                };
                // Hooked before start(), because start() blocks inside the dialog's modal loop
                // until the form closes.
                Application.Idle += idle;
                timer.Start();
                try
                {
                    start();
                }
                finally
                {
                    // Unhooked again in case no form was ever found, so a later test's idle is not
                    // handled by this one.
                    Application.Idle -= idle;
                }
            }

            return !abgelaufen;
        }

        /// <summary>
        /// Lists both countries, searches, then adds Österreich through the edit dialog, checking
        /// the list rows, the search result, the count label and the inserted values.
        /// </summary>
        [Test]
        public void LaenderVerwaltung_ListsAndSearchesTheCountries_AndSavesANewOne()
        {
            string[] alle = null, gefunden = null;
            string anzahl = null;
            int ergebnis = -1;
            // CYLATRO_LaenderVerwaltung shows the list window modally and returns 0 after it
            // closes; the connection arguments do not matter to the fake, which answers by SQL
            // text.
            var fertig = Bearbeiten<LaenderVerwalten>(form =>
            {
                var liste = (ListView)form.Controls.Find("lvLaender", true).Single();
                // Each row becomes its subitem texts joined with |, so a whole row compares as one
                // string.
                alle = liste.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                // Of the two rows, only Schweiz holds "che" (in its CHE code, case ignored), so
                // the search leaves that one row and the label reads "1 Länder".
                form.Controls.Find("tbSuche", true).Single().Text = "che";
                ((Button)form.Controls.Find("btnSuchen", true).Single()).PerformClick();
                gefunden = liste.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                anzahl = form.Controls.Find("lblAnzahl", true).Single().Text;
                // Nested run for the edit dialog that btnAdd opens: the outer handler has already
                // unhooked itself, so only this one looks for LandBearbeiten, and its closing
                // returns control to the outer work.
                Bearbeiten<LandBearbeiten>(dialog =>
                {
                    dialog.Controls.Find("tbName", true).Single().Text = "Österreich";
                    // Codes are typed in lower case; the insert assert expects AT and AUT, so the
                    // dialog stores them upper-cased.
                    dialog.Controls.Find("tbISO", true).Single().Text = "at";
                    dialog.Controls.Find("tbISO3", true).Single().Text = "aut";
                    dialog.Controls.Find("cbKontinent", true).Single().Text = "Europa";
                    ((CheckBox)dialog.Controls.Find("chkEU", true).Single()).Checked = true;
                    ((Button)dialog.AcceptButton).PerformClick();
                }, () => ((Button)form.Controls.Find("btnAdd", true).Single()).PerformClick());
            }, () => ergebnis = new CQuadeDor().CYLATRO_LaenderVerwaltung("localhost", "eazybusiness", "sa", "x", 1));

            Assert.That(fertig, Is.True, "the dialogs were not worked within 60 s");
            Assert.That(ergebnis, Is.EqualTo(0));
            // Columns in list order: name, English, French, ISO, ISO3, continent, and nEU shown as
            // Ja or Nein.
            Assert.That(alle, Is.EqualTo(new[] { "Deutschland|Germany|Allemagne|DE|DEU|Europa|Ja", "Schweiz|Switzerland|Suisse|CH|CHE|Europa|Nein" }));
            Assert.That(gefunden, Is.EqualTo(new[] { "Schweiz" }));
            Assert.That(anzahl, Is.EqualTo("1 Länder"));
            // Inserted gives the value written to a tLand column; nEU 1 comes from the checked
            // chkEU.
            Assert.That(new[] { "cISO", "cISO3", "cName", "cKontinent", "nEU" }.Select(spalte => _fake.Inserted("tLand", spalte)), Is.EqualTo(new object[] { "AT", "AUT", "Österreich", "Europa", 1 }));
        }

        /// <summary>
        /// Saves three times, each time with one rule broken, then clicks the red label; nothing
        /// may be written and the dialog must stay open.
        /// </summary>
        [Test]
        public void LandBearbeiten_SavesNothing_WithoutNameOrContinent_WithACodeOfTheWrongLength_OrACodeAnotherCountryHas()
        {
            string[] hinweis = null;
            bool offen = false;
            // The dialog gets the list read from the fake, so DE is already taken by Deutschland.
            var fertig = Bearbeiten<LandBearbeiten>(dialog =>
            {
                var iso = dialog.Controls.Find("tbISO", true).Single();
                var speichern = (Button)dialog.AcceptButton;
                // First save with every field empty: only the all-fields message.
                speichern.PerformClick();
                dialog.Controls.Find("tbName", true).Single().Text = "Dänemark";
                dialog.Controls.Find("cbKontinent", true).Single().Text = "Europa";
                // Name and continent filled, but a one-letter ISO with a three-letter ISO3: the
                // length message.
                iso.Text = "D";
                dialog.Controls.Find("tbISO3", true).Single().Text = "DNK";
                speichern.PerformClick();
                // DE has the right length but belongs to Deutschland: the duplicate message, and
                // lblISO turns into the refusal text.
                iso.Text = "DE";
                speichern.PerformClick();
                hinweis = new[] { "lblISO", "lblISO3", "lblHinweis" }.Select(name => dialog.Controls.Find(name, true).Single().Text).ToArray();
                // A click on the red label (a label has no PerformClick).
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(dialog.Controls.Find("lblISO", true).Single(), new object[] { EventArgs.Empty });
                // Read after the label click; the assert expects the dialog still open.
                offen = dialog.Visible;
            }, () =>
            {
                var laender = cylatroLandList.FindAll();
                using (var dialog = new LandBearbeiten(new cylatroLand(), laender))
                    dialog.ShowDialog();
            });

            Assert.That(fertig, Is.True, "the dialog was not worked within 60 s");
            Assert.That(offen, Is.True);
            // lblISO carries the refusal while lblISO3 keeps its caption, so only the faulty field
            // is marked.
            Assert.That(hinweis, Is.EqualTo(new[] { "ISO bereits vergeben!", "ISO 3", "Hinweis: Für weitere Informationen auf die roten Felder klicken." }));
            // Three saves, three messages, in order; the refusals came as messages, not as a
            // closed dialog.
            Assert.That(_texte, Is.EqualTo(new[]
            {
                "Es müssen alle Felder ausgefüllt werden!",
                "Die ISO-Nummer muss zwei Zeichen groß sein. Die ISO-3-Nummer muss drei Zeichen groß sein!",
                "Die ISO \"DE\" wurde bereits für das Land \"Deutschland\" vergeben",
            }));
            // Any statement not starting with SELECT would be a write; none may appear.
            Assert.That(_fake.Statements.Where(s => !s.Key.StartsWith("SELECT")), Is.Empty);
        }
    }
}
