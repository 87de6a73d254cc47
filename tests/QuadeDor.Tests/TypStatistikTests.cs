/*
 * Opens the article, customer and supplier statistics windows the way their callers do and runs
 * the evaluation of their templates through the window's own start button. Every database
 * statement goes to one FakeConnection set up in Start, which grants the statistics right, returns
 * article 5 and answers each evaluation query with one month's value; the tests read the SQL it
 * recorded and the parameters bound to it. Auswerten pumps the message loop until every template
 * on the window has a result, then hands back the first one. Start and Ende reset the rights, the
 * main window handle and the record layer's connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Statistik;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList;
using melveFen.Forms.Statistik.TypStatistiken.Controls;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The type statistics (an article's, a customer's, a supplier's) as the main program and the supplier's master data
    /// open them: their sales or purchasing tab is the type statistics' control, whose templates are evaluated on the one
    /// article, customer or supplier against the database. Their charts are not drawn here (mono's charting adds no chart
    /// area, so a result's chart throws under mono where the window is shown); the results are read from the templates'
    /// results, which the result lists show.
    /// </summary>
    [TestFixture]
    public class TypStatistikTests
    {
        /// <summary>
        /// Made in Start and reset in Ende, around each test.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;
        /// <summary>
        /// Answers three kinds of statement by their text and records all of them; tests look up
        /// the last evaluation query in its Statements.
        /// </summary>
        private drariLin.Tests.FakeConnection _fake;
        /// <summary>
        /// A real form whose handle is registered as the main program's window, so the statistics
        /// windows have a live parent.
        /// </summary>
        private Form _hauptfenster;

        [SetUp]
        public void Start()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            // The core is started before the rights are cleared and before the record layer is
            // pointed at the fake connection.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // Cleared here and in Ende so the right is loaded from this test's fake connection and
            // not from an earlier test.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            _hauptfenster = new Form();
            // Reading Handle creates the form's window; its value is passed as an int, as the
            // entry points expect it.
            CppConnector.Instance.SetMainWindowHandle(_hauptfenster.Handle.ToInt32());
            // The right to the statistics; each evaluation gives one month's figure.
            _fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                sql.Contains("tRechte") ? drariLin.Tests.FakeConnection.Row("kRecht", 77)
                : sql.StartsWith("SELECT * FROM tArtikel", StringComparison.Ordinal) ? drariLin.Tests.FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5")
                : sql.StartsWith("SELECT Werte.Gruppe", StringComparison.Ordinal) ? drariLin.Tests.FakeConnection.Row("Gruppe", "2026-12", "Serie", "", "Wert", 4m)
                : null);
            // All record-layer statements of the test, including those the entry point runs, go to
            // this one instance.
            prireTec.DB.Verbindung = () => _fake;
        }

        [TearDown]
        public void Ende()
        {
            // ToList takes a copy first, because closing a form removes it from
            // Application.OpenForms while the loop would still be walking it.
            foreach (var fenster in Application.OpenForms.Cast<Form>().Where(f => f != _hauptfenster).ToList())
                fenster.Close();
            // Set back to 0 before the form that owns the handle is disposed.
            CppConnector.Instance.SetMainWindowHandle(0);
            _hauptfenster.Dispose();
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            // Without this, later fixtures would keep talking to this test's fake connection.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        [Test]
        public void Artikelstatistik_TheSalesTabsTemplateCountsTheArticlesOrders()
        {
            // The last argument, 5, is the article whose statistics open; it shows up later as the
            // bound filter value.
            Assert.That(new CQuadeDor().CYLATRO_Artikelstatistik("127.0.0.1,1", "eazybusiness", "sa", "x", 3, 5), Is.EqualTo(0));

            // Single fails unless the entry point left exactly one article statistics window open;
            // Ende closes it.
            var ergebnis = Auswerten(Application.OpenForms.OfType<Artikelstatistik>().Single());

            // Last, because the window may run several evaluations; the one answering the button
            // press is the most recent.
            var abfrage = _fake.Statements.Last(s => s.Key.StartsWith("SELECT Werte.Gruppe", StringComparison.Ordinal));
            Assert.That(abfrage.Key, Does.Contain("COUNT(DISTINCT Werte.Beleg)").And.Contain("FROM dbo.tBestellung JOIN dbo.tbestellpos")
                .And.Contain("tbestellpos.tArtikel_kArtikel IN (@Filter2_0)"));
            // The article key reaches the query as a bound parameter, not as text in the SQL.
            Assert.That(abfrage.Value["@Filter2_0"], Is.EqualTo(5));
            // The fake connection's one row, group "2026-12", becomes the result's only row, keyed
            // by that group.
            Assert.That(ergebnis.Matrix.Rows.Single().EindeutigeId, Is.EqualTo("2026-12"));
            // The row's value 4 is found at column index 1 of the result matrix.
            Assert.That(ergebnis.Matrix.GetWertOrDefault(ergebnis.Matrix.Rows[0], ergebnis.Matrix.Columns[1]), Is.EqualTo(4m));
        }

        [Test]
        public void Artikelstatistik_TheOtherTabsRevenueBySalutation_SumsTheArticlesOrdersPerSalutation()
        {
            // The "Sonstige" tab's figures, as its chart gets them (initializeSonstigeUmsatzNachAnrede), on the window the entry point opened.
            new CQuadeDor().CYLATRO_Artikelstatistik("127.0.0.1,1", "eazybusiness", "sa", "x", 3, 5);
            // The same window the entry point opened; only the database answers change for the
            // chart query.
            var fenster = Application.OpenForms.OfType<Artikelstatistik>().Single();
            // This second fake connection replaces the one from Start for the chart's query alone
            // and answers two rows: 30 under "Frau" and 12.5 under "ohne Anrede".
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                var werte = drariLin.Tests.FakeConnection.Row("Y", 30m, "X", "Frau", "Series", "Umsatz");
                werte.Rows.Add(12.5m, "ohne Anrede", "Umsatz");
                return werte;
            });
            prireTec.DB.Verbindung = () => fake;

            // Called directly with article 5, the way the tab's chart setup gets its figures.
            var zeilen = fenster.GetGesamtUmsatzNachKundenAnredeChart(5);

            // Single: the chart needs exactly one statement, and there the article key is written
            // into the SQL text rather than bound.
            Assert.That(fake.Statements.Single().Key, Does.Contain("tbestellpos.tArtikel_kArtikel = 5").And.Contain("tbestellung.cType = 'B'"));
            // The answer's X column comes back as "Anrede" and Y as "Umsatz", in the order of the
            // rows: ("Frau", 30), ("ohne Anrede", 12.5).
            Assert.That(zeilen.Select(z => (z.get("Anrede", true), Convert.ToDecimal(z.get("Umsatz", true)))), Is.EqualTo(new[] { ("Frau", 30m), ("ohne Anrede", 12.5m) }));
        }

        [Test]
        public void Kundenstatistik_ItsTemplateRunsOnTheCustomersOrders_AndIsKeptWithoutTheFilterWhenTheWindowCloses()
        {
            // Customer 8 is the one whose orders the template is filtered on.
            Assert.That(new CQuadeDor().CYLATRO_Kundenstatistik("127.0.0.1,1", "eazybusiness", "sa", "x", 3, 8), Is.EqualTo(0));
            var fenster = Application.OpenForms.OfType<Kundenstatistik>().Single();

            Auswerten(fenster);

            var abfrage = _fake.Statements.Last(s => s.Key.StartsWith("SELECT Werte.Gruppe", StringComparison.Ordinal));
            Assert.That(abfrage.Key, Does.Contain("tBestellung.tKunde_kKunde IN (@Filter2_0)"));
            Assert.That(abfrage.Value["@Filter2_0"], Is.EqualTo(8));
            // Closing saves the window's templates; they are loaded back under the window type's
            // name.
            fenster.Close();
            var gesichert = melveFen.Forms.Statistik.VorlagenVerwaltung.SubStatistikVorlagenManager.LadeVorlagen(nameof(Kundenstatistik)).Single();
            // The kept template has the name and formula 1001 but no filters, so the customer 8
            // filter belongs to the window and is not saved with it.
            Assert.That((gesichert.Name, gesichert.Auswertungsvorlage.Auswertungsformel.Id, gesichert.Auswertungsvorlage.FilterList.Count), Is.EqualTo(("Anzahl Aufträge", 1001, 0)));
        }

        [Test]
        public void Lieferantenstatistik_ThePurchasingTabsTemplateCountsTheSuppliersPurchaseOrders()
        {
            // As the supplier's master data opens it (Lieferantenstammdaten.btnStatistik_Click).
            var fenster = new Lieferantenstatistik(12);
            // Shown so that it is in Application.OpenForms, where Ende closes it.
            fenster.Show();

            var ergebnis = Auswerten(fenster);

            var abfrage = _fake.Statements.Last(s => s.Key.StartsWith("SELECT Werte.Gruppe", StringComparison.Ordinal));
            Assert.That(abfrage.Key, Does.Contain("FROM dbo.tLieferantenBestellung JOIN dbo.tLieferantenBestellungPos")
                .And.Contain("tLieferantenBestellung.kLieferant IN (@Filter2_0)"));
            // Supplier 12, the key passed to the constructor, is bound as the purchase orders'
            // filter.
            Assert.That(abfrage.Value["@Filter2_0"], Is.EqualTo(12));
            Assert.That(ergebnis.Matrix.Rows.Single().EindeutigeId, Is.EqualTo("2026-12"));
        }

        /// <summary>Starts the evaluation of the window's templates with its button; the first template's result, once all have theirs.</summary>
        private static XBasedMatrixList Auswerten(Form fenster)
        {
            // Searched through all nested controls; Single fails if the start button is missing or
            // there are two.
            Alle(fenster).OfType<Button>().Single(b => b.Name == "btnAuswertungStarten").PerformClick();
            // The templates of every result list are collected before waiting, so the loop below
            // can watch each one.
            var vorlagen = Alle(fenster).OfType<TitelDataListViewControl>().Select(liste => liste.DataSource).ToList();
            var ende = DateTime.Now.AddSeconds(20);
            // Results arrive through the message loop, so it is pumped with DoEvents until every
            // template has SerienInhalte or 20 seconds have passed.
            while (vorlagen.Any(vorlage => vorlage.Ergebnisvorlage.SerienInhalte == null) && DateTime.Now < ende)
                Application.DoEvents();
            // After a timeout this can still be null, and the caller's first access to it then
            // fails the test.
            return vorlagen[0].Ergebnisvorlage.SerienInhalte;
        }

        private static IEnumerable<Control> Alle(Control control)
        {
            // Depth-first, each child before its own children, so the search reaches controls
            // inside tabs and panels at any depth.
            return control.Controls.Cast<Control>().SelectMany(kind => new[] { kind }.Concat(Alle(kind)));
        }
    }
}
