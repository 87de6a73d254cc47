/*
 * Opens the returns area through CYLATRO_Retourenverwaltung with every connection path sent to one
 * FakeConnection, which answers each SELECT Retouren.* with a single return row. The test then
 * reads the area's DataListView. Geladen pumps the message loop until the list has sent the
 * expected number of loads and finished loading. Sortiert clicks a column header through
 * ListView's protected OnColumnClick and returns the SQL of the load that follows. The finally
 * block clears the main window handle and restores the three connection paths.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using NUnit.Framework;
using prireTec.BusinessLayer.Retourenverwaltung.Retouren;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The returns area (CYLATRO_Retourenverwaltung, a stand-in window) shows the first commit's returns list
    /// (RetourelisteDataSource): the returns load from the database when the area is created, newest first, and again
    /// when the main program focuses it (CYLATRO_RetourenverwaltungFocus); a column's header sorts them by the column
    /// that the first commit's RetoureSqlColumnNameMapper names.
    /// </summary>
    [TestFixture]
    public class RetourenverwaltungTests
    {
        /// <summary>
        /// Loading may end after the call that starts it, so this runs DoEvents every 20 ms until
        /// at least anzahl loads were sent and IsLoading is false, or 20 seconds pass. On timeout
        /// it returns what the list holds, and a null DataSource gives null.
        /// </summary>
        private static List<Retoure> Geladen(CYLATRO.Common.Forms.ListView.DataListView liste, int anzahl, FakeConnection fake)
        {
            var uhr = Stopwatch.StartNew();
            while ((fake.Sent("SELECT Retouren.*").Count < anzahl || liste.IsLoading) && uhr.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return ((IEnumerable<Retoure>)liste.DataSource)?.ToList();
        }

        /// <summary>Clicks the header of the column showing <paramref name="spalte"/>; the statement of the load that follows.</summary>
        private static string Sortiert(CYLATRO.Common.Forms.ListView.DataListView liste, string spalte, FakeConnection fake)
        {
            var geladen = fake.Sent("SELECT Retouren.*").Count;
            // OnColumnClick is protected, so reflection raises it as a header click would.
            // IndexOfKey finds the column by its key.
            typeof(ListView).GetMethod("OnColumnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(liste, new object[] { new ColumnClickEventArgs(liste.Columns.IndexOfKey(spalte)) });
            // Waits for one more load than before the click, so the last matching statement is the
            // one the click caused.
            Geladen(liste, geladen + 1, fake);
            return fake.Statements.Last(s => s.Key.StartsWith("SELECT Retouren.*", StringComparison.Ordinal)).Key;
        }

        [Test]
        public void Retourenverwaltung_ListsTheReturnsNewestFirst_AndLoadsThemAgainWhenFocused()
        {
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT Retouren.*", StringComparison.Ordinal)
                ? FakeConnection.Row("kRMRetoure", 7, "dErstellt", new DateTime(2026, 3, 2), "cRetoureNr", "RE-7", "cBestellNr", "AU-3",
                    "cKundenNr", "K-12", "kGutschrift", 4, "cGutschriftNr", "GU-4", "cStatus", "Eingetroffen", "Abholadresse_cOrt", "Köln",
                    "AnzahlBestellungen", 1, "fAnzahlLieferschein", 2)
                : null);
            // The list reads through the data layer's connection, which the connection manager's factory makes.
            var eigene = prireTec.DB.DatabaseConnectionFactory;
            // Each connection path is saved before it is replaced, so finally can put it back.
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            prireTec.DB.DatabaseConnectionFactory = _ => new CYLATRO.Database.DatabaseConnection(fake, false);
            prireTec.DB.Verbindung = () => fake;
            var connector = CppConnector.Instance;
            using (var hauptfenster = new Form())
            {
                try
                {
                    // The connector gets a real window handle as the main window before the area
                    // is opened.
                    connector.SetMainWindowHandle(hauptfenster.Handle.ToInt32());
                    IntPtr hWnd = IntPtr.Zero;
                    Assert.That(new CQuadeDor().CYLATRO_Retourenverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd), Is.EqualTo(0));
                    // hWnd returns the area's window, which Control.FromHandle turns into a
                    // control whose children can be searched.
                    var liste = Control.FromHandle(hWnd).Controls.Find("lvRetouren", true).OfType<CYLATRO.Common.Forms.ListView.DataListView>().Single();

                    var retoure = Geladen(liste, 1, fake).Single();
                    // kGutschrift 4 shows as Ja under RechnungsKorrekturVorhanden, and
                    // fAnzahlLieferschein 2 becomes AnzahlLieferschein.
                    Assert.That(new object[] { retoure.Id, retoure.RetoureNr, retoure.cBestellNr, retoure.cKundenNr, retoure.GutschriftNr, retoure.RechnungsKorrekturVorhanden, retoure.cStatus, retoure.Abholadresse_cOrt, retoure.AnzahlLieferschein },
                        Is.EqualTo(new object[] { 7, "RE-7", "AU-3", "K-12", "GU-4", "Ja", "Eingetroffen", "Köln", 2 }));
                    var geladen = fake.Sent("SELECT Retouren.*").Count;
                    // The first load reads tRMRetoure, newest first by dErstellt.
                    Assert.That(fake.Statements.Last(s => s.Key.StartsWith("SELECT Retouren.*", StringComparison.Ordinal)).Key,
                        Does.Contain("FROM dbo.tRMRetoure").And.EndWith("ORDER BY Retouren.dErstellt DESC"));

                    // Focusing the area must send another load.
                    Assert.That(new CQuadeDor().CYLATRO_RetourenverwaltungFocus("127.0.0.1,1", "eazybusiness", "sa", "x", 3), Is.EqualTo(0));
                    Assert.That(Geladen(liste, geladen + 1, fake), Has.Count.EqualTo(1));
                    Assert.That(fake.Sent("SELECT Retouren.*").Count, Is.GreaterThan(geladen));

                    // A click on a column's header sorts by the database column the first commit's mapper names for it.
                    Assert.That(Sortiert(liste, "RetoureNr", fake), Does.EndWith("ORDER BY Retouren.cRetoureNr ASC"));
                    // A second click on the same header turns ascending into descending.
                    Assert.That(Sortiert(liste, "RetoureNr", fake), Does.EndWith("ORDER BY Retouren.cRetoureNr DESC"));
                    // This column sorts by kGutschrift, the value behind its Ja.
                    Assert.That(Sortiert(liste, "RechnungsKorrekturVorhanden", fake), Does.EndWith("ORDER BY Retouren.kGutschrift ASC"));
                }
                finally
                {
                    connector.SetMainWindowHandle(0);
                    prireTec.DB.DatabaseConnectionFactory = eigene;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }
    }
}
