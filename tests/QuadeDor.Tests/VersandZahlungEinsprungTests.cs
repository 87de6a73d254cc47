/*
 * Drives the main program's shipping, payment and dunning entry points on CQuadeDor against a
 * scripted database. Each test swaps the record layer's connection for a fake whose answer
 * delegate maps SQL prefixes to canned tables. It then queues Application.Idle handlers that find
 * the opened window, work its controls and close it, and calls the entry point. Afterwards it
 * checks the return code and the statements the fake recorded. Handlers are registered before the
 * call because the window is worked while the entry point is still running and only returns once
 * it closes. The fake is rebuilt before every test and the real connection factory restored after,
 * so answer is the only state a test sets up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The shipping and payment settings, an order's payments and an invoice's dunning, as the main program opens them through their entry points, on the record
    /// layer's faked connection: each test works the window from Application.Idle, once it is shown.
    /// </summary>
    [TestFixture]
    public class VersandZahlungEinsprungTests
    {
        /// <summary>
        /// Recording connection for the current test; after the entry point returns, the assertions
        /// read what was written through its Inserted, Sent and Statements.
        /// </summary>
        private drariLin.Tests.FakeConnection fake;
        /// <summary>
        /// Per-test script: given SQL text and its parameters, it returns the table the fake
        /// answers with, or null for statements the test ignores.
        /// </summary>
        private Func<string, IDictionary<string, object>, DataTable> answer;

        [OneTimeSetUp]
        public void Start()
        {
            // Runs the program's startup once for the whole fixture, before any test opens a
            // window.
            WawiKernStartup.Run(0, false);
        }

        [SetUp]
        public void Database()
        {
            // Default script answers null to everything, so a test that sets no script of its own
            // gets no rows back.
            answer = (sql, parameters) => null;
            // The lambda reads the field at call time instead of capturing the current delegate,
            // which is what lets each test assign answer after this setup has run.
            fake = new drariLin.Tests.FakeConnection((sql, parameters) => answer(sql, parameters));
            // From here on every connection the record layer asks for is this test's fake.
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            // Puts the real factory back so a later fixture or test does not keep talking to a
            // stale fake.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        // A Close that comes while the dialog still loads is lost under load: the dialog is closed again at each idle
        // until it is gone.
        private static void WhenShown<T>(Action<T> work) where T : Form
        {
            // Stays null until the first visible window of type T is found; after that the handler
            // no longer calls work, only tidies up.
            T shown = null;
            EventHandler idle = null;
            // Declared first and assigned after so the lambda can refer to itself and detach from
            // Application.Idle.
            idle = (sender, e) =>
            {
                // After work has run, each idle keeps closing the window until it is disposed or
                // hidden, and only then detaches. A handler that gave up after one Close could
                // leave the modal call in the entry point waiting forever.
                if (shown != null)
                {
                    if (shown.IsDisposed || !shown.Visible)
                        Application.Idle -= idle;
                    else
                        shown.Close();
                    return;
                }
                // Only a visible instance counts, so a form that is constructed but not yet shown
                // is skipped and the search repeats at the next idle.
                shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (shown == null)
                    return;
                // The Close in finally also runs when work throws, for example on a missing
                // control, so the entry point can still return.
                try
                {
                    work(shown);
                }
                finally
                {
                    if (shown.Visible)
                        shown.Close();
                }
            };
            // Must be attached before the entry point is called, since the window only exists
            // during that call.
            Application.Idle += idle;
        }

        private static T Control<T>(Form form, string name) where T : Control
        {
            // Find with true searches nested containers, and Single fails when the name matches no
            // control of type T or more than one, so a renamed control breaks the test here.
            return form.Controls.Find(name, true).OfType<T>().Single();
        }

        private static DataTable Table(string[] columns, params object[][] rows)
        {
            // Column types are taken from the first row's values: columns {"kVersandArt","cName"}
            // with first row {5,"x"} give an Int32 and a String column. At least one row is
            // required, and the first row must hold a non-null value in every column.
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column, rows[0][Array.IndexOf(columns, column)].GetType());
            foreach (object[] row in rows)
                table.Rows.Add(row);
            return table;
        }

        [Test]
        public void Versandarten_ListsTheActiveMethods_AndDuplicatesTheChosenOneWithItsLanguages()
        {
            answer = (sql, parameters) =>
            {
                // The active-methods list query gets two rows; the first is the one the test
                // duplicates.
                if (sql.StartsWith("SELECT * FROM tVersandArt WHERE cAktiv = 'Y'"))
                    return Table(new[] { "kVersandArt", "cName", "cAktiv", "fPrice" }, new object[] { 5, "DHL Paket", "Y", 4.9 }, new object[] { 6, "Abholung", "Y", 0.0 });
                // Schema queries get a table with a placeholder row removed by Clone, which copies
                // columns and types but no rows. The record layer needs this to build its insert.
                if (sql.StartsWith("SELECT TOP 0 * FROM tVersandArt"))
                    return Table(new[] { "kVersandArt", "cName", "cAktiv", "fPrice" }, new object[] { 0, "", "", 0.0 }).Clone();
                // The language row echoes the requested @kVersandArt, so whichever method is
                // looked up appears to own this translated name.
                if (sql.StartsWith("SELECT * FROM tVersandArtSprache"))
                    return Table(new[] { "kVersandArt", "kSprache", "cName" }, new object[] { parameters["@kVersandArt"], 2, "DHL parcel" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tVersandArtSprache"))
                    return Table(new[] { "kVersandArt", "kSprache", "cName" }, new object[] { 0, 0, "" }).Clone();
                // The duplicate's insert answers with new key 9, which the copied language rows
                // are expected to carry instead of the source key.
                if (sql.StartsWith("INSERT INTO tVersandArt "))
                    return drariLin.Tests.FakeConnection.Row("kVersandArt", 9);
                return null;
            };
            string[] namen = null;
            WhenShown<melveFen.Forms.Einstellungen.VersandZahlung.Versandarten>(form =>
            {
                var liste = Control<ListView>(form, "lvVersandarten");
                namen = liste.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                // Selecting the first item makes it the source that the duplicate button copies.
                liste.Items[0].Selected = true;
                Control<Button>(form, "btnDuplizieren").PerformClick();
            });

            // The call returns only after WhenShown has closed the window; 0 is the expected
            // success code.
            int result = new CQuadeDor().CYLATRO_Versandarten("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(namen, Is.EqualTo(new[] { "DHL Paket", "Abholung" }));
            // The copy's name is the source name with "_Kopie" appended.
            Assert.That(fake.Inserted("tVersandArt", "cName"), Is.EqualTo("DHL Paket_Kopie"));
            // The language copy carries 9, the key returned by the method's insert, so the method
            // must be inserted before its language rows.
            Assert.That(Convert.ToInt32(fake.Inserted("tVersandArtSprache", "kVersandArt")), Is.EqualTo(9));
            Assert.That(fake.Inserted("tVersandArtSprache", "cName"), Is.EqualTo("DHL parcel_Kopie"));
        }

        [Test]
        public void ZahlungsartenVerwalten_ShowsTheActiveOnes_AndDeactivatesTheChosenOne()
        {
            answer = (sql, parameters) =>
            {
                // One answer serves every tZahlungsart query: two rows with nActive 1 and one with
                // nActive 0, leaving the filtering to the form.
                if (sql.StartsWith("SELECT * FROM tZahlungsart"))
                    return Table(new[] { "kZahlungsart", "cName", "nActive", "nIstStandard" },
                        new object[] { 1, "Vorkasse", 1, 1 }, new object[] { 2, "Nachnahme", 1, 0 }, new object[] { 3, "Scheck", 0, 0 });
                return null;
            };
            string[] aktiv = null, inaktiv = null;
            WhenShown<melveFen.Forms.Einstellungen.VersandZahlung.ZahlungsartenVerwaltung>(form =>
            {
                var liste = Control<ListView>(form, "lvZahlungsarten");
                aktiv = liste.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                // Index 1 is the second active row, key 2, which the deactivate button then acts
                // on.
                liste.Items[1].Selected = true;
                Control<Button>(form, "btnDeaktivieren").PerformClick();
                // Switching the status filter to index 2 is expected to list only the row scripted
                // with nActive 0.
                Control<ComboBox>(form, "cbStatus").SelectedIndex = 2;
                inaktiv = liste.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
            });

            int result = new CQuadeDor().CYLATRO_ZahlungsartenVerwalten("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(aktiv, Is.EqualTo(new[] { "Vorkasse", "Nachnahme" }));
            Assert.That(inaktiv, Is.EqualTo(new[] { "Scheck" }));
            // Deactivation is expected as exactly one UPDATE whose @kZahlungsart is 2, the
            // selected row's key.
            Assert.That(fake.Sent("UPDATE tZahlungsart SET nActive = 0").Single()["@kZahlungsart"], Is.EqualTo(2));
        }

        [Test]
        public void ZahlungsartenVerwalten_CreatesAPaymentMethodInItsEditor_WithTheReservedKey()
        {
            answer = (sql, parameters) =>
            {
                // Two select shapes answer with the same single standard payment method so the
                // management list is not empty.
                if (sql.StartsWith("SELECT * FROM tZahlungsart WHERE nIstStandard") || sql.StartsWith("SELECT * FROM tZahlungsart ORDER BY"))
                    return Table(new[] { "kZahlungsart", "cName", "nActive", "nIstStandard" }, new object[] { 1, "Vorkasse", 1, 1 });
                if (sql.StartsWith("SELECT TOP 0 * FROM tZahlungsart"))
                    return Table(new[] { "kZahlungsart", "cName", "nLastschrift", "nActive" }, new object[] { 0, "", 0, 0 }).Clone();
                // Key reservation answers 7; the insert is expected to carry 8, one above this
                // value.
                if (sql.StartsWith("EXEC spGetAndUpdatePK 'tZahlungsart'"))
                    return drariLin.Tests.FakeConnection.Row("n", 7);
                // A single standard language, so the editor has one language to write a name for.
                if (sql.StartsWith("SELECT kSprache, cISO, nStandard FROM tSpracheUsed"))
                    return drariLin.Tests.FakeConnection.Row("kSprache", 1, "cISO", "ger", "nStandard", 1);
                return null;
            };
            // angelegt keeps the create button from being clicked more than once, and editorShown
            // keeps the editor from being filled twice; the assertion below reads editorShown.
            bool angelegt = false, editorShown = false;
            EventHandler idle = null;
            // One handler serves both windows, because the editor opens modally from within the
            // management window's click and the same Idle event keeps firing inside that modal
            // loop.
            idle = (sender, e) =>
            {
                // The editor is checked first, since the management window remains visible behind
                // it and would otherwise match first.
                var editor = Application.OpenForms.OfType<melveFen.Forms.Einstellungen.VersandZahlung.ZahlungsartBearbeiten>().FirstOrDefault(f => f.Visible);
                if (editor != null && !editorShown)
                {
                    editorShown = true;
                    Control<TextBox>(editor, "tbZahlungsart").Text = "Rechnung";
                    Control<CheckBox>(editor, "cbLastschrift").Checked = true;
                    // Save is expected to insert the new payment method; the assertions read its
                    // name, key and direct-debit flag.
                    Control<Button>(editor, "btnSave").PerformClick();
                    return;
                }
                var verwaltung = Application.OpenForms.OfType<melveFen.Forms.Einstellungen.VersandZahlung.ZahlungsartenVerwaltung>().FirstOrDefault(f => f.Visible);
                // Once angelegt is set, later idles, including those after the editor has closed,
                // do nothing here.
                if (verwaltung == null || angelegt)
                    return;
                angelegt = true;
                try
                {
                    // The editor is shown modally from the button; this handler, still attached, fills it in.
                    Control<Button>(verwaltung, "btnAnlegen").PerformClick();
                }
                finally
                {
                    // Runs after the modal editor has returned from the create click; detaching
                    // and closing here lets the entry point call finish.
                    Application.Idle -= idle;
                    verwaltung.Close();
                }
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_ZahlungsartenVerwalten("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            // Detaches again for the case where the finally above never ran, such as when the
            // management window never became visible, so the handler cannot act in later tests.
            Application.Idle -= idle;
            Assert.That(result, Is.EqualTo(0));
            Assert.That(editorShown, Is.True);
            Assert.That(Convert.ToInt32(fake.Inserted("tZahlungsart", "kZahlungsart")), Is.EqualTo(8));
            Assert.That(fake.Inserted("tZahlungsart", "cName"), Is.EqualTo("Rechnung"));
            // The checked direct-debit box is written as 1.
            Assert.That(Convert.ToInt32(fake.Inserted("tZahlungsart", "nLastschrift")), Is.EqualTo(1));
        }

        [Test]
        public void VersandklassenBearbeiten_SavesANewClass_AndDeletesARemovedUnusedOne()
        {
            answer = (sql, parameters) =>
            {
                // The list and the schema query share one answer; rows in a schema answer do no
                // harm because only its columns are needed.
                if (sql.StartsWith("SELECT * FROM tVersandklasse") || sql.StartsWith("SELECT TOP 0 * FROM tVersandklasse"))
                    return Table(new[] { "kVersandklasse", "cName" }, new object[] { 1, "Standard" }, new object[] { 2, "Sperrgut" });
                // The article usage count is 0, so the removed class is unused and may be deleted.
                // This more specific prefix must be tested before the general COUNT below, which
                // answers 1 and would otherwise catch it.
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel"))
                    return drariLin.Tests.FakeConnection.Row("n", 0);
                if (sql.StartsWith("SELECT COUNT(*)"))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (sql.StartsWith("INSERT INTO tVersandklasse"))
                    return drariLin.Tests.FakeConnection.Row("kVersandklasse", 3);
                return null;
            };
            WhenShown<melveFen.Forms.Einstellungen.VersandZahlung.VersandklassenVerwaltung>(form =>
            {
                var liste = Control<ListView>(form, "lvVersandklassen");
                // Selects the second class, key 2, as the one to remove.
                liste.Items[1].Selected = true;
                // Toolbar buttons are looked up by item name on the form's single top-level
                // ToolStrip, since Controls.Find does not reach ToolStrip items.
                form.Controls.OfType<ToolStrip>().Single().Items["tsbLoeschen"].PerformClick();
                form.Controls.OfType<ToolStrip>().Single().Items["tsbAnlegen"].PerformClick();
                // The removal and the new class are expected in the recorded statements once save
                // is clicked.
                Control<Button>(form, "btnSpeichern").PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_VersandklassenBearbeiten("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            // Delete is keyed by the primary-key parameter @pk0, which must be 2, the selected
            // class.
            Assert.That(fake.Sent("DELETE FROM tVersandklasse WHERE").Single()["@pk0"], Is.EqualTo(2));
            // A class created through the toolbar gets this default name.
            Assert.That(fake.Inserted("tVersandklasse", "cName"), Is.EqualTo("Neue Versandklasse"));
        }

        [Test]
        public void Benutzerkontenverwaltung_ShowsTheHermesHsiAccountInItsSignInControl_AndSavesItWithANewAccount()
        {
            // Account columns shared by the list and schema answers; the one scripted account uses
            // provider key 1.
            string[] kontoSpalten = { "kShipperAccount", "cName", "cUserName", "cPassword", "kShippingServiceProvider", "nAccountType", "nTestAccount", "kOAuthToken" };
            answer = (sql, parameters) =>
            {
                // Provider types come from the enum, so provider 1's type decides which sign-in
                // control the first account shows, and provider 2 has a different type.
                if (sql.StartsWith("SELECT * FROM Shipping.tShippingServiceProvider"))
                    return Table(new[] { "kShippingServiceProvider", "cName", "nShippingServiceProviderType" },
                        new object[] { 1, "Hermes HSI", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.HermesHsi },
                        new object[] { 2, "GLS", (int)prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType.Gls });
                if (sql.StartsWith("SELECT * FROM tShipperAccount") || sql.StartsWith("SELECT TOP 0 * FROM tShipperAccount"))
                    return Table(kontoSpalten, new object[] { 5, "Hermes Versand", "mandant-1", "", 1, 0, 0, 0 });
                if (sql.StartsWith("SELECT COUNT(*) FROM tShipperAccount"))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (sql.StartsWith("INSERT INTO tShipperAccount"))
                    return drariLin.Tests.FakeConnection.Row("kShipperAccount", 6);
                return null;
            };
            string ersteSteuerung = null, neueSteuerung = null;
            WhenShown<melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.ShipperAccountManagementForm>(form =>
            {
                var konto = Control<Panel>(form, "pnlAccount");
                // The account panel's first child shows which sign-in control is in use; its type
                // name is compared below.
                ersteSteuerung = konto.Controls[0].GetType().Name;
                // Adding a sub-account is expected to replace that control with the basic one.
                Control<Button>(form, "btnAddSub").PerformClick();
                neueSteuerung = konto.Controls[0].GetType().Name;
                Control<TextBox>(form, "tbConfigname").Text = "GLS Versand";
                // Index 1 picks the second provider, key 2, which the insert must carry.
                Control<ComboBox>(form, "cbVersanddienstleister").SelectedIndex = 1;
                Control<TextBox>(form, "tbUsername").Text = "gls-kunde";
                Control<TextBox>(form, "tbPassword").Text = "geheim";
                // OK is expected to write back the existing account and insert the new one in the
                // same save.
                Control<Button>(form, "btnOk").PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_Shipping_Benutzerkontenverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(ersteSteuerung, Is.EqualTo("HermesHsiGeneralDataControl"));
            Assert.That(neueSteuerung, Is.EqualTo("BasicShipperAccountControl"));
            // The existing account, key 5, is updated exactly once.
            Assert.That(fake.Sent("UPDATE tShipperAccount SET").Single()["@pk0"], Is.EqualTo(5));
            Assert.That(fake.Inserted("tShipperAccount", "cName"), Is.EqualTo("GLS Versand"));
            Assert.That(fake.Inserted("tShipperAccount", "cUserName"), Is.EqualTo("gls-kunde"));
            Assert.That(fake.Inserted("tShipperAccount", "cPassword"), Is.EqualTo("geheim"));
            Assert.That(Convert.ToInt32(fake.Inserted("tShipperAccount", "kShippingServiceProvider")), Is.EqualTo(2));
        }

        /// <summary>Runs the entry point with no template sets (the output's own connection, not the record layer's).</summary>
        private static int OhneVorlagensets(Func<int> run)
        {
            // Substitute output connection whose template-set lookup yields an empty list.
            var vorlagen = Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            vorlagen.FindAll<CYLATRO.Database.Entities.Report.VorlagensetEntity>().Returns(new List<CYLATRO.Database.Entities.Report.VorlagensetEntity>());
            // Keeps the current factory so the finally block can restore it.
            Func<string, CYLATRO.Database.IDatabaseConnection> factory = prireTec.DB.DatabaseConnectionFactory;
            // Every name passed to the factory now maps to the same substitute.
            prireTec.DB.DatabaseConnectionFactory = _ => vorlagen;
            // Refresh reloads the shared read-only repository through the swapped factory, so it
            // holds no template sets while run executes.
            CYLATRO.Ausgabe.Vorlagensets.VorlagensetRepository.ReadOnlyInstance.Refresh();
            try
            {
                return run();
            }
            finally
            {
                // Restores the factory and refreshes again so later tests do not see the cached
                // empty list.
                prireTec.DB.DatabaseConnectionFactory = factory;
                CYLATRO.Ausgabe.Vorlagensets.VorlagensetRepository.ReadOnlyInstance.Refresh();
            }
        }

        [Test]
        public void VersandkonfigurationUebersicht_ListsTheRules_AndSavesANewNoteRuleFromItsDialog()
        {
            // Columns of a shipping rule; the scripted rule has nArt 1, nVorgang 1, nAnzahl 2, no
            // form or warehouse, and two country codes.
            string[] regelSpalten = { "kVersandKonfiguration", "cName", "nArt", "nVorgang", "nAnzahl", "kFormular", "kWarenlager", "cLaenderListeISO", "cText" };
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tVersandKonfiguration") || sql.StartsWith("SELECT TOP 0 * FROM tVersandKonfiguration"))
                    return Table(regelSpalten, new object[] { 1, "Rechnung Ausland", 1, 1, 2, 0, 0, "CHE,NOR", "" });
                if (sql.StartsWith("INSERT INTO tVersandKonfiguration"))
                    return drariLin.Tests.FakeConnection.Row("kVersandKonfiguration", 4);
                // Shipping methods the rule editor offers as restrictions.
                if (sql.StartsWith("SELECT kVersandArt, cName FROM tVersandart"))
                    return Table(new[] { "kVersandArt", "cName" }, new object[] { 5, "DHL Paket" }, new object[] { 6, "Abholung" });
                return null;
            };
            string[] zeile = null;
            // Two handlers are queued: the overview handler clicks New, and the editor handler
            // only finds a visible editor after that click opens it.
            WhenShown<melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration.VersandkonfigurationUebersicht>(form =>
            {
                // Reads every cell of the first row as text for comparison with the expected
                // labels.
                zeile = Control<ListView>(form, "lvVersandkonfigurationen").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(item => item.Text).ToArray();
                Control<Button>(form, "btnNeu").PerformClick();
            });
            WhenShown<melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration.VersandkonfigurationBearbeiten>(form =>
            {
                Control<TextBox>(form, "tbName").Text = "Beilage";
                var art = Control<ComboBox>(form, "cmbKonfigurationsart");
                // The kind combo holds filter items whose ValueObject is the enum value; Single
                // selects the free-text kind and fails if it is missing or listed twice.
                art.SelectedItem = art.Items.Cast<talteNor.cylatroListViewEx.cylatroComboBoxFilterItem>()
                    .Single(item => Equals(item.ValueObject, prireTec.classes.solsaTec.cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Freitext));
                // Uses Find()[0] without a type filter because only Text is set.
                form.Controls.Find("tbFreitext", true)[0].Text = "Danke für Ihre Bestellung";
                // OK is taken from the dialog footer, which is looked up by name and asked for its
                // OK button.
                Control<privaNix.cylatroDialogFooter>(form, "pnlFooter").getButton(privaNix.cylatroFooterType.OK).PerformClick();
            });

            int result = OhneVorlagensets(() => new CQuadeDor().CYLATRO_VersandkonfigurationUebersicht("127.0.0.1,1", "eazybusiness", "sa", "x", 1));

            Assert.That(result, Is.EqualTo(0));
            // The row is expected to show text labels in place of the scripted codes; a rule with
            // no warehouse reads as all warehouses, and the count 2 reads as "2".
            Assert.That(zeile, Is.EqualTo(new[] { "Rechnung Ausland", "Lieferschein", "Drucken", "", "2", "Alle Warenläger", "CHE,NOR" }));
            Assert.That(fake.Inserted("tVersandKonfiguration", "cName"), Is.EqualTo("Beilage"));
            // The free-text kind is stored as nArt 3.
            Assert.That(Convert.ToInt32(fake.Inserted("tVersandKonfiguration", "nArt")), Is.EqualTo(3));
            Assert.That(fake.Inserted("tVersandKonfiguration", "cText"), Is.EqualTo("Danke für Ihre Bestellung"));
            // After the insert returns key 4, the rule's custom-field rows are cleared by a
            // statement with the key written into its text, so it is matched as an exact string.
            Assert.That(fake.Statements.Any(statement => statement.Key == "DELETE FROM dbo.tVersandKonfigurationEigeneFelder WHERE kVersandKonfiguration = 4"), Is.True);
        }

        [Test]
        public void VersandkonfigurationUebersicht_EditsTheChosenRule_ShowingAndKeepingItsShippingMethods()
        {
            // Adds the restriction columns: cVersandartListe holds keys wrapped in commas, and
            // nAlleOhneVersandart is a flag.
            string[] regelSpalten = { "kVersandKonfiguration", "cName", "nArt", "nVorgang", "nAnzahl", "kFormular", "kWarenlager", "cLaenderListeISO", "cText", "cVersandartListe", "nAlleOhneVersandart" };
            answer = (sql, parameters) =>
            {
                // The rule is free text (nArt 3) restricted to ",5,", so only shipping method key
                // 5 should appear checked.
                if (sql.StartsWith("SELECT * FROM tVersandKonfiguration") || sql.StartsWith("SELECT TOP 0 * FROM tVersandKonfiguration"))
                    return Table(regelSpalten, new object[] { 1, "Hinweis DHL", 3, 1, 0, 0, 0, "", "Zerbrechlich", ",5,", 0 });
                // The count query answers 1 so the rule is treated as existing when opened.
                if (sql.StartsWith("SELECT COUNT(*) FROM tVersandKonfiguration"))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (sql.StartsWith("SELECT kVersandArt, cName FROM tVersandart"))
                    return Table(new[] { "kVersandArt", "cName" }, new object[] { 5, "DHL Paket" }, new object[] { 6, "Abholung" });
                return null;
            };
            string[] markiert = null;
            bool seite = false;
            WhenShown<melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration.VersandkonfigurationUebersicht>(form =>
            {
                // The chosen rule must be selected before Edit is clicked so the editor opens with
                // it.
                Control<ListView>(form, "lvVersandkonfigurationen").Items[0].Selected = true;
                Control<Button>(form, "btnBearbeiten").PerformClick();
            });
            WhenShown<melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration.VersandkonfigurationBearbeiten>(form =>
            {
                var versandarten = Control<talteNor.cylatroListViewEx.cylatroListViewEx>(form, "lvVersandarten");
                // Names of the checked objects in the methods list; key 5 from the restriction
                // list maps to the first scripted method.
                markiert = versandarten.CheckedCYLATROObjects.Cast<prireTec.classes.solsaTec.cylatroVersandart>().Select(art => art.cName).ToArray();
                // The restriction tab is expected to contain a shipping-methods page.
                seite = Control<TabControl>(form, "tcEinschränkungen").TabPages.ContainsKey("tpVersandarten");
                Control<privaNix.cylatroDialogFooter>(form, "pnlFooter").getButton(privaNix.cylatroFooterType.OK).PerformClick();
            });

            int result = OhneVorlagensets(() => new CQuadeDor().CYLATRO_VersandkonfigurationUebersicht("127.0.0.1,1", "eazybusiness", "sa", "x", 1));

            Assert.That(result, Is.EqualTo(0));
            Assert.That(markiert, Is.EqualTo(new[] { "DHL Paket" }));
            Assert.That(seite, Is.True);
            // Only the last UPDATE is read, which is the one sent by OK.
            var update = fake.Statements.Last(statement => statement.Key.StartsWith("UPDATE tVersandKonfiguration SET"));
            // Columns appear in the statement as [name] = @pN, so the regex extracts the parameter
            // assigned to a column and looks up its value in the recorded parameters; "[cText] =
            // @p3" gives "@p3".
            Func<string, object> geschrieben = spalte => update.Value[System.Text.RegularExpressions.Regex.Match(update.Key, @"\[" + spalte + @"\] = (@p\d+)").Groups[1].Value];
            // Opening and confirming without changes must write back the same restriction list.
            Assert.That(geschrieben("cVersandartListe"), Is.EqualTo(",5,"));
            Assert.That(geschrieben("cText"), Is.EqualTo("Zerbrechlich"));
        }

        [Test]
        public void BestellLieferInfos_ShowsTheOrdersDeliveryNotesWithTheirPackages()
        {
            // Only the joined delivery query for order 7 gets a row; Equals compares boxed values,
            // so the parameter has to be the int 7.
            answer = (sql, parameters) => sql.StartsWith("SELECT a.cAuftragsNr, l.cLieferscheinNr") && Equals(parameters["@kAuftrag"], 7)
                ? Table(new[] { "cAuftragsNr", "cLieferscheinNr", "dErstellt", "cVersandart", "cIdentCode", "dVersendet", "cVersandInfo" },
                    new object[] { "AU-7", "LS-7-1", new DateTime(2024, 5, 2), "DHL Paket", "00340434", new DateTime(2024, 5, 3), "" })
                : null;
            string[] zeile = null;
            // Takes the first five cells, the ones compared below.
            WhenShown<melveFen.Forms.Bestellungen.LieferscheinInfo>(form =>
                zeile = Control<ListView>(form, "lvVersand").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(5).Select(zelle => zelle.Text).ToArray());

            int result = new CQuadeDor().CYLATRO_BestellLieferInfos("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7);

            Assert.That(result, Is.EqualTo(0));
            // The creation date is formatted with the current culture's "g" pattern, so the
            // expected text is built the same way.
            Assert.That(zeile, Is.EqualTo(new[] { "AU-7", "LS-7-1", new DateTime(2024, 5, 2).ToString("g"), "DHL Paket", "00340434" }));
        }

        [Test]
        public void ZahlungSetzen_ShowsTheOrdersPaymentsAndOpenValue_AndSavesTheNewPaymentThatPaysTheOrder()
        {
            answer = (sql, parameters) =>
            {
                // The order being paid, key 7.
                if (sql.StartsWith("SELECT * FROM tBestellung WHERE"))
                    return drariLin.Tests.FakeConnection.Row("kBestellung", 7, "cBestellNr", "AU-7");
                // Two payment methods; the second, key 1, is marked as the standard one that the
                // new payment is expected to use.
                if (sql.StartsWith("SELECT * FROM tZahlungsart"))
                    return Table(new[] { "kZahlungsart", "cName", "nIstStandard" }, new object[] { 2, "PayPal", 0 }, new object[] { 1, "Vorkasse", 1 });
                // One existing payment of 50, linked to the requested order, which the list should
                // show.
                if (sql.StartsWith("SELECT * FROM tZahlung WHERE kBestellung"))
                    return Table(new[] { "kZahlung", "cName", "fBetrag", "dDatum", "kBestellung", "kZahlungsart" }, new object[] { 40, "PayPal", 50m, new DateTime(2024, 3, 1), parameters["@kBestellung"], 2 });
                // The open value 69 comes from this view, not from subtracting payments, and the
                // label and new payment amount are expected to show it.
                if (sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenAuftrag"))
                    return drariLin.Tests.FakeConnection.Row("kBestellung", 7, "cBestellNr", "AU-7", "fWertOffen", 69.0);
                // Exact match, because a prefix test would also catch the later SELECT * FROM
                // tZahlung WHERE query.
                if (sql == "SELECT TOP 0 * FROM tZahlung")
                    return Table(new[] { "kZahlung", "cName", "dDatum", "fBetrag", "kBestellung", "kBenutzer", "kZahlungsart", "cHinweis", "nZahlungstyp", "nZuweisungstyp" },
                        new object[] { 0, "", DateTime.Today, 0m, 0, 0, 0, "", 0, 0 }).Clone();
                if (sql.StartsWith("INSERT INTO tZahlung"))
                    return drariLin.Tests.FakeConnection.Row("kZahlung", 41);
                return null;
            };
            string[] zahlungen = null;
            string offen = null;
            WhenShown<melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen.ZahlungSetzenForm>(form =>
            {
                zahlungen = Control<ListView>(form, "lvZahlungen").Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                offen = Control<Label>(form, "lblOffen").Text;
                Control<TextBox>(form, "txtHinweis").Text = "Restzahlung";
                // Only the note is typed. Amount, method and order are expected to be prefilled:
                // the open 69, the standard method and order 7.
                Control<Button>(form, "btnZahlungSetzen").PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_ZahlungSetzen("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(zahlungen, Is.EqualTo(new[] { "PayPal" }));
            Assert.That(offen, Does.Contain("69"));
            // Converts with the invariant culture so the comparison does not depend on the test
            // machine's number format.
            Assert.That(Convert.ToDecimal(fake.Inserted("tZahlung", "fBetrag"), System.Globalization.CultureInfo.InvariantCulture), Is.EqualTo(69m));
            Assert.That(Convert.ToInt32(fake.Inserted("tZahlung", "kBestellung")), Is.EqualTo(7));
            Assert.That(Convert.ToInt32(fake.Inserted("tZahlung", "kZahlungsart")), Is.EqualTo(1));
            Assert.That(fake.Inserted("tZahlung", "cName"), Is.EqualTo("Vorkasse"));
            Assert.That(fake.Inserted("tZahlung", "cHinweis"), Is.EqualTo("Restzahlung"));
            // Paying the open amount is expected to also set the order's paid date, once and for
            // order 7.
            Assert.That(fake.Sent("UPDATE dbo.tBestellung SET dBezahlt").Single()["@kBestellung"], Is.EqualTo(7));
        }

        [Test]
        public void CreateNextMahnungForRechnung_DunsTheInvoiceAtItsNextLevel_AndAnswersOneForAnInvoiceUnderDunningStop()
        {
            answer = (sql, parameters) =>
            {
                // Level 1 with no fee and level 2 with a flat fee of 5.
                if (sql.StartsWith("SELECT * FROM tMahnstufe"))
                    return Table(new[] { "kMahnstufe", "kFirma", "kKundengruppe", "nStufe", "nZahlungsfrist", "fGebuehrPauschal", "fVerzugszinssatz" },
                        new object[] { 1, 0, 0, 1, 14, 0m, 0m }, new object[] { 2, 0, 0, 2, 7, 5m, 0m });
                // Each invoice sits on level key 1, and only invoice 11 has the dunning stop flag
                // set.
                if (sql.StartsWith("SELECT * FROM lvOffenePosten"))
                    return Table(new[] { "kRechnung", "dZahlungsziel", "fBrutto", "fOffen", "kMahnstufe", "nMahnstopp" },
                        new object[] { parameters["@kRechnung"], new DateTime(2024, 1, 1), 119m, 100m, 1, Equals(parameters["@kRechnung"], 11) ? 1 : 0 });
                // The invoice row echoes the requested key @pk0.
                if (sql.StartsWith("SELECT * FROM tRechnung WHERE"))
                    return drariLin.Tests.FakeConnection.Row("kRechnung", parameters["@pk0"], "kFirma", 0, "kKundenGruppe", 0, "tBestellung_kBestellung", 0);
                if (sql == "SELECT TOP 0 * FROM tMahnung")
                    return Table(new[] { "kMahnung", "kRechnung", "nStufe", "kSprache", "kFirma" }, new object[] { 0, 0, 0, 0, 0 }).Clone();
                if (sql == "SELECT TOP 0 * FROM tZahlungserinnerung")
                    return Table(new[] { "kZahlungsErinnerung", "kRechnung", "kMahnstufe", "kMahnung", "dMahndatum", "fGebuehr" }, new object[] { 0, 0, 0, 0, DateTime.Today, 0m }).Clone();
                // Every insert answers key 77, so the reminder row is expected to point to the
                // dunning notice inserted just before it.
                return sql.StartsWith("INSERT INTO") ? drariLin.Tests.FakeConnection.Row("k", 77) : null;
            };
            var quadeDor = new CQuadeDor();

            // Invoice 10 is on level 1, so its next notice is level 2; 0 is the success code.
            Assert.That(quadeDor.CYLATRO_CreateNextMahnungForRechnung("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 10, 0), Is.EqualTo(0));
            Assert.That(Convert.ToInt32(fake.Inserted("tMahnung", "nStufe")), Is.EqualTo(2));
            Assert.That(Convert.ToInt32(fake.Inserted("tZahlungserinnerung", "kMahnung")), Is.EqualTo(77));

            // Invoice 11 is under a dunning stop: the call answers 1 and inserts nothing, so the
            // notice count from the first call stays at one.
            Assert.That(quadeDor.CYLATRO_CreateNextMahnungForRechnung("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 11, 0), Is.EqualTo(1));
            Assert.That(fake.Sent("INSERT INTO tMahnung"), Has.Count.EqualTo(1));
        }

        [Test]
        public void Mahnwesen_TheHostOpensTheOpenItems_TheDunningRun_TheInvoicesDunningHistory_AndTheLevels()
        {
            answer = (sql, parameters) =>
            {
                // Two levels that share firm 0 and customer group 0.
                if (sql.StartsWith("SELECT * FROM tMahnstufe"))
                    return Table(new[] { "kMahnstufe", "kFirma", "kKundengruppe", "nStufe", "cName", "nZahlungsfrist", "nKarenzzeit", "fGebuehrPauschal", "fVerzugszinssatz" },
                        new object[] { 1, 0, 0, 1, "Zahlungserinnerung", 14, 3, 0m, 0m }, new object[] { 2, 0, 0, 2, "1. Mahnung", 7, 3, 5m, 10m });
                // Two open items; the second has no level and is under a dunning stop.
                if (sql.StartsWith("SELECT * FROM lvOffenePosten"))
                    return Table(new[] { "kRechnung", "cRechnungsNr", "cKundenNr", "cName", "dZahlungsziel", "fBrutto", "fOffen", "kMahnstufe", "nMahnstufe", "nMahnstopp" },
                        new object[] { 10, "RE-10", "K-1", "Anna Schmidt", new DateTime(2024, 1, 1), 119m, 100m, 1, 1, 0 },
                        new object[] { 11, "RE-11", "K-2", "Bernd Maier", new DateTime(2024, 1, 5), 50m, 50m, 0, 0, 1 });
                // One past dunning entry for the history window.
                if (sql.StartsWith("SELECT tZahlungserinnerung.*"))
                    return Table(new[] { "kZahlungsErinnerung", "cMahnstufe", "dMahndatum", "fGebuehr", "cBenutzer" }, new object[] { 4, "1. Mahnung", new DateTime(2024, 1, 20), 5m, "admin" });
                return null;
            };
            var zeilen = new Dictionary<string, int>();
            // Four handlers are queued at once; each waits for its own form type, so the order in
            // which the calls below open their windows does not matter.
            WhenShown<melveFen.Forms.Mahnwesen.OffenePosten.OffenePostenView>(form => zeilen["offen"] = Control<ListView>(form, "lvOffenePosten").Items.Count);
            WhenShown<melveFen.Forms.Mahnwesen.Mahnlauf.MahnlaufForm>(form => zeilen["mahnlauf"] = Control<ListView>(form, "lvOffenePosten").Items.Count);
            WhenShown<melveFen.Forms.Mahnwesen.Mahnhistorie.MahnhistorieForm>(form => zeilen["historie"] = Control<ListView>(form, "lvMahnungen").Items.Count);
            WhenShown<melveFen.Forms.Mahnwesen.Mahnstufen.MahnstufenKonfigurationForm>(form => zeilen["stufen"] = Control<ListView>(form, "lvGruppen").Items.Count);
            var quadeDor = new CQuadeDor();

            Assert.That(quadeDor.CYLATRO_MahnwesenOffenePosten("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
            Assert.That(quadeDor.CYLATRO_MahnwesenMahnlauf("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
            Assert.That(quadeDor.CYLATRO_Mahnhistorie("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 10), Is.EqualTo(0));
            Assert.That(quadeDor.CYLATRO_MahnstufenKonfigurieren("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));

            // Both open items are listed in the open-items view and the dunning run, the history
            // shows its one entry, and the two levels sharing firm and customer group are expected
            // as one group row.
            Assert.That(zeilen, Is.EquivalentTo(new Dictionary<string, int> { ["offen"] = 2, ["mahnlauf"] = 2, ["historie"] = 1, ["stufen"] = 1 }));
            // The history is loaded for the invoice passed to the entry point, 10.
            Assert.That(fake.Sent("SELECT tZahlungserinnerung.*").Single()["@kRechnung"], Is.EqualTo(10));
        }

        [Test]
        public void CreateNextMahnungForRechnung_PrintsTheDunningLetterWithTheFirstDunningTemplate()
        {
            // A unique folder per run, so leftover files from other runs cannot affect the file
            // count.
            string ordner = Path.Combine(Path.GetTempPath(), "QuadeDorTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            answer = (sql, parameters) =>
            {
                // A single level, 1, with a flat fee of 5.
                if (sql.StartsWith("SELECT * FROM tMahnstufe"))
                    return Table(new[] { "kMahnstufe", "kFirma", "kKundengruppe", "nStufe", "nZahlungsfrist", "fGebuehrPauschal", "fVerzugszinssatz" },
                        new object[] { 1, 0, 0, 1, 14, 5m, 0m });
                // The invoice has no level yet (key 0), so its next notice is level 1.
                if (sql.StartsWith("SELECT * FROM lvOffenePosten"))
                    return Table(new[] { "kRechnung", "dZahlungsziel", "fBrutto", "fOffen", "kMahnstufe", "nMahnstopp" },
                        new object[] { 10, new DateTime(2024, 1, 1), 119m, 100m, 0, 0 });
                if (sql.StartsWith("SELECT * FROM tRechnung WHERE"))
                    return drariLin.Tests.FakeConnection.Row("kRechnung", 10, "cRechnungsNr", "RE-10", "kFirma", 0, "kKundenGruppe", 0, "tBestellung_kBestellung", 0);
                if (sql == "SELECT TOP 0 * FROM tMahnung")
                    return Table(new[] { "kMahnung", "kRechnung", "nStufe", "kSprache", "kFirma" }, new object[] { 0, 0, 0, 0, 0 }).Clone();
                // Reloads notice 77, the key the insert answered with, for the printed letter.
                if (sql.StartsWith("SELECT * FROM tMahnung WHERE"))
                    return Table(new[] { "kMahnung", "kRechnung", "nStufe", "kSprache", "kFirma" }, new object[] { 77, 10, 1, 0, 0 });
                if (sql == "SELECT TOP 0 * FROM tZahlungserinnerung")
                    return Table(new[] { "kZahlungsErinnerung", "kRechnung", "kMahnstufe", "kMahnung", "dMahndatum", "fGebuehr" }, new object[] { 0, 0, 0, 0, DateTime.Today, 0m }).Clone();
                // Template lookup answers template 9, which the next answer supplies as stored
                // data.
                if (sql.Contains("proc_ausgabeGetVorlagen"))
                    return drariLin.Tests.FakeConnection.Row("frmdesign_ID", 9, "frmdesign_Bezeichnung", "Mahnung Standard");
                if (sql.Contains("tLLVorlage"))
                    return drariLin.Tests.FakeConnection.Row("kLLVorlage", 9, "nTyp", 5, "cName", "Mahnung Standard", "bData", System.Text.Encoding.Unicode.GetBytes("V1.0\r\nV__Firma.Name\r\n"));
                return sql.StartsWith("INSERT INTO") ? drariLin.Tests.FakeConnection.Row("k", 77) : null;
            };
            // Points print output at the temporary folder, where the assertions then look for the
            // job file.
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", ordner);
            try
            {
                // The export type Drucken is passed as its int value to make the entry point print
                // the new notice.
                Assert.That(new CQuadeDor().CYLATRO_CreateNextMahnungForRechnung("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 10, (int)melveFen.Forms.Mahnwesen.OffenePosten.OffenePostenListView.ExportTyp.Drucken), Is.EqualTo(0));

                string[] auftraege = Directory.GetFiles(ordner);
                // Exactly one print job file is expected.
                Assert.That(auftraege, Has.Length.EqualTo(1));
                // The job must carry the inserted notice's key 77 and invoice 10 as data fields.
                Assert.That(File.ReadAllLines(auftraege[0]), Has.Member("cylatroMahnung.kMahnung: 77").And.Member("cylatroMahnung.kRechnung: 10"));
            }
            finally
            {
                // Clears the variable and removes the folder even when an assertion fails, so
                // nothing leaks into other tests.
                Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", null);
                Directory.Delete(ordner, true);
            }
        }
    }
}
