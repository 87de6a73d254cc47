/*
 * Calls the CQuadeDor warehouse entry points against a FakeConnection whose answer lambda returns
 * canned tables keyed on the SQL text and null for everything else. Database installs that fake as
 * the record layer's connection source; Reset restores the real factory and the Verbindungsstand
 * taken in SetUp. SchliesseDialoge polls for new modal windows, hands each to a look callback and
 * closes it, so an entry point that shows dialogs returns; nesting it works dialogs opened from
 * inside dialogs. After each call the asserts read the statements and parameters the fake
 * recorded, through Sent and Statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The warehouse entry points as the main program calls them, on a faked record layer: the standard warehouse of a
    /// new database, the stock overview of an article, a manual stock increase, and the return statuses' settings.
    /// </summary>
    [TestFixture]
    public class LagerEinsprungTests
    {
        /// <summary>
        /// Set by Database for each test; the asserts read its recorded statements after the call,
        /// and LagerplatzAssistent's answer counts earlier inserts through it.
        /// </summary>
        private FakeConnection fake;

        /// <summary>
        /// Taken fresh before each test and reset with Zuruecksetzen after it.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void SetUp() => _stand = new melveFen.Tests.Verbindungsstand();

        [TearDown]
        public void Reset()
        {
            // Restored before the connection state is reset, so no later test reaches this test's
            // fake.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        /// <summary>
        /// Replaces the fake and the connection source together; the lambda captures the field, so
        /// it returns the fake made here.
        /// </summary>
        private void Database(Func<string, IDictionary<string, object>, DataTable> answer)
        {
            fake = new FakeConnection(answer);
            prireTec.DB.Verbindung = () => fake;
        }

        /// <summary>Closes each modal window that opens while the action runs, after handing it to the look; returns their types' names.</summary>
        internal static List<string> SchliesseDialoge(Action action, Action<Form> look = null)
        {
            var geschlossen = new List<string>();
            // Forms already open are left out, so a nested call closes only the windows its own
            // action opened and not the dialog it was started from.
            var schonOffen = Application.OpenForms.Cast<Form>().ToList();
            // A WinForms Timer ticks on the thread's message loop, which a modal dialog's loop
            // keeps running; polling every 100 ms finds each new modal window soon after it shows.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // ToList takes a snapshot, since closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form offen in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !schonOffen.Contains(f)).ToList())
                {
                    geschlossen.Add(offen.GetType().Name);
                    // The look runs before Close, while the window and its controls are still
                    // live; a look may itself click OK, and anything it opens needs its own
                    // SchliesseDialoge.
                    look?.Invoke(offen);
                    offen.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed in finally so polling stops even if the action throws; a window shown
                // after this is no longer closed.
                timer.Dispose();
            }
            // The type names in the order the windows were found, one entry per window closed.
            return geschlossen;
        }

        /// <summary>The columns of tWarenLager: the record layer keeps a table's layout for the whole run, so every test gives the same.</summary>
        private static readonly string[] WarenLagerSpalten = { "kWarenLager", "cName", "cKuerzel", "cBeschreibung", "nLagerplatzVerwaltung", "nAuslieferungsPrio", "nFulfillment", "cStrasse", "cPLZ", "cOrt", "cLand", "kFirma" };

        /// <summary>An empty table with the columns, as the record layer reads a table's layout.</summary>
        private static DataTable Spalten(params string[] columns)
        {
            // Column types follow the name: a leading c gives string, anything else int, so
            // kWarenLager is int and cName string.
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column, column.StartsWith("c") ? typeof(string) : typeof(int));
            return table;
        }

        /// <summary>
        /// A new database gets a standard warehouse with the first company's address and a default
        /// location inside it.
        /// </summary>
        [Test]
        public void WarenlagerFuerNeuenTorsatorn_CreatesTheStandardWarehouseWithItsLocation()
        {
            Database((sql, p) =>
            {
                // The first tFirma row supplies kFirma 3 and the address that the new warehouse
                // copies.
                if (sql.StartsWith("SELECT TOP 1 tFirma.*"))
                    return FakeConnection.Row("kFirma", 3, "cStrasse", "Am Markt 1", "cPLZ", "12345", "cOrt", "Musterstadt", "cLand", "Deutschland");
                if (sql == "SELECT TOP 0 * FROM tWarenLager")
                    return Spalten(WarenLagerSpalten);
                if (sql == "SELECT TOP 0 * FROM tWarenLagerPlatz")
                    return Spalten("kWarenLagerPlatz", "kWarenLager", "cName", "cKommentar");
                // The inserts return their new keys, 4 for the warehouse and 9 for the location,
                // and the lookup by name returns the same 4.
                if (sql.StartsWith("INSERT INTO tWarenLager "))
                    return FakeConnection.Row("kWarenLager", 4);
                if (sql.StartsWith("SELECT TOP 1 kWarenLager FROM tWarenLager WHERE cName"))
                    return FakeConnection.Row("kWarenLager", 4);
                if (sql.StartsWith("INSERT INTO tWarenLagerPlatz "))
                    return FakeConnection.Row("kWarenLagerPlatz", 9);
                return null;
            });
            int result = 1;

            // The call opens one dialog, which the helper closes without touching it; the inserts
            // are still expected.
            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_WarenlagerFuerNeuenTorsatorn("127.0.0.1,1", "eazybusiness", "sa", "x", 1));

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "DBWarenLagerMigrationAnsprechpartner" }));
            // Values holds the insert's parameter values: the name Lager1, the copied city and
            // kFirma 3.
            Assert.That(fake.Sent("INSERT INTO tWarenLager ").Single().Values, Does.Contain("Lager1").And.Contain("Musterstadt").And.Contain(3));
            // The location insert carries only warehouse key 4 and its name; EquivalentTo ignores
            // their order.
            Assert.That(fake.Sent("INSERT INTO tWarenLagerPlatz ").Single().Values, Is.EquivalentTo(new object[] { 4, "Standardlagerplatz" }));
        }

        /// <summary>
        /// Runs the migration with no articles counted and checks that the stock procedure is
        /// called for the listed article and that reservations are initialised last.
        /// </summary>
        [Test]
        public void WarenLagerMigration_BuildsTheArticlesStockInTheWarehouseAndThenInitialisesTheReservations()
        {
            Database((sql, p) =>
            {
                // nAnzahl 0: the count of articles to migrate is zero.
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel"))
                    return FakeConnection.Row("nAnzahl", 0);
                if (sql == "SELECT * FROM tWarenLager")
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Lager1", "kWarenLagerPlatzOhneLagerVerwaltung", 20);
                // The article number contains an apostrophe; the assert expects it doubled inside
                // the N'...' literal of the EXEC text.
                if (sql == "SELECT cArtikelNr, kArtikel FROM max_cylatro.tArtikel")
                    return FakeConnection.Row("cArtikelNr", "O'Neil", "kArtikel", 5);
                return null;
            });
            int result = 1;
            List<string> meldungen = null;

            // The migration dialog is closed by clicking its only button; that click shows one
            // message box, which the inner SchliesseDialoge closes and names.
            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_WarenLagerMigration("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                dialog => meldungen = SchliesseDialoge(() => dialog.Controls.OfType<Button>().Single().PerformClick()));

            // One tuple compares the return value, the one dialog and the one message box at once.
            Assert.That((result, dialoge.Single(), meldungen.Single()), Is.EqualTo((0, "DBWarenLagerMigration", "MessageBoxForm")));
            var befehle = fake.Statements.Select(s => s.Key).ToList();
            Assert.That(befehle, Has.Member("Exec sp_ErstelleNeueNLagerbeständeImArtikelStamm N'O''Neil', 5"));
            // spReservierungenInitialisieren has to be the very last statement sent.
            Assert.That(befehle.Last(), Is.EqualTo("dbo.spReservierungenInitialisieren"));
        }

        /// <summary>
        /// An article whose key 15000 lies above the count of 1 still gets a receipt, for its stock
        /// plus its temporary stock.
        /// </summary>
        [Test]
        public void WarenLagerMigration_BooksAnArticleWhoseKeyLiesBeyondTheCount_WithItsStockAndTemporaryStock()
        {
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel"))
                    return FakeConnection.Row("nAnzahl", 1);
                if (sql == "SELECT * FROM tWarenLager")
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Lager1", "kWarenLagerPlatzOhneLagerVerwaltung", 20);
                // MAX(kArtikel) 15000 against a count of 1: the article is only reached by the
                // query matched with kArtikel >= 10000.
                if (sql == "SELECT MAX(kArtikel) FROM max_cylatro.tArtikel")
                    return FakeConnection.Row("kMax", 15000);
                // nLagerbestand 2.0 plus nLagerbestandTemp 3.0 gives the 5.0 the receipt insert is
                // expected to carry.
                if (sql.Contains("tArtikel.kArtikel >= 10000"))
                    return FakeConnection.Row("kArtikel", 15000, "cArtNr", "A-15000", "nLagerbestand", 2.0, "nLagerbestandTemp", 3.0, "nLaengeEinheit", 7.0, "fEKNetto", 1.5);
                if (sql.StartsWith("INSERT INTO tWarenLagerEingang"))
                    return FakeConnection.Row("kWarenLagerEingang", 1);
                return null;
            });

            // Same dialog handling as the migration test above; only the receipt is asserted.
            SchliesseDialoge(() => new CQuadeDor().CYLATRO_WarenLagerMigration("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                dialog => SchliesseDialoge(() => dialog.Controls.OfType<Button>().Single().PerformClick()));

            // Exactly one receipt insert whose @kArtikel is 15000 and whose @fAnzahl is 5.0.
            Assert.That(fake.Sent("INSERT INTO tWarenLagerEingang (kArtikel").Select(a => (a["@kArtikel"], a["@fAnzahl"])),
                Is.EqualTo(new[] { ((object)15000, (object)5.0) }));
        }

        /// <summary>
        /// The stock overview of article 5 opens the Bestandsuebersicht window, filled from the
        /// per-location view.
        /// </summary>
        [Test]
        public void WarenLagerBestandArtikel_ShowsTheArticlesStockPerLocation()
        {
            Database((sql, p) =>
            {
                // nIstVater 0 and kStueckliste 0.
                if (sql.StartsWith("SELECT * FROM tArtikel"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "nIstVater", 0, "kStueckliste", 0);
                return null;
            });
            int result = 1;

            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_WarenLagerBestandArtikel("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5));

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "Bestandsuebersicht" }));
            // The per-location query carries article key 5 written into the SQL text, not as a
            // parameter.
            Assert.That(fake.Statements.Select(s => s.Key), Has.Some.Contains("FROM vWarenLagerPlatzArtikel").And.Some.Contains("WHERE tWarenLagerPlatzArtikel.kArtikel = 5 "));
        }

        /// <summary>
        /// A manual stock increase books one receipt on the warehouse's location with the session
        /// key from spGetAndUpdatePK.
        /// </summary>
        [Test]
        public void WarenLagerBestandErhoehen_BooksTheGoodsInOnTheWarehousesLocation()
        {
            Database((sql, p) =>
            {
                // kWarenLagerPlatzOhneLagerVerwaltung 20 is the location the receipt is expected
                // on.
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE"))
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Lager1", "kWarenLagerPlatzOhneLagerVerwaltung", 20);
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "fEKNetto", 4.5m);
                // spGetAndUpdatePK hands out 77, expected as the receipt's kSessionID.
                if (sql.StartsWith("EXEC spGetAndUpdatePK"))
                    return FakeConnection.Row("kPK", 77);
                if (sql.StartsWith("INSERT INTO tWarenLagerEingang "))
                    return FakeConnection.Row("kWarenLagerEingang", 100);
                return null;
            });

            // Article 5, quantity 3.0; no dialog opens, so the call runs without SchliesseDialoge.
            int result = new CQuadeDor().CYLATRO_WarenLagerBestandErhoehen("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5, 3.0, 2, 1);

            Assert.That(result, Is.EqualTo(0));
            var eingang = fake.Sent("INSERT INTO tWarenLagerEingang ").Single();
            Assert.That(new[] { eingang["@kArtikel"], eingang["@kWarenLagerPlatz"], eingang["@fAnzahl"], eingang["@kSessionID"] }, Is.EqualTo(new object[] { 5, 20, 3.0, 77 }));
            // The receipt's comment is the fixed text for a manual increase.
            Assert.That(eingang["@cKommentar"], Is.EqualTo("Manuelle Bestandserhöhung"));
        }

        /// <summary>
        /// Without an active standard warehouse the increase returns 1 and writes no receipt.
        /// </summary>
        [Test]
        public void ArtikelBestandErhoehen_WithoutAnActiveStandardWarehouse_BooksNothingAndReturnsOne()
        {
            // No answer for tWarenLager: the standard-warehouse query gets null, so no warehouse
            // is found.
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "fEKNetto", 4.5m);
                if (sql.StartsWith("EXEC spGetAndUpdatePK"))
                    return FakeConnection.Row("kPK", 77);
                return null;
            });

            int result = new CQuadeDor().CYLATRO_ArtikelBestandErhoehen("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5, 2.0, "Import");

            Assert.That(result, Is.EqualTo(1));
            // The query it tried asks for an active warehouse with nLagerplatzVerwaltung 0.
            Assert.That(fake.Statements.Select(s => s.Key), Has.Some.StartsWith("SELECT TOP 1 * FROM tWarenLager WHERE nAktiv = 1 AND nLagerplatzVerwaltung = 0"));
            Assert.That(fake.Sent("INSERT INTO tWarenLagerEingang "), Is.Empty);
        }

        /// <summary>
        /// Booking out 7.0 takes 4.0 from warehouse 2 up to its stock, then the remaining 3.0 from
        /// warehouse 3.
        /// </summary>
        [Test]
        public void WarenLagerBestandVermindern_BooksOutFromOneWarehouseAfterAnotherUpToTheirStock()
        {
            Database((sql, p) =>
            {
                // Stock per warehouse in this order: 4.0 in warehouse 2, then 6.0 in warehouse 3.
                if (sql.StartsWith("SELECT * FROM vLagerbestandProLager"))
                {
                    var table = FakeConnection.Row("kWarenlager", 2, "fBestand", 4.0);
                    table.Rows.Add(3, 6.0);
                    return table;
                }
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cLagerKleinerNull", "N");
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE"))
                {
                    // The warehouse row is built from its one int parameter, so warehouse 2 gets
                    // location 20 and warehouse 3 location 30.
                    int kWarenLager = p.Values.OfType<int>().Single();
                    return FakeConnection.Row("kWarenLager", kWarenLager, "kWarenLagerPlatzOhneLagerVerwaltung", kWarenLager * 10);
                }
                if (sql.StartsWith("SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, fAnzahlAktuell FROM tWarenLagerEingang"))
                {
                    int kWarenLagerPlatz = (int)p["@kWarenLagerPlatz"];
                    // Every location's receipt has 10.0 left open, more than any single booking
                    // needs, so only the per-warehouse stock limits the amounts.
                    return FakeConnection.Row("kWarenLagerEingang", 100 + kWarenLagerPlatz, "kArtikel", 5, "kWarenLagerPlatz", kWarenLagerPlatz, "fAnzahlAktuell", 10.0);
                }
                // Every receipt update answers with an issue key of 500.
                if (sql.StartsWith("UPDATE tWarenLagerEingang"))
                    return FakeConnection.Row("kWarenLagerAusgang", 500);
                return null;
            });

            // gebucht returns the amount actually booked out, 7.0 here.
            int result = new CQuadeDor().CYLATRO_WarenLagerBestandVermindern("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5, 7.0, out double gebucht, 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(gebucht, Is.EqualTo(7.0));
            // Two updates in order: 4.0 on location 20, then 3.0 on location 30.
            Assert.That(fake.Sent("UPDATE tWarenLagerEingang").Select(a => new[] { a["@kWarenLagerPlatz"], a["@fAnzahl"] }),
                Is.EqualTo(new[] { new object[] { 20, 4.0 }, new object[] { 30, 3.0 } }));
        }

        /// <summary>
        /// Timeout(30000) fails the test instead of letting it hang if the booking never finishes.
        /// </summary>
        [Test, Timeout(30000)]
        public void WarenLagerBestandVermindern_WithNegativeStockAllowed_SkipsANegativeWarehouse_AndBooksTheRestOnTheLast()
        {
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM vLagerbestandProLager"))
                {
                    // Warehouse 2 stands at -1.0, warehouse 3 at 4.0.
                    var table = FakeConnection.Row("kWarenlager", 2, "fBestand", -1.0);
                    table.Rows.Add(3, 4.0);
                    return table;
                }
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cLagerKleinerNull", "Y");
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE"))
                {
                    int kWarenLager = p.Values.OfType<int>().Single();
                    return FakeConnection.Row("kWarenLager", kWarenLager, "kWarenLagerPlatzOhneLagerVerwaltung", kWarenLager * 10);
                }
                if (sql.StartsWith("SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, fAnzahlAktuell FROM tWarenLagerEingang"))
                {
                    int kWarenLagerPlatz = (int)p["@kWarenLagerPlatz"];
                    return FakeConnection.Row("kWarenLagerEingang", 100 + kWarenLagerPlatz, "kArtikel", 5, "kWarenLagerPlatz", kWarenLagerPlatz, "fAnzahlAktuell", 10.0);
                }
                if (sql.StartsWith("UPDATE tWarenLagerEingang"))
                    return FakeConnection.Row("kWarenLagerAusgang", 500);
                return null;
            });

            // Same 7.0 as before, but now the sum of positive stock is only 4.0.
            int result = new CQuadeDor().CYLATRO_WarenLagerBestandVermindern("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5, 7.0, out double gebucht, 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(gebucht, Is.EqualTo(7.0));
            // Warehouse 2 is skipped; 4.0 goes out of warehouse 3 up to its stock and the 3.0 left
            // over is booked on warehouse 3 as well, being the last one.
            Assert.That(fake.Sent("UPDATE tWarenLagerEingang").Select(a => new[] { a["@kWarenLagerPlatz"], a["@fAnzahl"] }),
                Is.EqualTo(new[] { new object[] { 30, 4.0 }, new object[] { 30, 3.0 } }));
        }

        /// <summary>
        /// The return statuses' settings show only the top-level statuses, in their nPos order.
        /// </summary>
        [Test]
        public void RetourenStatusEinstellungen_ShowsTheTopLevelStatusesInTheirOrder()
        {
            Database((sql, p) =>
            {
                // Answered only for the exact query: parents below zero, ordered by nPos.
                if (sql == "SELECT * FROM tRTMStatus WHERE kRTMStatusParent < 0 ORDER BY nPos")
                {
                    var table = FakeConnection.Row("kRTMStatus", 1, "kRTMStatusParent", -1, "cName", "Angekündigt", "nPos", 1);
                    table.Rows.Add(2, -1, "Eingegangen", 2);
                    return table;
                }
                return null;
            });
            var namen = new List<string>();
            int result = 1;

            // The look reads the statuses from the RetoureStatus window's DataSource before the
            // helper closes it.
            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_RetourenStatusEinstellungen("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                dialog => namen.AddRange(((melveFen.Forms.Retouren.RetoureStatus)dialog).DataSource.Select(status => status.cName)));

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "RetoureStatus" }));
            Assert.That(namen, Is.EqualTo(new[] { "Angekündigt", "Eingegangen" }));
        }

        /// <summary>
        /// A user holding the goods-in right gets the Wareneingang window with the warehouses in
        /// its combo box.
        /// </summary>
        [Test]
        public void Wareneingang_OpensTheGoodsInOnTheWarehousesForAUserWithTheRight()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            Database((sql, p) =>
            {
                // The rights query returns WARENEINGANG, so the user holds the goods-in right.
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                    return FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.WARENEINGANG);
                if (sql == "SELECT * FROM tWarenLager")
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Lager1");
                return null;
            });
            // Cleared before the call so rights read by an earlier test do not decide this one.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            var lager = new List<string>();
            int result = 1;

            List<string> dialoge;
            try
            {
                // The look reads the items of cbLager as text.
                dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_Wareneingang("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                    dialog => lager.AddRange(((ComboBox)dialog.Controls.Find("cbLager", true).Single()).Items.Cast<object>().Select(l => l.ToString())));
            }
            finally
            {
                // The rights read for the user stay until cleared; other tests' users hold others.
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "Wareneingang" }));
            // One warehouse row, one entry in the combo box.
            Assert.That(lager, Is.EqualTo(new[] { "Lager1" }));
        }

        /// <summary>
        /// Without the right, a window titled with the missing-permission text shows instead of the
        /// goods-in.
        /// </summary>
        [Test]
        public void Wareneingang_WithoutTheRight_ShowsTheMissingRightInsteadOfTheGoodsIn()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // No answer for the rights query, so the user holds no rights.
            Database((sql, p) => sql == "SELECT * FROM tWarenLager" ? FakeConnection.Row("kWarenLager", 2, "cName", "Lager1") : null);
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            var titel = new List<string>();
            int result = 1;

            List<string> dialoge;
            try
            {
                dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_Wareneingang("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                    dialog => titel.Add(dialog.Text));
            }
            finally
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Has.None.EqualTo("Wareneingang"));
            // The one window shown is the missing-permission notice, recognised by its title.
            Assert.That(titel, Is.EqualTo(new[] { melveFen.Forms.WarenLagerVerwaltung.Properties.WarenLagerVerwaltungResources.Wareneingang_HatBenutzerRecht_Fehlende_Berechtigung }));
        }

        /// <summary>
        /// A list of article keys given as text opens the goods-in with those articles; a key that
        /// is no number becomes 0.
        /// </summary>
        [Test]
        public void WareneingangArtikelListe_ListsTheGivenArticles_AKeyThatIsNoNumberAsNone()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            string abfrage = null;
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                    return FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.WARENEINGANG);
                if (sql.StartsWith("SELECT * FROM tWarenLager"))
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Lager1");
                // Captures the article query so the written key list can be checked.
                if (sql.Contains("FROM vStandardArtikel AS tArtikel") && sql.Contains("tartikel.kArtikel IN ("))
                {
                    abfrage = sql;
                    return FakeConnection.Row("kArtikel", 12, "cArtNr", "A-12", "cArtikelbezeichnung", "Mutter", "nIstTeilmengenArtikel", 0, "nMenge", 1.0, "kWarenlager", 2,
                        "kLieferantenBestellungPos", 0, "kGutschriftPos", 0, "cCharge", "", "dMHD", "", "cKommentar", "", "dLieferdatum", "01.12.2026", "nNichtUebernommen", -1);
                }
                return null;
            });
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            string artikel = null;
            // Registered before the call; it reads the article number of the first object in
            // lvAuswahl.
            RetourenEinstellungenTests.WhenShown<melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Wareneingang>(form =>
                artikel = ((talteNor.cylatroListViewEx.cylatroListViewEx)form.Controls.Find("lvAuswahl", true).Single()).GetObjectAt(0).GetStringOrDefault("cArtNr", null));

            int result;
            try
            {
                // "12, x": 12 stays and x becomes 0, so the query holds IN (12,0); the fake
                // answers with article 12 whatever the list.
                result = new CQuadeDor().CYLATRO_WareneingangArtikelListe("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "12, x");
            }
            finally
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }

            Assert.That(result, Is.EqualTo(0));
            Assert.That(abfrage, Does.Contain("tartikel.kArtikel IN (12,0)"));
            // A-12 in the selection list shows the answered article was loaded.
            Assert.That(artikel, Is.EqualTo("A-12"));
        }

        /// <summary>
        /// Editing a batch article's position takes quantity, batch and serial numbers into the
        /// preview, but the first OK with a serial number missing only warns.
        /// </summary>
        [Test]
        public void WareneingangArtikel_TakesQuantityBatchAndSerialNumbersIntoThePreview_OnlyOnceEverySerialNumberIsFilled()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // A substituted message service is loaded so the serial-number warning can be counted;
            // the finally loads the real service back.
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new RetourenEinstellungenTests.Meldungen(meldungen) });
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                    return FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.WARENEINGANG);
                if (sql.StartsWith("SELECT * FROM tWarenLager"))
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Lager1");
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "nCharge", 1, "nMHD", 0, "cLagerArtikel", "Y");
                if (sql.Contains("FROM vStandardArtikel AS tArtikel") && sql.Contains("tartikel.kArtikel = @kArtikel"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cArtikelbezeichnung", "Schraube", "nIstTeilmengenArtikel", 0, "nMenge", 1.0, "kWarenlager", 2,
                        "kLieferantenBestellungPos", 0, "kGutschriftPos", 0, "cCharge", "", "dMHD", "", "cKommentar", "", "dLieferdatum", "01.12.2026", "nNichtUebernommen", -1, "kGebinde", 0);
                // Stock figures 7, 3 and 4, answered for article 5 only; lblInfo is expected to
                // show each.
                if (sql.Contains("FROM dbo.vLagerbestandEx WHERE kArtikel = @kArtikel") && Equals(p["@kArtikel"], 5))
                    return FakeConnection.Row("fLagerbestand", 7m, "fReserviert", 3m, "fVerfuegbar", 4m);
                return null;
            });
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            string info = null;
            var ergebnisNachErstemOk = DialogResult.Abort;
            prireTec.cylatroObject position = null;
            RetourenEinstellungenTests.WhenShown<melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Wareneingang>(form =>
            {
                // Registered before the double click below opens the edit dialog, so its work is
                // ready when the dialog shows.
                RetourenEinstellungenTests.WhenShown<melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.WareneingangEditPosition>(edit =>
                {
                    info = edit.Controls.Find("lblInfo", true).Single().Text;
                    ((NumericUpDown)edit.Controls.Find("tbMenge", true).Single()).Value = 2;
                    edit.Controls.Find("tbCharge", true).Single().Text = "L-7";
                    // Quantity 2 gives two serial-number rows; only the first is filled before the
                    // first OK.
                    var seriennummern = (DataGridView)edit.Controls.Find("lvSeriennummern", true).Single();
                    seriennummern.Rows[0].Cells[0].Value = "SN-1";
                    var ok = ((privaNix.cylatroDialogFooter)edit.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.Ok);
                    ok.PerformClick();
                    // After that OK the dialog has not closed: DialogResult stays None.
                    ergebnisNachErstemOk = edit.DialogResult;
                    seriennummern.Rows[1].Cells[0].Value = "SN-2";
                    // Second OK, both serial numbers filled, takes the position.
                    ok.PerformClick();
                });
                var auswahl = (talteNor.cylatroListViewEx.cylatroListViewEx)form.Controls.Find("lvAuswahl", true).Single();
                auswahl.SelectedIndices.Add(0);
                // A double click on the selected article opens the edit dialog; OnDoubleClick is
                // protected, so it is invoked by reflection.
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(auswahl, new object[] { EventArgs.Empty });
                // The first preview object is the taken position; its Tag holds the serial
                // numbers.
                position = ((talteNor.cylatroListViewEx.cylatroListViewEx)form.Controls.Find("lvWareneingangVorschau", true).Single()).GetObjectAt(0);
            });

            int result;
            try
            {
                result = new CQuadeDor().CYLATRO_WareneingangArtikel("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5);
            }
            finally
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new RetourenEinstellungenTests.Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(result, Is.EqualTo(0));
            Assert.That(info, Does.Contain(" 7").And.Contain(" 3").And.Contain(" 4"));
            Assert.That(ergebnisNachErstemOk, Is.EqualTo(DialogResult.None));
            // Exactly one serial-number warning, from the first OK.
            NSubstitute.SubstituteExtensions.Received(meldungen, 1).ShowMessage(melveFen.Forms.WarenLagerVerwaltung.Properties.WarenLagerVerwaltungResources.WareneingangEditPosition_cylatroDialogFooter1_ClickedOK_Bitte_prüfen_Sie_ob_alle_Seriennummern_gefüllt_sind_,
                NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton>(), NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>());
            Assert.That(new object[] { position.GetDoubleOrDefault("nMenge"), position.GetStringOrDefault("cCharge", null) }, Is.EqualTo(new object[] { 2.0, "L-7" }));
            Assert.That(((prireTec.cylatroObjectList<prireTec.cylatroObject>)position.Tag).Select(s => s.GetStringOrDefault("cSeriennummer", null)), Is.EqualTo(new[] { "SN-1", "SN-2" }));
        }

        /// <summary>
        /// Entering more than the credit note left open sets the quantity back to the open amount
        /// and says why.
        /// </summary>
        [Test]
        public void WareneingangGutschrift_SetsAQuantityAboveWhatTheCreditNoteLeftOpenBackToThatAndSaysWhy()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var meldungen = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new RetourenEinstellungenTests.Meldungen(meldungen) });
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                    return FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.WARENEINGANG);
                if (sql.StartsWith("SELECT * FROM tWarenLager"))
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Lager1");
                if (sql.StartsWith("SELECT cGutschriftNr FROM dbo.tgutschrift"))
                    return FakeConnection.Row("cGutschriftNr", "GU-3");
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "nCharge", 1, "nMHD", 0, "cLagerArtikel", "N");
                // nNichtUebernommen 2.0 against nAufLieferschein 3.0; the quantity starts at 2 and
                // is set back to 2.
                if (sql.Contains("GutschriftpositionenFuerWareneingang"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cArtikelbezeichnung", "Schraube", "nMenge", 2.0, "nGutgeschrieben", 2.0, "nAufLieferschein", 3.0,
                        "nBereitsGeliefert", 0.0, "nNichtUebernommen", 2.0, "kGutschriftPos", 9, "nLagerInaktiv", 0, "cCharge", "", "dMHD", "", "dLieferdatum", "01.12.2026");
                return null;
            });
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            var mengen = new List<decimal>();
            prireTec.cylatroObject position = null;
            RetourenEinstellungenTests.WhenShown<melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Wareneingang>(form =>
            {
                RetourenEinstellungenTests.WhenShown<melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.WareneingangEditPosition>(edit =>
                {
                    var menge = (NumericUpDown)edit.Controls.Find("tbMenge", true).Single();
                    mengen.Add(menge.Value);
                    menge.Value = 5;
                    // OnLeave is protected and is invoked by reflection to run the quantity check
                    // after 5 is entered.
                    typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(menge, new object[] { EventArgs.Empty });
                    mengen.Add(menge.Value);
                    edit.Controls.Find("tbCharge", true).Single().Text = "L-1";
                    ((privaNix.cylatroDialogFooter)edit.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                });
                var auswahl = (talteNor.cylatroListViewEx.cylatroListViewEx)form.Controls.Find("lvAuswahl", true).Single();
                auswahl.SelectedIndices.Add(0);
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(auswahl, new object[] { EventArgs.Empty });
                position = ((talteNor.cylatroListViewEx.cylatroListViewEx)form.Controls.Find("lvWareneingangVorschau", true).Single()).GetObjectAt(0);
            });

            int result;
            try
            {
                result = new CQuadeDor().CYLATRO_WareneingangGutschrift("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 3);
            }
            finally
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new RetourenEinstellungenTests.Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(result, Is.EqualTo(0));
            // 2 before and 2 after: the entered 5 was set back.
            Assert.That(mengen, Is.EqualTo(new[] { 2m, 2m }));
            // One message, the warning about booking more than was sent.
            NSubstitute.SubstituteExtensions.Received(meldungen, 1).ShowMessage(melveFen.Forms.WarenLagerVerwaltung.Properties.WarenLagerVerwaltungResources.WareneingangEditPosition_tbMenge_Leave_Achtung__Sie_versuchen_mehr_einzubuchen__als_Sie_versendet_haben__Nutzen_Sie_dazu_den_freien_Wareneingang_,
                NSubstitute.Arg.Any<string>(), NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton>(), NSubstitute.Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), NSubstitute.Arg.Any<bool>());
            // The position is taken with the corrected 2.0 and batch L-1.
            Assert.That(new object[] { position.GetDoubleOrDefault("nMenge"), position.GetStringOrDefault("cCharge", null) }, Is.EqualTo(new object[] { 2.0, "L-1" }));
        }

        /// <summary>
        /// A partial credit note number opens the lookup; the credit note chosen there is the one
        /// whose positions are then listed.
        /// </summary>
        [Test]
        public void Wareneingang_FindingACreditNote_TakesTheOneChosenInItsLookup_AndListsThatCreditNotesPositions()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            object gesucht = null;
            string suchbegriff = null;
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                    return FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.WARENEINGANG);
                if (sql.StartsWith("SELECT * FROM tWarenLager"))
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Lager1");
                if (sql.StartsWith("SELECT TOP (@nLetzte) tGutschrift.kGutschrift"))
                {
                    suchbegriff = (string)p["@cSuche"];
                    // The lookup query gets the typed text as @cSuche and returns the one credit
                    // note GU-3.
                    return FakeConnection.Row("kGutschrift", 3, "cGutschriftNr", "GU-3", "dErstellt", new DateTime(2026, 12, 1), "fPreis", 12.5m,
                        "cKundenNr", "K-7", "cFirma", "Holz AG", "cVorname", "Eva", "cName", "Muster");
                }
                if (sql.Contains("GutschriftpositionenFuerWareneingang"))
                {
                    // A credit note that is not found opens the lookup again: only GU-3 has positions.
                    gesucht = p["@cGutschriftNummer"];
                    // Any number but GU-3 gets no positions, which would open the lookup again.
                    if (!Equals(gesucht, "GU-3"))
                        return null;
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cArtikelbezeichnung", "Schraube", "nMenge", 2.0, "nGutgeschrieben", 2.0, "nAufLieferschein", 2.0,
                        "nBereitsGeliefert", 0.0, "nNichtUebernommen", 2.0, "kGutschriftPos", 9, "nLagerInaktiv", 0, "cCharge", "", "dMHD", "", "dLieferdatum", "01.12.2026");
                }
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "nCharge", 0, "nMHD", 0, "cLagerArtikel", "N");
                return null;
            });
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            string kunde = null;
            RetourenEinstellungenTests.WhenShown<melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Wareneingang>(form =>
            {
                RetourenEinstellungenTests.WhenShown<melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.GutschriftNachschlagen>(suche =>
                {
                    var gutschriften = (ListView)suche.Controls.Find("lvGutschriften", true).Single();
                    // The third column of the lookup row holds the company of the customer.
                    kunde = gutschriften.Items[0].SubItems[2].Text;
                    gutschriften.Items[0].Selected = true;
                    ((Button)suche.Controls.Find("btnOK", true).Single()).PerformClick();
                });
                ((RadioButton)form.Controls.Find("rbGutschrift", true).Single()).Checked = true;
                // Only the prefix GU is typed; the find button then opens the lookup handled
                // above.
                form.Controls.Find("tbGutschrift", true).Single().Text = "GU";
                ((Button)form.Controls.Find("btnGutschriftFinden", true).Single()).PerformClick();
            });

            int result;
            try
            {
                result = new CQuadeDor().CYLATRO_Wareneingang("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }

            Assert.That(result, Is.EqualTo(0));
            // The messages after the expected values say which step went wrong.
            Assert.That(suchbegriff, Is.EqualTo("GU"), "the lookup searches for what was typed");
            Assert.That(kunde, Is.EqualTo("Holz AG"));
            Assert.That(gesucht, Is.EqualTo("GU-3"), "the goods-in lists the positions of the credit note chosen");
        }

        /// <summary>
        /// The receipts archive filters by supplier and sets the selected receipt's price from the
        /// article's purchase price.
        /// </summary>
        [Test]
        public void Wareneingangsarchiv_FindsTheReceiptsOfTheSupplierEntered_AndSetsTheSelectedOnesPriceToTheArticlesAveragePrice()
        {
            Database((sql, p) =>
            {
                // Only the archive query is answered; anything else gets null.
                if (!sql.StartsWith("SELECT tWarenLagerEingang.kWarenLagerEingang"))
                    return null;
                var table = FakeConnection.Row("kWarenLagerEingang", 12, "kArtikel", 5, "fAnzahl", 3.0, "cArtNr", "A-5", "cFirma", "Müller", "cWarenLager", "Lager1", "dErstellt", new DateTime(2026, 12, 1));
                // With an empty supplier filter a second receipt (article A-6) comes back; any
                // other filter gets only receipt 12.
                if ((string)p["@cLieferant"] == "")
                    table.Rows.Add(11, 6, 2.0, "A-6", "Schmidt", "Lager1", new DateTime(2026, 11, 30));
                return table;
            });
            var zeilen = new List<string[]>();
            int result = 1;

            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_Wareneingangsarchiv("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                dialog =>
                {
                    var liste = Alle<DataGridView>(dialog).Single();
                    // Column 3 of each row holds the article number.
                    Func<string[]> artikel = () => liste.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[3].Value).ToArray();
                    zeilen.Add(artikel());
                    // Typing in tbLieferant reruns the search with the typed text as @cLieferant,
                    // leaving only A-5.
                    dialog.Controls.Find("tbLieferant", true).Single().Text = "Mül";
                    zeilen.Add(artikel());
                    liste.Rows[0].Selected = true;
                    // The fourth context-menu item sets fEKEinzel of the selected receipt 12 from
                    // tArtikel.fEKNetto.
                    liste.ContextMenuStrip.Items[3].PerformClick();
                });

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "WareneingangsarchivForm" }));
            Assert.That(zeilen, Is.EqualTo(new[] { new[] { "A-5", "A-6" }, new[] { "A-5" } }));
            // Last is the search after typing, since the first one ran with the empty filter.
            Assert.That(fake.Sent("SELECT tWarenLagerEingang.kWarenLagerEingang").Last()["@cLieferant"], Is.EqualTo("Mül"));
            Assert.That(fake.Sent("UPDATE dbo.tWarenLagerEingang SET fEKEinzel = tArtikel.fEKNetto").Single()["@kWarenLagerEingang"], Is.EqualTo(12));
        }

        /// <summary>
        /// The location chosen in the warehouse selection dialog is what the entry point returns.
        /// </summary>
        [Test]
        public void WarenLagerPlatzSelect_ReturnsTheLocationChosenInTheWarehouse()
        {
            Database((sql, p) =>
            {
                if (sql == "SELECT * FROM tWarenLager WHERE nAktiv = 1 ORDER BY cName")
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Lager1");
                // Locations for warehouse 2 only: A-1 with key 20 and A-2 with key 21.
                if (sql.StartsWith("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager") && (int)p["@kWarenLager"] == 2)
                {
                    var table = FakeConnection.Row("kWarenLagerPlatz", 20, "kWarenLager", 2, "cName", "A-1");
                    table.Rows.Add(21, 2, "A-2");
                    return table;
                }
                return null;
            });
            int result = 0, angeboten = -1;

            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_WarenLagerPlatzSelect("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                dialog =>
                {
                    var plaetze = Alle<ListBox>(dialog).Single();
                    angeboten = plaetze.Items.Count;
                    // Index 1 selects A-2, so the result must be its key 21.
                    plaetze.SelectedIndex = 1;
                    Alle<Button>(dialog).Single(b => b.Text == "OK").PerformClick();
                });

            Assert.That(angeboten, Is.EqualTo(2));
            Assert.That(dialoge, Is.EqualTo(new[] { "WarenLagerAuswahl" }));
            Assert.That(result, Is.EqualTo(21));
        }

        /// <summary>
        /// A correction booking for article 5 lands on the standard warehouse's location without
        /// bin management.
        /// </summary>
        [Test]
        public void KorrekturbuchungenMitArtikel_BooksACorrectionOnTheStandardWarehousesLocation()
        {
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5");
                // The location is kWarenLagerPlatzOhneLagerVerwaltung 20, though the location list
                // also has 19 before it.
                if (sql == "SELECT * FROM tWarenLager WHERE nLagerplatzVerwaltung = 0")
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Lager1", "kWarenLagerPlatzOhneLagerVerwaltung", 20);
                if (sql.StartsWith("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager"))
                {
                    var table = FakeConnection.Row("kWarenLagerPlatz", 19, "kWarenLager", 2, "cName", "Eingang");
                    table.Rows.Add(20, 2, "Standardlagerplatz");
                    return table;
                }
                if (sql.StartsWith("INSERT INTO tWarenLagerEingang "))
                    return FakeConnection.Row("kWarenLagerEingang", 100);
                return null;
            });
            int result = 1;

            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_KorrekturbuchungenMitArtikel("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5),
                dialog =>
                {
                    // Quantity 3; the insert is expected on 20, not the first listed 19, with
                    // kBuchungsart 12.
                    Alle<NumericUpDown>(dialog).Single().Value = 3;
                    Alle<Button>(dialog).Single(b => b.Text == "Buchen").PerformClick();
                });

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "Korrekturbuchungen" }));
            var eingang = fake.Sent("INSERT INTO tWarenLagerEingang ").Single();
            Assert.That(new[] { eingang["@kArtikel"], eingang["@kWarenLagerPlatz"], eingang["@fAnzahl"], eingang["@kBuchungsart"] }, Is.EqualTo(new object[] { 5, 20, 3.0, 12 }));
        }

        /// <summary>
        /// The correction dialog without an article books nothing until an article is loaded by its
        /// number.
        /// </summary>
        [Test]
        public void Korrekturbuchungen_BooksACorrectionOfTheArticleChosenByItsNumber()
        {
            Database((sql, p) =>
            {
                // Only A-5 is found; any other number gets an empty table.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE cArtNr = @cArtNr"))
                    return (string)p["@cArtNr"] == "A-5" ? FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Hemd") : new DataTable();
                if (sql == "SELECT * FROM tWarenLager WHERE nLagerplatzVerwaltung = 0")
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Lager1", "kWarenLagerPlatzOhneLagerVerwaltung", 20);
                if (sql.StartsWith("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager"))
                    return FakeConnection.Row("kWarenLagerPlatz", 20, "kWarenLager", 2, "cName", "Standardlagerplatz");
                if (sql.StartsWith("INSERT INTO tWarenLagerEingang "))
                    return FakeConnection.Row("kWarenLagerEingang", 100);
                return null;
            });
            int result = 1;
            bool buchbarOhneArtikel = true;

            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_Korrekturbuchungen("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                dialog =>
                {
                    var buchen = Alle<Button>(dialog).Single(b => b.Text == "Buchen");
                    Alle<NumericUpDown>(dialog).Single().Value = 3;
                    // Read after a quantity is set: Buchen still stays disabled while no article
                    // is loaded.
                    buchbarOhneArtikel = buchen.Enabled;
                    var laden = Alle<Button>(dialog).Single(b => b.Text == "Laden");
                    // The text box sharing Laden's parent takes the article number.
                    laden.Parent.Controls.OfType<TextBox>().Single().Text = "A-5";
                    laden.PerformClick();
                    buchen.PerformClick();
                });

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "Korrekturbuchungen" }));
            Assert.That(buchbarOhneArtikel, Is.False);
            var eingang = fake.Sent("INSERT INTO tWarenLagerEingang ").Single();
            Assert.That(new[] { eingang["@kArtikel"], eingang["@kWarenLagerPlatz"], eingang["@fAnzahl"] }, Is.EqualTo(new object[] { 5, 20, 3.0 }));
        }

        /// <summary>
        /// The comment copy is a single SQL UPDATE; its text is checked, no rows are needed.
        /// </summary>
        [Test]
        public void AddWarenLagerKommentare_CopiesEachArticlesNewestStorageLocationIntoItsBinsComments()
        {
            // Every query gets null; only the UPDATE's SQL text is checked.
            Database((sql, p) => null);

            Assert.That(new CQuadeDor().CYLATRO_AddWarenLagerKommentare("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));

            // Exactly one UPDATE on tWarenLagerPlatzArtikel, taking cLagerort and cLagerKommentar
            // from the row with the highest tArtikelLagerOrt key.
            var update = fake.Statements.Single(s => s.Key.StartsWith("UPDATE tWarenLagerPlatzArtikel", StringComparison.Ordinal)).Key;
            Assert.That(update, Does.Contain("SET cKommentar_1 = U1.cLagerort, cKommentar_2 = U1.cLagerKommentar")
                .And.Contain("SELECT MAX(tArtikelLagerOrt.kArtikelLagerOrt) FROM tArtikelLagerOrt"));
        }

        /// <summary>
        /// The serial-number tracking lists each number with its warehouse, its status and any
        /// delivery note.
        /// </summary>
        [Test]
        public void Seriennummernverfolgung_ShowsWhereEachSerialNumberStands()
        {
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5");
                if (sql.StartsWith("SELECT tLagerArtikel.*") && (int)p["@kArtikel"] == 5)
                {
                    // Three cases: no order and no delivery position, an order position 7 alone,
                    // and both with delivery note LS-40.
                    var table = FakeConnection.Row("kLagerArtikel", 1, "cSeriennr", "SN-1", "kBestellPos", 0, "kLieferscheinPos", 0, "cWarenlager", "Lager1", "cLieferscheinNr", "");
                    table.Rows.Add(2, "SN-2", 7, 0, "Lager1", "");
                    table.Rows.Add(3, "SN-3", 7, 40, "Lager1", "LS-40");
                    return table;
                }
                return null;
            });
            var zeilen = new List<string>();
            int result = 1;

            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_Seriennummernverfolgung("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5),
                dialog => zeilen.AddRange(Alle<ListView>(dialog).Single().Items.Cast<ListViewItem>()
                    .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))));

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "SeriennummernVerfolgung" }));
            // Status follows the positions: in stock, assigned to an order, delivered.
            Assert.That(zeilen, Is.EqualTo(new[] { "SN-1|Lager1|Im Lager|", "SN-2|Lager1|Auftrag zugeordnet|", "SN-3|Lager1|Geliefert|LS-40" }));
        }

        /// <summary>
        /// The quantity entered for one variation value is added to that value's stock, with one
        /// update.
        /// </summary>
        [Test]
        public void WareneingangVariationen_AddsTheEnteredQuantityToTheVariationValuesStock()
        {
            Database((sql, p) =>
            {
                // Answered only when the query carries exactly two parameters.
                if (sql.StartsWith("SELECT tEigenschaftWert.kEigenschaftWert") && p.Count == 2)
                {
                    var table = FakeConnection.Row("kEigenschaftWert", 31, "cArtNr", "A-5", "cVariation", "Farbe", "cWert", "Rot", "fLagerbestand", 2.0m);
                    table.Rows.Add(32, "A-5", "Farbe", "Blau", 0m);
                    return table;
                }
                return null;
            });
            int result = 1;

            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_WareneingangVariationen("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "5, 6"),
                dialog =>
                {
                    var tabelle = (DataTable)Alle<DataGridView>(dialog).Single().DataSource;
                    // 4 entered for Blau, key 32; Rot gets no quantity, and exactly one stock
                    // update is expected.
                    tabelle.Rows[1]["fMenge"] = 4m;
                    Alle<Button>(dialog).Single(b => b.Text == "Übernehmen").PerformClick();
                });

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "VariationInventur" }));
            var buchung = fake.Sent("UPDATE tEigenschaftWert SET fLagerbestand").Single();
            Assert.That(new[] { buchung["@kEigenschaftWert"], buchung["@fMenge"] }, Is.EqualTo(new object[] { 32, 4m }));
        }

        [Test]
        public void WarenLager_OpensTheWarehouseList()
        {
            // Every query gets null, so the list opens empty; only the window type is asserted.
            Database((sql, p) => null);
            int result = 1;

            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_WarenLager("127.0.0.1,1", "eazybusiness", "sa", "x", 1));

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "WarenLagerVerwaltung" }));
        }

        /// <summary>
        /// In the delivery-order dialog, the second warehouse is moved one up, written as a single
        /// tWarenLager update.
        /// </summary>
        [Test]
        public void WarenLagerAuslieferungsReihenfolge_MovesTheChosenWarehouseOneUp()
        {
            Database((sql, p) =>
            {
                if (sql.Contains("FROM tWarenlager WHERE (kFirma"))
                {
                    // Two warehouses by priority: Lager1 at 1, Halle 2 at 2.
                    var table = FakeConnection.Row("kWarenLager", 2, "cWarenLagerNR", "L1", "cName", "Lager1", "nAuslieferungsPrio", 1, "kWareLagert", 2);
                    table.Rows.Add(3, "L2", "Halle 2", 2, 3);
                    return table;
                }
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE"))
                    return FakeConnection.Row("kWarenLager", 3, "cName", "Halle 2", "nAuslieferungsPrio", 2);
                if (sql == "SELECT TOP 0 * FROM tWarenLager")
                    return Spalten(WarenLagerSpalten);
                return null;
            });
            int result = 1;

            var reihenfolge = new List<string>();

            // A window that the look opens gets a timer of its own: the outer one does not tick while its look runs.
            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_WarenLager("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                liste => reihenfolge.AddRange(SchliesseDialoge(
                    () => ((Button)liste.GetType().GetField("buttonAuslieferungsReihenfolge", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(liste)).PerformClick(),
                    dialog =>
                    {
                        // Selects Halle 2, key 3, and moves it up; the delivery-order button
                        // behind this was read from a private field of the list window.
                        Alle<talteNor.cylatroListViewEx.cylatroListViewEx>(dialog).Single().SelectedIndices.Add(1);
                        Alle<Button>(dialog).Single(b => b.Name == "btnUp").PerformClick();
                    })));

            Assert.That(result, Is.EqualTo(0));
            Assert.That(new[] { dialoge, reihenfolge }, Is.EqualTo(new[] { new[] { "WarenLagerVerwaltung" }, new[] { "WarenLagerAuslieferungsReihenfolge" } }));
            var update = fake.Sent("UPDATE tWarenLager SET").Single();
            // The one update writes key 3 and 1 as @p1, its priority after moving up from 2.
            Assert.That(new[] { update["@pk0"], update["@p1"] }, Is.EqualTo(new object[] { 3, 1 }));
        }

        /// <summary>
        /// Loads a WMS warehouse into the edit dialog and checks its fields and which stored
        /// options stay off.
        /// </summary>
        [Test]
        public void WarenLagerEdit_ShowsTheStoredWmsWarehouseAndKeepsItsUnlicensedOptionsOff()
        {
            Database((sql, p) =>
            {
                // nLagerplatzVerwaltung 1 is shown as the WMS type.
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE"))
                    return FakeConnection.Row("kWarenLager", 4, "cName", "Halle 2", "cKuerzel", "H2", "nLagerplatzVerwaltung", 1, "nFulfillment", 0, "cStrasse", "Am Hafen 3");
                // All four options are stored as 1; the asserts expect two of them checked and
                // rolling picking and MHD unchecked.
                if (sql.Contains("FROM tWarenLagerOptionen"))
                    return FakeConnection.Row("kWarenLager", 4, "nRollendeKommissionierung", 1, "nMHD", 1, "nEazyShipping", 1, "nVerpackenAnmerkung", 1);
                return null;
            });
            // The dialog is built directly here, not through an entry point, so the connection is
            // set up by hand first.
            prireTec.DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            melveFen.WawiKern.WawiKernStartup.Run(0, false);

            using (var dialog = new melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung.WarenLagerEdit(4))
            {
                Func<string, Control> control = name => dialog.Controls.Find(name, true).Single();
                Assert.That(new[] { control("txtName").Text, control("txtKuerzel").Text, control("txtStrasse").Text }, Is.EqualTo(new[] { "Halle 2", "H2", "Am Hafen 3" }));
                Assert.That(((talteNor.cylatroListViewEx.cylatroComboBoxFilterItem)((ComboBox)control("cmbLagerTyp")).SelectedItem).Value, Is.EqualTo("WMS"));
                Assert.That(((CheckBox)control("chkEazyShipping")).Checked && ((CheckBox)control("chkanmerkungeigeben")).Checked, Is.True);
                var rollendeKommissionierung = (CheckBox)control("chkRollendeKommissionierung");
                Assert.That(rollendeKommissionierung.Checked || ((CheckBox)control("chkMHDAktiv")).Checked, Is.False);
                // The rolling-picking caption is expected to end in " ({0})", its placeholder
                // unfilled.
                Assert.That(rollendeKommissionierung.Text, Does.EndWith(" ({0})"));
            }
        }

        /// <summary>
        /// Changing one option in the goods-in options of a WMS warehouse writes that option and
        /// the unchanged ones as loaded.
        /// </summary>
        [Test]
        public void WarenLagerEdit_WareneingangOptionen_SavesTheWmsWarehousesChangedOptionWithTheOthersAsTheyWere()
        {
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE"))
                    return FakeConnection.Row("kWarenLager", 4, "cName", "Halle 2", "nLagerplatzVerwaltung", 1);
                // The list's query is a hidden string: the record layer sends its placeholder.
                if (sql.StartsWith("SELECT COUNT(*) FROM (#544894)"))
                    return FakeConnection.Row("n", 1);
                if (sql.Contains("#544894"))
                    return FakeConnection.Row("#544844", 4, "#545224", "Halle 2", "#545288", "H2", "#545342", "WMS", "#545406", "");
                // Options table layout; the record layer writes the update from these columns.
                if (sql == "SELECT TOP 0 * FROM tWarenLagerOptionen")
                    return Spalten("kWarenLager", "nUseScannerImWE", "nUeberlieferung", "nUeberlieferungNachfragen", "nWEFremdeWarenlagerAnzeigen", "nWePlatzSortierung");
                if (sql.StartsWith("SELECT COUNT(*) FROM tWarenLagerOptionen"))
                    return FakeConnection.Row("n", 1);
                // Stored values: nUeberlieferungNachfragen 1, nWEFremdeWarenlagerAnzeigen 0,
                // nWePlatzSortierung 4.
                if (sql.Contains("FROM tWarenLagerOptionen"))
                    return FakeConnection.Row("kWarenLager", 4, "nUseScannerImWE", 0, "nUeberlieferung", 1, "nUeberlieferungNachfragen", 1, "nWEFremdeWarenlagerAnzeigen", 0, "nWePlatzSortierung", 4);
                return null;
            });
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            int result = 1;

            var bearbeiten = new List<string>();
            var optionen = new List<string>();
            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_WarenLager("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                liste => bearbeiten.AddRange(SchliesseDialoge(
                    () =>
                    {
                        // The first warehouse is selected before the private edit button is
                        // clicked.
                        Alle<talteNor.cylatroListView>(liste).Single().SelectedIndices.Add(0);
                        ((Button)liste.GetType().GetField("buttonEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(liste)).PerformClick();
                    },
                    edit => optionen.AddRange(SchliesseDialoge(
                        () => Alle<Button>(edit).Single(b => b.Name == "btnWareneingangOptionen").PerformClick(),
                        dialog =>
                        {
                            var wms = Alle<TabPage>(dialog).Single(t => t.Name == "tabWMS");
                            // The dialog opens on its WMS tab, and the stored ask-on-overdelivery
                            // shows as rbUeberlieferungQuestion.
                            Assert.That(((TabControl)wms.Parent).SelectedTab, Is.SameAs(wms));
                            Assert.That(Alle<RadioButton>(wms).Single(r => r.Name == "rbUeberlieferungQuestion").Checked, Is.True);
                            // Only the foreign-warehouses option changes, from 0 to 1.
                            Alle<CheckBox>(wms).Single(c => c.Name == "cbWEAusFremdenLaegern").Checked = true;
                            Alle<Button>(dialog).Single(b => b.Name == "btnOK").PerformClick();
                        })))));

            Assert.That(result, Is.EqualTo(0));
            Assert.That(new[] { dialoge, bearbeiten, optionen }, Is.EqualTo(new[] { new[] { "WarenLagerVerwaltung" }, new[] { "WarenLagerEdit" }, new[] { "WarenLagerOptionenWareneingangDialog" } }));
            var update = fake.Statements.Single(s => s.Key.StartsWith("UPDATE tWarenLagerOptionen SET", StringComparison.Ordinal));
            // Finds the @pN placeholder assigned to a column in the UPDATE text and returns that
            // parameter's value, e.g. "[cName] = @p2" gives the value of @p2.
            object Wert(string spalte) => update.Value[System.Text.RegularExpressions.Regex.Match(update.Key, @"\[" + spalte + @"\] = (@p\d+)").Groups[1].Value];
            // Warehouse 4: the changed option 1, the others kept at 1 and 4.
            Assert.That(new[] { update.Value["@pk0"], Wert("nWEFremdeWarenlagerAnzeigen"), Wert("nUeberlieferungNachfragen"), Wert("nWePlatzSortierung") },
                Is.EqualTo(new object[] { 4, 1, 1, 4 }));
        }

        /// <summary>
        /// Renaming a warehouse in its edit dialog writes one update with the new name and the
        /// other fields as loaded.
        /// </summary>
        [Test]
        public void WarenLagerEdit_Speichern_FromTheWarehouseList_UpdatesTheWarehouseWithTheChangedName()
        {
            Database((sql, p) =>
            {
                if (sql == "SELECT TOP 0 * FROM tWarenLager")
                    return Spalten(WarenLagerSpalten);
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE"))
                    return FakeConnection.Row("kWarenLager", 3, "cName", "Halle 1", "cKuerzel", "H1", "nLagerplatzVerwaltung", 0, "nFulfillment", 0,
                        "cStrasse", "Am Hafen 3", "cPLZ", "20457", "cOrt", "Hamburg", "cLand", "Deutschland");
                // The list's query is a hidden string: the record layer sends its placeholder.
                if (sql.StartsWith("SELECT COUNT(*) FROM (#544894)"))
                    return FakeConnection.Row("n", 1);
                if (sql.Contains("#544894"))
                    return FakeConnection.Row("#544844", 3, "#545224", "Halle 1", "#545288", "H1", "#545342", "STD", "#545406", "");
                // Country lookup, case ignored, for the warehouse's cLand.
                if (sql.IndexOf("FROM tLand", StringComparison.OrdinalIgnoreCase) >= 0)
                    return FakeConnection.Row("cName", "Deutschland", "cISO", "DE");
                return null;
            });
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            int result = 1;

            var bearbeiten = new List<string>();
            var dialoge = SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_WarenLager("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                liste => bearbeiten.AddRange(SchliesseDialoge(
                    () =>
                    {
                        Alle<talteNor.cylatroListView>(liste).Single().SelectedIndices.Add(0);
                        ((Button)liste.GetType().GetField("buttonEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(liste)).PerformClick();
                    },
                    edit =>
                    {
                        edit.Controls.Find("txtName", true).Single().Text = "Halle Nord";
                        Alle<Button>(edit).Single(b => b.Text == "Speichern").PerformClick();
                        // Checked inside the look, before the helper closes the dialog.
                        Assert.That(edit.DialogResult, Is.EqualTo(DialogResult.OK));
                    })));

            Assert.That(result, Is.EqualTo(0));
            Assert.That(new[] { dialoge, bearbeiten }, Is.EqualTo(new[] { new[] { "WarenLagerVerwaltung" }, new[] { "WarenLagerEdit" } }));
            var update = fake.Statements.Single(s => s.Key.StartsWith("UPDATE tWarenLager SET", StringComparison.Ordinal));
            object Wert(string spalte) => update.Value[System.Text.RegularExpressions.Regex.Match(update.Key, @"\[" + spalte + @"\] = (@p\d+)").Groups[1].Value];
            // Only cName changes; cKuerzel and cOrt are written as they were loaded.
            Assert.That(new[] { update.Value["@pk0"], Wert("cName"), Wert("cKuerzel"), Wert("cOrt") }, Is.EqualTo(new object[] { 3, "Halle Nord", "H1", "Hamburg" }));
        }

        /// <summary>
        /// Three aisles numbered forward with two digits and prefix G give three bins.
        /// </summary>
        [Test]
        public void WarenLagerPlatzUebersicht_OpensTheBinWizardWhichCreatesTheBinsOfTheRange()
        {
            var plaetze = LagerplatzAssistent(new object[] { "Zahlen_NachVorne", "J", "Zahlen_NachVorne_Typ", "numerisch", "Zahlen_NachVorne_Anzahl_Stellen", "2", "GangPraefix", "G" },
                assistent => ((NumericUpDown)assistent.Controls.Find("numericUpDown1", true).Single()).Value = 3);

            // Three inserts, each sending the single value "4".
            Assert.That(fake.Sent("INSERT INTO tWarenLagerPlatz ").Select(a => a.Values.Single()), Is.EqualTo(new[] { "4", "4", "4" }));
            // Keys 51 to 53 from the insert answer, with the names the following updates write.
            Assert.That(plaetze, Is.EqualTo(new[] { new object[] { 51, "P&nbsp; G01" }, new object[] { 52, "P&nbsp; G02" }, new object[] { 53, "P&nbsp; G03" } }));
        }

        [Test]
        public void LagerplatzAssistent_CountsALetterShelfWithinEachAisle()
        {
            // Letter shelves with prefix R counted upward within each aisle: two aisles times two
            // shelves give four bins, the letters starting over at A in each aisle.
            var plaetze = LagerplatzAssistent(new object[] { "Zahlen_NachVorne", "J", "Zahlen_NachVorne_Typ", "numerisch", "Zahlen_NachVorne_Anzahl_Stellen", "2", "GangPraefix", "G",
                    "Zahlen_NachLinks", "J", "Zahlen_NachLinks_Typ", "alpha", "RegalPraefix", "R", "AnsteigendNachlinks", "J" },
                assistent =>
                {
                    ((NumericUpDown)assistent.Controls.Find("numericUpDown1", true).Single()).Value = 2;
                    ((NumericUpDown)assistent.Controls.Find("numericUpDown4", true).Single()).Value = 2;
                });

            Assert.That(plaetze.Select(p => p[1]), Is.EqualTo(new[] { "P&nbsp; G01-RA", "P&nbsp; G01-RB", "P&nbsp; G02-RA", "P&nbsp; G02-RB" }));
        }

        /// <summary>
        /// Opens the bin wizard from the bin overview of warehouse 4 (its columns as given), lets the entry set the ranges,
        /// shows the preview and takes it over; returns each written bin's key and name.
        /// </summary>
        private List<object[]> LagerplatzAssistent(object[] lagerSpalten, Action<Form> eingabe)
        {
            Database((sql, p) =>
            {
                // The wizard's settings are appended to the warehouse row as further columns, so
                // each test sets its own ranges.
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE"))
                    return FakeConnection.Row(new object[] { "kWarenLager", 4, "cName", "Halle 2", "nLagerplatzVerwaltung", 1, "Warenlager", "Halle 2", "Pfand", "P" }.Concat(lagerSpalten).ToArray());
                if (sql.StartsWith("INSERT INTO tWarenLagerPlatz "))
                    return FakeConnection.Row("kWarenLagerPlatz", 50 + fake.Sent("INSERT INTO tWarenLagerPlatz ").Count);
                return null;
            });
            melveFen.WawiKern.WawiKernStartup.Run(0, false);

            using (var dialog = new melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung.WarenLagerEdit(4))
            {
                // Shown modelessly, so the test keeps control and can select the bin overview tab
                // itself.
                dialog.Show();
                var uebersicht = Alle<melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung.Controls.WarenLagerPlatzUebersicht>(dialog).Single();
                var reiter = (TabPage)uebersicht.Parent;
                ((TabControl)reiter.Parent).SelectedTab = reiter;
                // button1 of the overview opens the wizard modally; the look fills the ranges,
                // previews, then takes the bins over.
                var dialoge = SchliesseDialoge(() => ((Button)uebersicht.Controls.Find("button1", true).Single()).PerformClick(),
                    assistent =>
                    {
                        eingabe(assistent);
                        Alle<Button>(assistent).Single(b => b.Text == "Vorschau").PerformClick();
                        Alle<Button>(assistent).Single(b => b.Text == "Übernehmen").PerformClick();
                    });

                Assert.That(dialoge, Is.EqualTo(new[] { "WarenLagerPlatzAssistent" }));
            }
            // From each bin update: its key @k0 and the one string value containing G0, the bin
            // name.
            return fake.Sent("UPDATE tWarenLagerPlatz SET").Select(a => new[] { a["@k0"], a.Values.OfType<string>().Single(v => v.Contains("G0")) }).ToList();
        }

        /// <summary>
        /// Deleting a warehouse while one of its receipts is on a pick list is refused with one
        /// message and writes nothing.
        /// </summary>
        [Test]
        public void WarenlagerLoeschen_WhileAReceiptOfTheWarehouseIsOnAPickList_RefusesAndBooksNothing()
        {
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE"))
                    return FakeConnection.Row("kWarenLager", 4, "cName", "Halle 2");
                // Receipt 70 of the warehouse appears on a pick list.
                if (sql.Contains("JOIN tPicklistePos"))
                    return FakeConnection.Row("kWarenLagerEingang", 70, "kArtikel", 5, "kWarenLagerPlatz", 9);
                return null;
            });
            melveFen.WawiKern.WawiKernStartup.Run(0, false);

            // No other warehouses are passed.
            using (var dialog = new melveFen.Forms.Einstellungen.Lager.WarenlagerLoeschen(4, Enumerable.Empty<prireTec.classes.solsaTec.cylatroWarenlager>()))
            {
                dialog.Show();
                var texte = new List<string>();
                var meldungen = SchliesseDialoge(() => ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick(),
                    meldung => texte.AddRange(Alle<Control>(meldung).Select(c => c.Text)));

                Assert.That(meldungen, Has.Count.EqualTo(1));
                // The refusal is a message with OK alone (Mono draws its text); the question before booking has Yes, No and Cancel.
                Assert.That(texte, Is.EqualTo(new[] { "OK" }));
                Assert.That(fake.Statements.Select(s => s.Key), Has.None.StartWith("DELETE").And.None.StartWith("UPDATE").And.None.StartWith("INSERT"));
                // After the refusal the dialog is enabled and has no result, so it stays open.
                Assert.That(dialog.Enabled && dialog.DialogResult == DialogResult.None, Is.True);
            }
        }

        /// <summary>
        /// When booking the stock out fails, the delete dialog stays open, enabled and without OK.
        /// </summary>
        [Test]
        public void WarenlagerLoeschen_WhenBookingTheStockOutFails_StaysOpenWithoutOk()
        {
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE"))
                    return FakeConnection.Row("kWarenLager", 4, "cName", "Halle 2");
                // The first delete of the stock-out throws, standing in for a dropped connection.
                if (sql.StartsWith("DELETE tWmsInventurlog"))
                    throw new InvalidOperationException("Verbindung unterbrochen");
                return null;
            });
            melveFen.WawiKern.WawiKernStartup.Run(0, false);

            using (var dialog = new melveFen.Forms.Einstellungen.Lager.WarenlagerLoeschen(4, Enumerable.Empty<prireTec.classes.solsaTec.cylatroWarenlager>()))
            {
                dialog.Show();
                // The question is answered with its first button, Yes; the booking's end comes back through the message loop.
                var meldungen = SchliesseDialoge(() =>
                {
                    ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
                    // Waits up to 200 times 50 ms, 10 s, for the dialog to be enabled again,
                    // pumping messages so the booking's end is processed.
                    for (int i = 0; i < 200 && !dialog.Enabled; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }, meldung => Alle<Button>(meldung).First().PerformClick());

                // Two windows: the question before booking and the error after it.
                Assert.That(meldungen, Has.Count.EqualTo(2), "the question and the error");
                Assert.That(dialog.Enabled && dialog.Visible && dialog.DialogResult == DialogResult.None, Is.True);
            }
        }

        /// <summary>The controls of a type anywhere in the window.</summary>
        private static IEnumerable<T> Alle<T>(Control parent) where T : Control
        {
            // Depth-first: each control is checked before its children, so controls of type T
            // nested in panels or tab pages are found too.
            foreach (Control control in parent.Controls)
            {
                if (control is T found)
                    yield return found;
                foreach (T inner in Alle<T>(control))
                    yield return inner;
            }
        }
    }
}
