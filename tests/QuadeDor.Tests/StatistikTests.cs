/*
 * Drives the statistics entry point of CQuadeDor against a FakeConnection that answers each SQL
 * statement by matching its text and records what was sent with its parameters. Each test points
 * prireTec.DB.Verbindung at the fake and restores the factory in a finally block, so later tests
 * do not inherit it. Control.FromHandle turns the returned handle back into the form, and the
 * tests then fire the form's actions directly. They assert on the recorded statements, the form's
 * models and the sequence of dialogs that LagerEinsprungTests.SchliesseDialoge closed. Helpers
 * supply canned rows and walk control and tree-node hierarchies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using CYLATRO.Statistik.Oeffentlich.Models;
using melveFen.Forms.Statistik.Form.Models.Logik.Struktur;
using melveFen.Forms.Statistik.Form.VorlagenPicker;
using melveFen.Forms.Statistik.GlobaleStatistik;
using NUnit.Framework;
using talteNor.Actions;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The statistics area as the main program asks for it: with the right to the statistics, CYLATRO_Statistikverwaltung
    /// hands back the handle of the statistics window, where a stored template is chosen and evaluated against the
    /// database; without the right, a message and no window.
    /// </summary>
    [TestFixture]
    public class StatistikTests
    {
        /// <summary>The program's core runs before the area, as the start builds it (the area's messages come from it).</summary>
        [SetUp]
        public void Start() => melveFen.WawiKern.WawiKernStartup.Run(0, false);

        /// <summary>
        /// Covers the whole path with the right: opening the window, choosing a module, choosing
        /// the stored template, seeing its filter, evaluating, and exporting the result to a file.
        /// </summary>
        [Test]
        public void Statistikverwaltung_WithTheRight_OpensTheStatisticsWindow_ATemplateRunsAgainstTheDatabase()
        {
            // The answers are checked in order: the stored template's rows first, then the company
            // values behind the filter, then the evaluation query. Every other statement gets
            // null.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                var gespeichert = GespeicherteVorlage(sql);
                if (gespeichert != null)
                    return gespeichert;
                // The company filter's value list holds the single id 2, the id named in the
                // template's filter, so its one entry is the checked one.
                if (sql.StartsWith("SELECT Werte.Id", StringComparison.Ordinal) && sql.Contains("FROM dbo.tFirma"))
                    return drariLin.Tests.FakeConnection.Row("Id", 2, "DisplayValue", "Muster GmbH");
                if (!sql.StartsWith("SELECT Werte.Gruppe", StringComparison.Ordinal))
                    return null;
                // Two rows share one group but belong to different series. The values 30 and 120.5
                // reappear in the matrix and the export below.
                var werte = drariLin.Tests.FakeConnection.Row("Gruppe", "2026-11", "Serie", "Beispiel AG", "Wert", 30m);
                werte.Rows.Add("2026-11", "Muster GmbH", 120.5m);
                return werte;
            });
            // Every connection the code opens now comes from this fake until the finally block
            // restores the factory.
            prireTec.DB.Verbindung = () => fake;
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                // The 3 passed here is the right asked for, checked below among the rights query's
                // parameters.
                var result = new CQuadeDor().CYLATRO_Statistikverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd);

                Assert.That(result, Is.EqualTo(0));
                // The returned handle is the one the connector's Statistik object holds, so the
                // main program and the test address the same window.
                Assert.That(hWnd, Is.EqualTo(melveFen.Classes.CppConnector.CppConnector.Instance.Statistik.Handle));
                Assert.That(fake.Sent("SELECT kRecht FROM dbo.tRechte")[0].Values, Has.Member(3));
                var form = (GlobaleStatistikverwaltungForm)Control.FromHandle(hWnd);
                // The main program has the area show its current data when it brings the window to the front; the template
                // tree shows the templates of the module chosen on the left.
                melveFen.Classes.CppConnector.CppConnector.Instance.Statistik.RefreshView();
                var module = CYLATRO.Statistik.Oeffentlich.Baukaesten.BaukastenAuswertungsModule.Alle;
                var modulGewaehlt = (ElementAction<CYLATRO.Statistik.Oeffentlich.Baukaesten.Module.BausteinAuswertungsModul>)form.SelektiertesModulChangedAction;
                // "Einkauf" is chosen first to show that the picker filters by module: the only
                // stored template belongs to "Verkauf", so this picker holds no template node.
                modulGewaehlt.Fire(module.Single(m => m.Name == "Einkauf"));
                Assert.That(Alle(form).OfType<VorlagenPickerControl>().Single().DataSource.VorlagenOrdnerKnoten.OfType<VorlageKnoten>(), Is.Empty);
                modulGewaehlt.Fire(module.Single(m => m.Name == "Verkauf"));

                // The picker holds the stored template in its folder; choosing it gives the settings tab its grouping.
                var picker = Alle(form).OfType<VorlagenPickerControl>().Single();
                // Single also asserts that exactly one template node exists in the tree.
                var knoten = picker.DataSource.VorlagenOrdnerKnoten.OfType<VorlageKnoten>().Single();
                // The template hangs under the folder node built from the folder row (id 4,
                // "Verkauf").
                Assert.That(knoten.ParentNodeId, Is.EqualTo(picker.DataSource.VorlagenOrdnerKnoten.OfType<OrdnerKnoten>().Single().NodeId));
                ((ElementAction<BaumKnoten, StatistikAuswertungsVorlage>)form.SelektierterVorlageChangedAction).Fire(knoten);
                // Grouping and series come from the template's cSpaltennameX "Monat" and
                // cSpaltennameSeries "Firma".
                Assert.That(form.AllgemeineEinstellungenModel.Gruppierung.Name, Is.EqualTo("Monat"));
                Assert.That(form.AllgemeineEinstellungenModel.Auffaecherung.Name, Is.EqualTo("Firma"));
                // The template's stored filter shows on the filter tab: only the orders of the checked company count.
                var firma = form.DataSource.FilterSource.FilterGruppierungen.Gruppen.SelectMany(g => g.ListenFilterList)
                    .Single(f => f.Filter.Typ == BaukastenVerfuegbareFilter.BestellungFirmaFilter);
                // The stored filter "Firma=+2" becomes an included filter with its id-2 entry
                // checked. The second test shows the opposite case, an excluded supplier stored as
                // "Lieferant=-3".
                Assert.That((firma.Einschliessen, firma.Single().Ausgewaehlt), Is.EqualTo((true, true)));

                ((SimpleAction)form.AuswertungStartenAction).Fire();

                // Last picks the evaluation this action ran, together with its bound parameters.
                var abfrage = fake.Statements.Last(s => s.Key.StartsWith("SELECT Werte.Gruppe", StringComparison.Ordinal));
                Assert.That(abfrage.Key, Does.Contain("FROM dbo.tBestellung JOIN dbo.tbestellpos").And.Contain("SUM(Werte.Wert)")
                    .And.Contain("tBestellung.kFirma IN (@Filter2_0)"));
                // The checked company id is bound as a parameter, not written into the SQL text.
                Assert.That(abfrage.Value["@Filter2_0"], Is.EqualTo(2));
                // "LetzterMonat" becomes a half-open range from the first of the previous month to
                // the first of this month. For a day in month M, @Von is the 1st of M-1 and @Bis
                // is the 1st of M.
                var ersterTag = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                Assert.That(abfrage.Value["@Von"], Is.EqualTo(ersterTag.AddMonths(-1)));
                Assert.That(abfrage.Value["@Bis"], Is.EqualTo(ersterTag));
                var matrix = form.DataSource.ErgebnisVorlage.SerienInhalte.Matrix;
                // Both fake rows carry the same group value, so the matrix has exactly one row.
                Assert.That(matrix.Rows.Single().EindeutigeId, Is.EqualTo("2026-11"));
                // The first column is skipped. The remaining columns are the two series, in the
                // order asserted here, each holding its row's value.
                Assert.That(matrix.Columns.Skip(1).Select(spalte => spalte.Name), Is.EqualTo(new[] { "Beispiel AG", "Muster GmbH" }));
                Assert.That(matrix.Columns.Skip(1).Select(spalte => matrix.GetWertOrDefault(matrix.Rows[0], spalte)), Is.EqualTo(new[] { 30m, 120.5m }));
                // IsExecuting is already false once Fire returns, so the evaluation and the
                // filling of the matrix finish within the call.
                Assert.That(form.DataSource.IsExecuting, Is.False);

                // The figures exported to a file: a row per group and the series' totals.
                var datei = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".csv");
                try
                {
                    // SchliesseDialoge runs the action and hands each dialog that opens to the
                    // callback, which fills in the save dialog here.
                    LagerEinsprungTests.SchliesseDialoge(() => form.ExportAction.Fire(), dialog =>
                    {
                        // The file name box is taken as the first control whose exact type is
                        // ComboBox and which is editable. Subclasses and drop-down-only combos are
                        // passed over.
                        Alle(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = datei;
                        Alle(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    });
                    // Skip(1) drops the header line. The decimal is formatted with the current
                    // culture, so the expectation holds whatever the separator is. The total row's
                    // label is compared as the text the export writes.
                    Assert.That(System.IO.File.ReadAllLines(datei).Skip(1), Is.EqualTo(new[]
                        { "\"2026-11\";30;" + 120.5m.ToString(System.Globalization.CultureInfo.CurrentCulture), "\"StatistikverwaltungForm_ExportData_Row_Gesamt\";30;" + 120.5m.ToString(System.Globalization.CultureInfo.CurrentCulture) }));
                }
                finally
                {
                    System.IO.File.Delete(datei);
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// Saves the state of a formula chosen in the module tree, together with a supplier filter,
        /// as a new template, and checks the columns written.
        /// </summary>
        [Test]
        public void Statistikverwaltung_AFormulasSettingsAndFilters_AreStoredAsANewTemplateUnderTheGivenName()
        {
            // The insert of the template answers with key 12, and the supplier lookup answers with
            // the single supplier id 3.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                sql.Contains("tRechte") ? drariLin.Tests.FakeConnection.Row("kRecht", 107)
                : sql.StartsWith("INSERT INTO dbo.tStatistikvorlagenserialisierung", StringComparison.Ordinal) ? drariLin.Tests.FakeConnection.Row("k", 12)
                : sql.StartsWith("SELECT Werte.Id", StringComparison.Ordinal) && sql.Contains("FROM dbo.tLieferant") ? drariLin.Tests.FakeConnection.Row("Id", 3, "DisplayValue", "Großhandel")
                : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                new CQuadeDor().CYLATRO_Statistikverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd);
                var form = (GlobaleStatistikverwaltungForm)Control.FromHandle(hWnd);

                // The user picks the purchase orders' count in the module tree, leaves out a supplier and saves it as a template.
                var baum = Alle(form).OfType<CYLATRO.Common.Forms.ListView.DataTreeView>()
                    .Single(b => b.DataSource is IEnumerable<ITreeNode> knoten && knoten.OfType<FormelTreeNode>().Any());
                // Reading Handle creates the control's window handle if it does not exist yet, so
                // the tree is realized before its selection is set.
                Assert.That(baum.Handle, Is.Not.EqualTo(IntPtr.Zero));
                // Formula 1003 is the value later expected in @kStatistikAuswertungstyp.
                baum.SelectedItem = ((IEnumerable<ITreeNode>)baum.DataSource).OfType<FormelTreeNode>().Single(k => k.Formel.Id == 1003);
                var lieferant = form.DataSource.FilterSource.FilterGruppierungen.Gruppen.SelectMany(g => g.ListenFilterList)
                    .Single(f => f.Filter.Typ == BaukastenVerfuegbareFilter.EinkaufLieferantFilter);
                // Excluding the single supplier id 3 is what is stored as "Lieferant=-3".
                lieferant.Ausschliessen = true;
                lieferant.Single().Ausgewaehlt = true;
                // The callback only fills the name input box and confirms it. Any other dialog is
                // closed by SchliesseDialoge itself.
                var dialoge = LagerEinsprungTests.SchliesseDialoge(() => ((SimpleAction)form.SpeichereNeueVorlage).Fire(), dialog =>
                {
                    if (dialog is not melveFen.Forms.Statistik.Form.VorlagenVerwaltung.InputBoxForm)
                        return;
                    Alle(dialog).OfType<TextBox>().Single().Text = "Bestellungen je Monat";
                    Alle(dialog).OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                });

                // The two dialogs, by type name, in the order they appeared: the name prompt, then
                // a message.
                Assert.That(dialoge, Is.EqualTo(new[] { "InputBoxForm", "MessageBoxForm" }));
                var gespeichert = fake.Sent("INSERT INTO dbo.tStatistikvorlagenserialisierung").Single();
                // Neither period nor grouping was touched, so "Monat" and "DieserMonat" are the
                // form's starting values.
                Assert.That(new[] { gespeichert["@cName"], gespeichert["@kStatistikAuswertungstyp"], gespeichert["@cSpaltennameX"], gespeichert["@cZeitraum"], gespeichert["@cFilter"] },
                    Is.EqualTo(new object[] { "Bestellungen je Monat", 1003, "Monat", "DieserMonat", "Lieferant=-3" }));
                // After the insert, the form reads the templates table again, so that read is the
                // last statement sent.
                Assert.That(fake.Statements.Last().Key, Does.Contain("FROM dbo.tStatistikvorlagenserialisierung"));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// Checks that resetting discards an edited grouping and brings back the template's stored
        /// one.
        /// </summary>
        [Test]
        public void Statistikverwaltung_Zuruecksetzen_GivesTheChosenTemplateItsStoredSettingsAgain()
        {
            // Every statement is answered from GespeicherteVorlage alone.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => GespeicherteVorlage(sql));
            prireTec.DB.Verbindung = () => fake;
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                new CQuadeDor().CYLATRO_Statistikverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd);
                var form = (GlobaleStatistikverwaltungForm)Control.FromHandle(hWnd);
                melveFen.Classes.CppConnector.CppConnector.Instance.Statistik.RefreshView();
                ((ElementAction<CYLATRO.Statistik.Oeffentlich.Baukaesten.Module.BausteinAuswertungsModul>)form.SelektiertesModulChangedAction)
                    .Fire(CYLATRO.Statistik.Oeffentlich.Baukaesten.BaukastenAuswertungsModule.Alle.Single(m => m.Name == "Verkauf"));
                var picker = Alle(form).OfType<VorlagenPickerControl>().Single();
                var knoten = picker.DataSource.VorlagenOrdnerKnoten.OfType<VorlageKnoten>().Single();
                ((ElementAction<BaumKnoten, StatistikAuswertungsVorlage>)form.SelektierterVorlageChangedAction).Fire(knoten);
                // This moves the settings away from the stored "Monat" before the reset.
                form.AllgemeineEinstellungenModel.Gruppierung = CYLATRO.Statistik.Oeffentlich.Baukaesten.BaukastenAuswaehlbareFelder.Jahr;

                ((SimpleAction)form.AuswahlZuruecksetzenAction).Fire();

                // After the reset both values read "Monat": the settings model is restored, and
                // the template object itself was not changed by the edit.
                Assert.That(form.AllgemeineEinstellungenModel.Gruppierung.Name, Is.EqualTo("Monat"));
                Assert.That(knoten.Vorlage.GewaehlteGruppierung.Name, Is.EqualTo("Monat"));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// Checks that a failing evaluation shows one message and leaves the form idle.
        /// </summary>
        [Test]
        public void Statistikverwaltung_AFailedEvaluation_IsShownAndEnds()
        {
            // Only the evaluation query throws. Every other statement is still served from the
            // stored template.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT Werte.Gruppe", StringComparison.Ordinal) ? throw new InvalidOperationException("Zeitüberschreitung") : GespeicherteVorlage(sql));
            prireTec.DB.Verbindung = () => fake;
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                new CQuadeDor().CYLATRO_Statistikverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd);
                var form = (GlobaleStatistikverwaltungForm)Control.FromHandle(hWnd);
                melveFen.Classes.CppConnector.CppConnector.Instance.Statistik.RefreshView();
                ((ElementAction<CYLATRO.Statistik.Oeffentlich.Baukaesten.Module.BausteinAuswertungsModul>)form.SelektiertesModulChangedAction)
                    .Fire(CYLATRO.Statistik.Oeffentlich.Baukaesten.BaukastenAuswertungsModule.Alle.Single(m => m.Name == "Verkauf"));
                var knoten = Alle(form).OfType<VorlagenPickerControl>().Single().DataSource.VorlagenOrdnerKnoten.OfType<VorlageKnoten>().Single();
                ((ElementAction<BaumKnoten, StatistikAuswertungsVorlage>)form.SelektierterVorlageChangedAction).Fire(knoten);

                // No callback is given, so SchliesseDialoge closes the error message on its own.
                var dialoge = LagerEinsprungTests.SchliesseDialoge(() => ((SimpleAction)form.AuswertungStartenAction).Fire());

                Assert.That(dialoge, Is.EqualTo(new[] { "MessageBoxForm" }));
                // After the failure, execution is flagged off and the status text is cleared to
                // empty.
                Assert.That((form.DataSource.IsExecuting, form.DataSource.StatusText), Is.EqualTo((false, string.Empty)));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// Drives the template manager through folder creation, moving, export, deletion and
        /// import, and checks that the picker then shows the result.
        /// </summary>
        [Test]
        public void Statistikverwaltung_TheTemplateManager_CreatesAFolder_MovesExportsDeletesAndImportsATemplate()
        {
            // The folders (the top folder 0 and "Verkauf") and the stored template, as the database keeps them while the manager writes.
            var ordner = new List<object[]> { new object[] { 0, 0, "Eigene Vorlagen" }, new object[] { 4, 0, "Verkauf" } };
            var vorlagen = new List<object[]> { new object[] { 9, 1002, 4, "Umsatz je Firma", "", "Monat", "Firma", "LetzterMonat", "Firma=+2" } };
            // A broken template at the top: its formula 9999 is in no catalogue.
            var kaputt = new[] { new object[] { 8, 9999, 0, "Alt", "", "", "", "", "" } };
            // This fake keeps state. Inserts, moves and deletes change the ordner and vorlagen
            // lists, so later selects return what was written.
            var fake = new drariLin.Tests.FakeConnection((sql, p) =>
            {
                if (sql.Contains("tRechte"))
                    return drariLin.Tests.FakeConnection.Row("kRecht", 107);
                if (sql.StartsWith("SELECT kStatistikBenutzerordner", StringComparison.Ordinal))
                    return Tabelle(new[] { "kStatistikBenutzerordner", "kStatistikBenutzerordnerVater", "cName" }, ordner);
                if (sql.StartsWith("INSERT INTO dbo.tStatistikbenutzerordner", StringComparison.Ordinal))
                {
                    // Every new folder gets id 5, with its parent and name taken from the insert's
                    // parameters.
                    ordner.Add(new object[] { 5, p["@kStatistikBenutzerordnerVater"], p["@cName"] });
                    return drariLin.Tests.FakeConnection.Row("k", 5);
                }
                if (sql.StartsWith("UPDATE dbo.tStatistikvorlagenserialisierung SET kStatistikBenutzerordner", StringComparison.Ordinal))
                    vorlagen.Single(v => v[0].Equals(p["@kStatistikvorlagenserialisierung"]))[2] = p["@kStatistikBenutzerordner"];
                if (sql.StartsWith("DELETE FROM dbo.tStatistikvorlagenserialisierung", StringComparison.Ordinal))
                    vorlagen.RemoveAll(v => p.Values.Contains(v[0]));
                if (sql.StartsWith("INSERT INTO dbo.tStatistikvorlagenserialisierung", StringComparison.Ordinal))
                {
                    // An imported template is stored with id 10 and the folder, name and columns
                    // from its insert.
                    vorlagen.Add(new[] { 10, p["@kStatistikAuswertungstyp"], p["@kStatistikBenutzerordner"], p["@cName"], p["@cBeschreibung"], p["@cSpaltennameX"],
                        p["@cSpaltennameSeries"], p["@cZeitraum"], p["@cFilter"] });
                    return drariLin.Tests.FakeConnection.Row("k", 10);
                }
                if (!sql.StartsWith("SELECT kStatistikvorlagenserialisierung", StringComparison.Ordinal))
                    return null;
                // A read containing NOT IN gets the broken template. Any other read gets all
                // templates, or only the one named by an id parameter when one is bound.
                return Tabelle(new[] { "kStatistikvorlagenserialisierung", "kStatistikAuswertungstyp", "kStatistikBenutzerordner", "cName", "cBeschreibung", "cSpaltennameX",
                    "cSpaltennameSeries", "cZeitraum", "cFilter" }, sql.Contains("NOT IN") ? kaputt : vorlagen.Where(v => !p.ContainsKey("@kStatistikvorlagenserialisierung") || v[0].Equals(p["@kStatistikvorlagenserialisierung"])));
            });
            prireTec.DB.Verbindung = () => fake;
            // The manager asks the mobile app's statistics on the old core's connection, which the data layer opens through its factory.
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            // The data layer's own factory is also pointed at the fake and restored in the finally
            // block; deletes sent through it are recorded too.
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            var datei = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".mgv");
            // A failure inside the timer handler is captured here and rethrown on the test's call
            // path once the manager has closed.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo fehler = null;
            // Firing VorlageVerwaltungAction does not return until the manager closes, so this
            // timer ticks on the UI thread 100 ms later to drive the open manager.
            var offen = new Timer { Interval = 100 };
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                new CQuadeDor().CYLATRO_Statistikverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd);
                var form = (GlobaleStatistikverwaltungForm)Control.FromHandle(hWnd);
                offen.Tick += (sender, e) =>
                {
                    // Stopping first makes the handler run only once.
                    offen.Stop();
                    var verwaltung = Application.OpenForms.OfType<melveFen.Forms.Statistik.Form.VorlagenVerwaltung.VorlagenVerwaltungForm>().Single();
                    try
                    {
                        Verwalte(verwaltung, fake, datei);
                    }
                    catch (Exception ex)
                    {
                        fehler = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex);
                    }
                    finally
                    {
                        verwaltung.Close();
                    }
                };
                offen.Start();

                ((SimpleAction)form.VorlageVerwaltungAction).Fire();

                // Rethrowing through ExceptionDispatchInfo keeps the original stack trace of a
                // failure raised in the handler.
                fehler?.Throw();
                // The picker shows the manager's changes: the imported template in its new folder.
                ((ElementAction<CYLATRO.Statistik.Oeffentlich.Baukaesten.Module.BausteinAuswertungsModul>)form.SelektiertesModulChangedAction)
                    .Fire(CYLATRO.Statistik.Oeffentlich.Baukaesten.BaukastenAuswertungsModule.Alle.Single(m => m.Name == "Verkauf"));
                // Reopening "Verkauf" reloads the picker, which shows the imported template in
                // folder 5, the new "Archiv".
                Assert.That(Alle(form).OfType<VorlagenPickerControl>().Single().DataSource.VorlagenOrdnerKnoten.OfType<VorlageKnoten>().Single().Vorlage.OrdnerId, Is.EqualTo(5));
            }
            finally
            {
                offen.Dispose();
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                System.IO.File.Delete(datei);
            }
        }

        /// <summary>
        /// In the template manager: the broken template's description changed, a new folder "Archiv" at the top, the template
        /// moved there, exported, deleted and imported back.
        /// </summary>
        private static void Verwalte(Form verwaltung, drariLin.Tests.FakeConnection fake, string datei)
        {
            // The manager has exactly one tree of folders and one list of the chosen folder's
            // templates.
            var baum = Alle(verwaltung).OfType<TreeView>().Single();
            var liste = Alle(verwaltung).OfType<ListView>().Single();
            // Searches every node at any depth, not just the top level.
            Func<string, TreeNode> knoten = name => Knoten(baum.Nodes).Single(k => k.Text == name);
            // Buttons are found by their text, which is the button key as it stands.
            Action<string> klicke = text => Alle(verwaltung).OfType<Button>().Single(b => b.Text == "VorlagenVerwaltung_Button_" + text).PerformClick();
            // One handler serves every dialog the manager opens: name prompts, the folder chooser,
            // file dialogs and questions.
            Action<Form> ok = dialog =>
            {
                // The new folder's name is offered as its parent's; the imported template's as it was exported.
                var name = dialog is melveFen.Forms.Statistik.Form.VorlagenVerwaltung.InputBoxForm ? Alle(dialog).OfType<TextBox>().Single() : null;
                // Only a prompt preset with "Eigene Vorlagen" gets renamed, so the import's name
                // prompt keeps the exported name.
                if (name?.Text == "Eigene Vorlagen")
                    name.Text = "Archiv";
                // Trim lets the folder chooser's "Archiv" item match even when its text is padded.
                var archiv = Alle(dialog).OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>()).FirstOrDefault(i => i.Text.Trim() == "Archiv");
                if (archiv != null)
                    archiv.Selected = true;
                var dateiname = Alle(dialog).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList);
                if (dateiname != null)
                    dateiname.Text = datei;
                // A dialog without an OK, Save or Open button is answered Yes. Setting
                // DialogResult on a modal form closes it.
                var knopf = Alle(dialog).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.OK || b.Text == "Save" || b.Text == "Open");
                if (knopf != null)
                    knopf.PerformClick();
                else
                    dialog.DialogResult = DialogResult.Yes;
            };

            // The broken template's description, saved after the question when the box is left: only its name and description.
            baum.SelectedNode = knoten("Eigene Vorlagen");
            // The top folder lists the broken template "Alt".
            liste.Items.Cast<ListViewItem>().Single(i => i.Text == "Alt").Selected = true;
            var beschreibung = Alle(verwaltung).OfType<TextBox>().Single(t => t.Multiline);
            beschreibung.Text = "aus der alten Statistik";
            // OnLeave is protected, so it is called through reflection to act as leaving the
            // description box. This raises the save question.
            Assert.That(LagerEinsprungTests.SchliesseDialoge(() => typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(beschreibung, new object[] { EventArgs.Empty }), ok),
                Is.EqualTo(new[] { "MessageBoxForm" }));
            var beschrieben = fake.Sent("UPDATE dbo.tStatistikvorlagenserialisierung SET ").Single();
            // The update's parameter values in order: the unchanged name, the new description, and
            // id 8.
            Assert.That(beschrieben.Values, Is.EqualTo(new object[] { "Alt", "aus der alten Statistik", 8 }));

            // A new folder at the top, chosen afterwards.
            Assert.That(LagerEinsprungTests.SchliesseDialoge(() => klicke("Ordner_Neu"), ok), Is.EqualTo(new[] { "InputBoxForm" }));
            // EquivalentTo ignores order: the parent is the top folder 0 and the name is "Archiv".
            Assert.That(fake.Sent("INSERT INTO dbo.tStatistikbenutzerordner").Single().Values, Is.EquivalentTo(new object[] { 0, "Archiv" }));
            // The new folder is selected afterwards, under the top folder.
            Assert.That((baum.SelectedNode.Text, baum.SelectedNode.Parent.Text), Is.EqualTo(("Archiv", "Eigene Vorlagen")));

            // The template of "Verkauf" moved to "Archiv", which shows it.
            baum.SelectedNode = knoten("Verkauf");
            liste.Items.Cast<ListViewItem>().Single(i => i.Text == "Umsatz je Firma").Selected = true;
            // The move opens one folder chooser, in which the handler selects "Archiv" and
            // confirms.
            Assert.That(LagerEinsprungTests.SchliesseDialoge(() => klicke("Vorlage_Verschieben"), ok), Is.EqualTo(new[] { "cylatroForm" }));
            // The template's folder becomes 5, the id the fake gave "Archiv".
            Assert.That(fake.Sent("UPDATE dbo.tStatistikvorlagenserialisierung SET kStatistikBenutzerordner").Last()["@kStatistikBenutzerordner"], Is.EqualTo(5));
            Assert.That((baum.SelectedNode.Text, liste.Items.Cast<ListViewItem>().Single().Text), Is.EqualTo(("Archiv", "Umsatz je Firma")));

            // Exported to a file, deleted (with the mobile app's statistics on it) after the question, imported back into "Archiv".
            liste.Items[0].Selected = true;
            // The export opens one save dialog, which receives the temporary file name.
            Assert.That(LagerEinsprungTests.SchliesseDialoge(() => klicke("Vorlage_Exportieren"), ok), Is.EqualTo(new[] { "DialogForm" }));
            // The file holds the template's columns as key-value text, including its formula and
            // filter.
            Assert.That(System.IO.File.ReadAllText(datei), Does.Contain("\"kStatistikAuswertungstyp\": 1002").And.Contain("\"cFilter\": \"Firma=+2\""));
            liste.Items[0].Selected = true;
            Assert.That(LagerEinsprungTests.SchliesseDialoge(() => klicke("Vorlage_Loeschen"), ok), Is.EqualTo(new[] { "MessageBoxForm" }));
            Assert.That(fake.Sent("DELETE FROM dbo.tStatistikvorlagenserialisierung").Single().Values, Is.EqualTo(new object[] { 9 }));
            // Deleting also sends exactly one delete to Mobile.tStatistics.
            Assert.That(fake.Sent("DELETE Mobile.tStatistics").Count, Is.EqualTo(1));
            // With template 9 removed from the fake's list, "Archiv" lists nothing.
            Assert.That(liste.Items, Is.Empty);
            // The import opens a file dialog and then a name prompt.
            Assert.That(LagerEinsprungTests.SchliesseDialoge(() => klicke("Vorlage_Importieren"), ok), Is.EqualTo(new[] { "DialogForm", "InputBoxForm" }));
            // Single also asserts that the import was the only template insert in this run.
            var importiert = fake.Sent("INSERT INTO dbo.tStatistikvorlagenserialisierung").Single();
            Assert.That(new[] { importiert["@cName"], importiert["@kStatistikAuswertungstyp"], importiert["@kStatistikBenutzerordner"], importiert["@cSpaltennameSeries"], importiert["@cFilter"] },
                Is.EqualTo(new object[] { "Umsatz je Firma", 1002, 5, "Firma", "Firma=+2" }));
            Assert.That(liste.Items.Cast<ListViewItem>().Single().Text, Is.EqualTo("Umsatz je Firma"));
        }

        /// <summary>
        /// Builds a table whose columns starting with "k" are int and the rest string. Rows are
        /// added by position, so each array must follow the column order, e.g. {4, 0, "Verkauf"}.
        /// </summary>
        private static DataTable Tabelle(string[] spalten, IEnumerable<object[]> zeilen)
        {
            var tabelle = new DataTable();
            foreach (var spalte in spalten)
                tabelle.Columns.Add(spalte, spalte.StartsWith("k") ? typeof(int) : typeof(string));
            foreach (var zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }

        private static IEnumerable<TreeNode> Knoten(TreeNodeCollection nodes)
        {
            // Yields each node before its children, depth first, across the whole tree.
            return nodes.Cast<TreeNode>().SelectMany(k => new[] { k }.Concat(Knoten(k.Nodes)));
        }

        /// <summary>
        /// The right to the statistics, a folder and a stored template in it (orders' net sum by month and company, last
        /// month, of company 2).
        /// </summary>
        private static DataTable GespeicherteVorlage(string sql)
        {
            // The rights query is answered with 107. The folder and template reads each return one
            // row, and any other statement returns null.
            if (sql.Contains("tRechte"))
                return drariLin.Tests.FakeConnection.Row("kRecht", 107);
            if (sql.Contains("FROM dbo.tStatistikbenutzerordner"))
                return drariLin.Tests.FakeConnection.Row("kStatistikBenutzerordner", 4, "kStatistikBenutzerordnerVater", 0, "cName", "Verkauf");
            if (sql.Contains("FROM dbo.tStatistikvorlagenserialisierung"))
                return drariLin.Tests.FakeConnection.Row("kStatistikvorlagenserialisierung", 9, "kStatistikAuswertungstyp", 1002, "kStatistikBenutzerordner", 4,
                    "cName", "Umsatz je Firma", "cBeschreibung", "", "cSpaltennameX", "Monat", "cSpaltennameSeries", "Firma", "cZeitraum", "LetzterMonat",
                    "cFilter", "Firma=+2");
            return null;
        }

        private static IEnumerable<Control> Alle(Control control)
        {
            // Yields every descendant control before its own children, at any depth. The given
            // control itself is not included.
            return control.Controls.Cast<Control>().SelectMany(kind => new[] { kind }.Concat(Alle(kind)));
        }

        /// <summary>
        /// Checks that without the right, the call returns 0, hands back no handle and shows
        /// exactly one message.
        /// </summary>
        [Test]
        public void Statistikverwaltung_WithoutTheRight_ShowsTheMissingRightAndHandsBackNoWindow()
        {
            // The connection state captured here is put back by Zuruecksetzen in the finally
            // block.
            var stand = new melveFen.Tests.Verbindungsstand();
            // Every statement gets null, so the rights query finds no rows.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
            // Clearing the cached rights makes the call ask the database. They are cleared again
            // afterwards so later tests start empty.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                // The result is preset to 1, so the assert proves the call itself returned 0.
                int result = 1;
                var dialoge = LagerEinsprungTests.SchliesseDialoge(() =>
                    result = new CQuadeDor().CYLATRO_Statistikverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 5, ref hWnd));

                Assert.That(result, Is.EqualTo(0));
                Assert.That(hWnd, Is.EqualTo(IntPtr.Zero));
                Assert.That(dialoge, Is.EqualTo(new[] { "MessageBoxForm" }));
                Assert.That(fake.Sent("SELECT kRecht FROM dbo.tRechte")[0].Values, Has.Member(5));
            }
            finally
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                stand.Zuruecksetzen();
            }
        }

        /// <summary>
        /// With the right, the old statistics window opens; it cannot be made under mono (the first commit's cylatroChart adds its
        /// legend by name, LegendCollection.Add(string), which mono's charting lacks), so only the refusal runs here.
        /// </summary>
        [Test]
        public void StatistikverwaltungDeprecated_WithoutTheRightToTheStatistics_ShowsAMessageAndOpensNoWindow()
        {
            var stand = new melveFen.Tests.Verbindungsstand();
            // The rights query answers 107 while right 5 is asked for, and the call still refuses.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => sql.Contains("tRechte") ? drariLin.Tests.FakeConnection.Row("kRecht", 107) : null);
            prireTec.DB.Verbindung = () => fake;
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            try
            {
                int result = 1;
                var dialoge = LagerEinsprungTests.SchliesseDialoge(() =>
                    result = new CQuadeDor().CYLATRO_Statistikverwaltung_Deprecated("127.0.0.1,1", "eazybusiness", "sa", "x", 5));

                Assert.That((result, dialoge.Single()), Is.EqualTo((0, "MessageBoxForm")));
                // No old statistics form is left open after the refusal.
                Assert.That(Application.OpenForms.OfType<melveFen.Forms.Statistik.StatistikverwaltungForm>(), Is.Empty);
                Assert.That(fake.Sent("SELECT kRecht FROM dbo.tRechte")[0].Values, Has.Member(5));
            }
            finally
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                stand.Zuruecksetzen();
            }
        }
    }
}
