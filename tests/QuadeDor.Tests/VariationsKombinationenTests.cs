/*
 * NUnit tests for the variation-combination dialog and the bulk creation entry points, run against
 * a fake database connection that answers each SQL statement by its leading text. Each test builds
 * the fake with `Datenbank`, then calls an entry point. While that call runs, an
 * `Application.Idle` handler finds the topmost modal window and operates it: it works the dialog,
 * or it answers and records any other window. Afterwards the test checks the parameters of the
 * statements the fake received, using `Sent` with the start of the statement. Every test swaps the
 * static `prireTec.DB.Verbindung`, and the teardown puts it back.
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
    /// Creating variation combinations (CYLATRO_VariationsKombinationenErstellen): the article 7 "A-7" "Tasse" (10.00 net,
    /// 1 kg) has the variations 1 "Farbe" (11 "Rot", 12 "Blau" at 2.50 more) and 2 "Größe" (21 "S" at 0.1 kg more, 22 "L"
    /// at 0.2 kg more); its child 30 "A-7-001" has the combination 90 of "Rot" and "S".
    /// </summary>
    [TestFixture]
    public class VariationsKombinationenTests
    {
        /// <summary>
        /// Runs before each test, so every test starts from the same `WawiKernStartup.Run(0,
        /// false)` call.
        /// </summary>
        [SetUp]
        public void Kern()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
        }

        /// <summary>
        /// Tests replace the static connection delegate with their fake. Restoring
        /// `ConnectionFactory` here keeps a fake from leaking into later tests, even when a test
        /// fails.
        /// </summary>
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// Builds a table whose column types come from the values of the first row, so at least one
        /// row must be given. Later rows must use matching types: `{ 1, "Farbe" }` gives an int
        /// column and a string column.
        /// </summary>
        private static DataTable Zeilen(string[] spalten, params object[][] zeilen)
        {
            var tabelle = new DataTable();
            for (int i = 0; i < spalten.Length; i++)
                tabelle.Columns.Add(spalten[i], zeilen[0][i].GetType());
            foreach (object[] zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }

        /// <summary>
        /// Fake database for article 7. `mitKind` adds the existing child 30 (A-7-001),
        /// `kArtikelMitA7002` makes that article key hold the number A-7-002, and `bestand` is the
        /// parent's stock. The checks run in order and the first matching prefix wins, so a
        /// narrower prefix must stay above a broader one that also matches it.
        /// </summary>
        private static drariLin.Tests.FakeConnection Datenbank(bool mitKind, int kArtikelMitA7002 = 0, double bestand = 0)
        {
            // Counter shared by all key requests of one fake. Each request takes the next number,
            // so the first test sees combination 100, article 101, combination 102, article 103,
            // and so on.
            int schluessel = 100;
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // Must come before the general `tArtikel` query below, whose prefix this one also
                // starts with. It lists the children, which exist only when `mitKind` is set.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE kArtikel IN", StringComparison.Ordinal))
                    return mitKind ? drariLin.Tests.FakeConnection.Row("kArtikel", 30, "cArtNr", "A-7-001", "cName", "Tasse Rot S") : null;
                // A lookup of key 30 answers with the child, pointing at parent 7. Every other
                // `tArtikel` lookup falls through to the parent on the next check.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal) && Equals(parameters["@pk0"], 30))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 30, "cArtNr", "A-7-001", "cName", "Tasse Rot S", "kVaterArtikel", 7);
                // The parent sells at 10.00 net and weighs 1 kg; these are the bases for the price
                // and weight surcharges. `nIstVater` is 1 only when the child exists.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 7, "cArtNr", "A-7", "cName", "Tasse", "fVKNetto", 10.0, "fArtGewicht", 1.0, "kSteuerklasse", 1, "cBarcode", "", "nIstVater", mitKind ? 1 : 0);
                if (sql.StartsWith("SELECT tEigenschaft.kEigenschaft", StringComparison.Ordinal))
                    return Zeilen(new[] { "kEigenschaft", "cName" }, new object[] { 1, "Farbe" }, new object[] { 2, "Größe" });
                if (sql.StartsWith("SELECT teigenschaftwert.kEigenschaftWert", StringComparison.Ordinal))
                    return Zeilen(new[] { "kEigenschaftWert", "kEigenschaft", "fAufpreisNetto", "fGewichtDiff", "cName" },
                        new object[] { 11, 1, 0.0, 0.0, "Rot" }, new object[] { 12, 1, 2.5, 0.0, "Blau" }, new object[] { 21, 2, 0.0, 0.1, "S" }, new object[] { 22, 2, 0.0, 0.2, "L" });
                // Only article 7 has pictures, 61 and 62. These are the two picture keys the
                // picture test expects on each child.
                if (sql.StartsWith("SELECT * FROM tArtikelbildPlattform WHERE kArtikel = @kArtikel ORDER BY", StringComparison.Ordinal) && Equals(parameters["@kArtikel"], 7))
                    return Zeilen(new[] { "kArtikelbildPlattform", "kBild", "kArtikel", "kPlattform", "kShop" }, new object[] { 1, 61, 7, 1, 0 }, new object[] { 2, 62, 7, 1, 0 });
                // The stored child deliberately differs from what the parent would give (name
                // "Becher", 9.00, 1.1 kg). This lets the inherit test see that the name and the
                // price are written anew from the parent.
                if (sql.StartsWith("SELECT tArtikel.kArtikel, tArtikel.cArtNr", StringComparison.Ordinal) && mitKind)
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 30, "cArtNr", "A-7-001", "cName", "Becher", "cBarcode", "", "fVKNetto", 9.0, "fArtGewicht", 1.1,
                        "kEigenschaftKombi", 90, "kSteuerklasse", 1, "fLagerbestand", 0.0);
                // The values of the existing combination 90: Farbe/Rot (11) and Größe/S (21).
                // These match the first new combination, so it counts as already present.
                if (sql.StartsWith("SELECT tEigenschaftKombiWert.kEigenschaft", StringComparison.Ordinal))
                    return Zeilen(new[] { "kEigenschaft", "cEigenschaft", "kEigenschaftWert", "fAufpreisNetto", "fGewichtDiff", "cName" },
                        new object[] { 1, "Farbe", 11, 0.0, 0.0, "Rot" }, new object[] { 2, "Größe", 21, 0.0, 0.1, "S" });
                if (sql.StartsWith("SELECT kArtikel, cArtNr FROM dbo.tArtikel WHERE kArtikel IN", StringComparison.Ordinal) && mitKind)
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 30, "cArtNr", "A-7-001");
                // Reports which of the asked article numbers are already taken. A-7-001 is taken
                // only when the child exists, and A-7-002 is taken by `kArtikelMitA7002` whenever
                // that is above zero.
                if (sql.StartsWith("SELECT kArtikel, cArtNr FROM dbo.tArtikel WHERE cArtNr IN", StringComparison.Ordinal))
                {
                    DataTable vergeben = drariLin.Tests.FakeConnection.Row("kArtikel", 30, "cArtNr", "A-7-001");
                    if (!mitKind)
                        vergeben.Rows.Clear();
                    if (kArtikelMitA7002 > 0)
                        vergeben.Rows.Add(kArtikelMitA7002, "A-7-002");
                    return vergeben;
                }
                if (sql.StartsWith("SELECT TOP 1 fSteuersatz", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("fSteuersatz", "19");
                // Key requests and the article copy share the counter, so keys alternate: the
                // combination takes one number and the copied article the next.
                if (sql.StartsWith("EXEC spGetAndUpdatePK", StringComparison.Ordinal) || sql.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; SELECT * INTO #Artikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("k", schluessel++);
                // The parent's stock sum. A value above zero switches on the two stock rows below,
                // where receipt 40 on storage place 1 holds the whole amount.
                if (sql.StartsWith("SELECT ISNULL(SUM(fAnzahlAktuell), 0) FROM dbo.tWarenLagerEingang", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("f", bestand);
                if (sql.StartsWith("SELECT kWarenLagerPlatz, SUM(fAnzahlAktuell)", StringComparison.Ordinal) && bestand > 0)
                    return drariLin.Tests.FakeConnection.Row("kWarenLagerPlatz", 1, "fAnzahl", bestand);
                if (sql.StartsWith("SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, fAnzahlAktuell FROM tWarenLagerEingang", StringComparison.Ordinal) && bestand > 0)
                    return drariLin.Tests.FakeConnection.Row("kWarenLagerEingang", 40, "kArtikel", 7, "kWarenLagerPlatz", 1, "fAnzahlAktuell", bestand);
                if (sql.StartsWith("UPDATE tWarenLagerEingang SET fAnzahlAktuell", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kWarenLagerAusgang", 41);
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                // Category 4 contains only article 7, so the category entry point works on the
                // same parent as the list entry point.
                if (sql.StartsWith("SELECT kArtikel FROM dbo.tKategorieArtikel WHERE kKategorie = @kKategorie", StringComparison.Ordinal) && Equals(parameters["@kKategorie"], 4))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 7);
                return null;
            });
        }

        /// <summary>Runs the entry point for article 7; <paramref name="bedienen"/> works the dialog once it has loaded and
        /// answers true when it is done; then OK saves. Any other window (a message) is answered with
        /// <paramref name="antwort"/> and, unless that is Yes, the dialog then cancelled. The other windows that opened.</summary>
        private static List<string> Erstellen(drariLin.Tests.FakeConnection fake, Func<Form, bool> bedienen, DialogResult antwort = DialogResult.OK)
        {
            // Stays in place after this method returns; the `TearDown` restores it.
            prireTec.DB.Verbindung = () => fake;
            var fenster = new List<string>();
            bool bedient = false, abbrechen = false;
            // Runs whenever the message loop is idle, so it gets called over and over while the
            // entry point's modal windows are open. Each call performs at most one action.
            EventHandler idle = (sender, e) =>
            {
                // The last open modal, visible form is taken as the one on top. A message shown
                // over the dialog is therefore handled before the dialog itself.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (form == null)
                    return;
                // Any window other than the dialog gets recorded as "Name: Text" and closed with
                // `antwort`. Any answer except Yes marks the dialog for cancelling on a later idle
                // call.
                if (form.Name != "VariationsKombinationenErstellenForm")
                {
                    fenster.Add(form.Name + ": " + form.Text);
                    form.DialogResult = antwort;
                    abbrechen = antwort != DialogResult.Yes;
                    return;
                }
                if (abbrechen)
                {
                    form.DialogResult = DialogResult.Cancel;
                    return;
                }
                // Waits until loading has finished: the create-all button is enabled and neither
                // the form nor its view shows the wait cursor. Acting earlier would work on an
                // empty list.
                if (!form.Controls.Find("btnAlleErstellen", true).Single().Enabled || form.UseWaitCursor || form.Controls.Find("VariationsKombinationenErstellenView", true).Single().UseWaitCursor)
                    return;
                // `bedienen` runs first, and again on later idle calls until it returns true. Only
                // then does a later call press OK, which saves.
                if (!bedient)
                    bedient = bedienen(form);
                else
                    ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
            };
            // Bound: windows still open after 25 seconds are closed (a test may run the dialog twice), and the test fails on what is missing.
            var zeit = new Timer { Interval = 25000 };
            // Closes every modal form still open, nested ones included. The entry point can then
            // return and the assertions report what is missing.
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                // The entry point must return 0 after the dialog closes, whether it was confirmed
                // or cancelled.
                Assert.That(new CQuadeDor().CYLATRO_VariationsKombinationenErstellen("127.0.0.1,1", "Wawi", "sa", "x", 1, 7), Is.EqualTo(0));
            }
            finally
            {
                // Unhooking the handler matters because `Application.Idle` is static: a handler
                // left attached would keep operating windows in later tests.
                zeit.Dispose();
                Application.Idle -= idle;
            }
            return fenster;
        }

        /// <summary>
        /// Presses the create-all button and reports the work as done, so the next idle call
        /// presses OK.
        /// </summary>
        private static bool AlleErstellen(Form dialog)
        {
            ((Button)dialog.Controls.Find("btnAlleErstellen", true).Single()).PerformClick();
            return true;
        }

        [Test]
        public void VariationsKombinationenErstellen_AllCombinationsAreSavedAsChildrenOfTheArticle()
        {
            // No child and no stock, so all four combinations of 2 colours by 2 sizes are new.
            var fake = Datenbank(false);

            List<string> fenster = Erstellen(fake, AlleErstellen);

            Assert.That(fenster, Is.Empty);
            List<IDictionary<string, object>> kopien = fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; SELECT * INTO #Artikel");
            // Every child is a copy of parent 7.
            Assert.That(kopien.Select(p => p["@kArtikel"]), Is.All.EqualTo(7));
            // Pictures are copied only when the checkbox is ticked, which this test does not do.
            Assert.That(fake.Sent("INSERT INTO dbo.tArtikelbildPlattform"), Is.Empty);
            // The numbers continue from the parent's as -001 to -004. Each name is the parent name
            // followed by the value names, in the order Farbe then Größe, so colour varies
            // slowest.
            Assert.That(kopien.Select(p => p["@cArtNr"] + " " + p["@cName"]),
                Is.EqualTo(new[] { "A-7-001 Tasse Rot S", "A-7-002 Tasse Rot L", "A-7-003 Tasse Blau S", "A-7-004 Tasse Blau L" }));
            // Each combination key gets one row per variation. The keys are the even counter
            // values 100 to 106, because every combination key is followed by its article's key.
            Assert.That(fake.Sent("INSERT INTO dbo.tEigenschaftKombiWert").Select(p => p["@kEigenschaftKombi"] + ":" + p["@kEigenschaft"] + "/" + p["@kEigenschaftWert"]),
                Is.EqualTo(new[] { "100:1/11", "100:2/21", "102:1/11", "102:2/22", "104:1/12", "104:2/21", "106:1/12", "106:2/22" }));
            Assert.That(fake.Sent("UPDATE dbo.tArtikel SET kVaterArtikel").Select(p => p["@kVaterArtikel"] + ">" + p["@kArtikel"]), Is.EqualTo(new[] { "7>101", "7>103", "7>105", "7>107" }));
            // The surcharges are added to the parent's values: Blau costs 10 + 2.5 = 12.5, and L
            // weighs 1 + 0.2 = 1.2 kg.
            Assert.That(fake.Sent("UPDATE dbo.tArtikel SET fArtGewicht").Select(p => p["@kArtikel"] + ": " + p["@kEigenschaftKombi"] + " " + p["@fVKNetto"] + " " + p["@fArtGewicht"]),
                Is.EqualTo(new[] { "101: 100 10 1.1", "103: 102 10 1.2", "105: 104 12.5 1.1", "107: 106 12.5 1.2" }));
        }
    
        [Test]
        public void VariationsKombinationenErstellen_WithTheParentsPictures_EachChildGetsThem()
        {
            // With the checkbox ticked, each of the four new children gets both of the parent's
            // pictures.
            var fake = Datenbank(false);

            List<string> fenster = Erstellen(fake, dialog =>
            {
                ((CheckBox)dialog.Controls.Find("cbBilderVomVater", true).Single()).Checked = true;
                return AlleErstellen(dialog);
            });

            Assert.That(fenster, Is.Empty);
            Assert.That(fake.Sent("INSERT INTO dbo.tArtikelbildPlattform").Select(p => p["@kVaterArtikel"] + ">" + p["@kArtikel"] + ": " + p["@kBild0"] + " " + p["@kBild1"]),
                Is.EqualTo(new[] { "7>101: 61 62", "7>103: 61 62", "7>105: 61 62", "7>107: 61 62" }));
        }

        [Test]
        public void VariationsKombinationenErstellen_AnExistingCombinationIsKept_TheNewOnesNumberedOnFromTheChildren()
        {
            // The child with combination 90 (Rot, S) already exists, so only three combinations
            // are new.
            var fake = Datenbank(true);

            List<string> fenster = Erstellen(fake, AlleErstellen);

            Assert.That(fenster, Is.Empty);
            // A-7-001 is taken by the child, so numbering carries on at A-7-002.
            Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; SELECT * INTO #Artikel").Select(p => p["@cArtNr"] + " " + p["@cName"]),
                Is.EqualTo(new[] { "A-7-002 Tasse Rot L", "A-7-003 Tasse Blau S", "A-7-004 Tasse Blau L" }));
            // With fewer combinations, the article keys are 101, 103 and 105.
            Assert.That(fake.Sent("UPDATE dbo.tArtikel SET fArtGewicht").Select(p => p["@kArtikel"]), Is.EqualTo(new[] { 101, 103, 105 }));
            // Creating combinations leaves the existing child's name untouched.
            Assert.That(fake.Sent("UPDATE dbo.tArtikelBeschreibung SET cName"), Is.Empty);
        }

        [Test]
        public void VariationsKombinationenErstellen_TakingTheMarkedChildFromTheParent_WritesItsNameAndPriceAnew()
        {
            var fake = Datenbank(true);

            // Marks the first row of the overview, which is child 30, and inherits from the parent
            // instead of creating all.
            List<string> fenster = Erstellen(fake, dialog =>
            {
                var liste = (DataGridView)dialog.Controls.Find("dgvUebersicht", true).Single();
                liste.Rows[0].Selected = true;
                ((Button)dialog.Controls.Find("btnVererben", true).Single()).PerformClick();
                return true;
            });

            Assert.That(fenster, Is.Empty);
            // The name is rebuilt from the parent and the values, replacing "Becher" with "Tasse
            // Rot S".
            Assert.That(fake.Sent("UPDATE dbo.tArtikelBeschreibung SET cName").Select(p => p["@kArtikel"] + " " + p["@cName"]), Is.EqualTo(new[] { "30 Tasse Rot S" }));
            // The price returns to the parent's 10 plus Rot's surcharge of 0, replacing the
            // child's 9.
            Assert.That(fake.Sent("UPDATE dbo.tArtikel SET fArtGewicht").Select(p => p["@kArtikel"] + " " + p["@fVKNetto"]), Is.EqualTo(new[] { "30 10" }));
            Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; SELECT * INTO #Artikel"), Is.Empty);
        }

        [Test]
        public void VariationsKombinationenErstellen_TheMarkedChildIsDeletedOnceConfirmed()
        {
            var fake = Datenbank(true);

            // Deletes the marked child 30. The confirmation is answered Yes, so the dialog is not
            // cancelled and OK still follows.
            List<string> fenster = Erstellen(fake, dialog =>
            {
                var liste = (DataGridView)dialog.Controls.Find("dgvUebersicht", true).Single();
                liste.Rows[0].Selected = true;
                ((Button)dialog.Controls.Find("btnLoeschen", true).Single()).PerformClick();
                return true;
            }, DialogResult.Yes);

            // The single recorded window is the confirmation question.
            Assert.That(fenster, Has.Count.EqualTo(1));
            Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelBeschreibung").Select(p => p["@kArtikel"]), Is.EqualTo(new[] { 30 }));
            // No combination is saved, because create-all was never pressed.
            Assert.That(fake.Sent("UPDATE dbo.tArtikel SET fArtGewicht"), Is.Empty);
        }

        [Test]
        public void VariationsKombinationenErstellen_AParentWithStock_IsBookedOutWhenConfirmed_ElseNothingIsSaved()
        {
            // Two separate fakes, so each run's statements are checked on their own.
            var bestaetigt = Datenbank(false, bestand: 5);
            var abgelehnt = Datenbank(false, bestand: 5);

            List<string> fenster = Erstellen(bestaetigt, AlleErstellen, DialogResult.Yes);
            // Answering No cancels the dialog, so neither the booking nor the copies are sent.
            Erstellen(abgelehnt, AlleErstellen, DialogResult.No);

            Assert.That(fenster, Has.Count.EqualTo(1));
            // The whole stock of 5 from receipt 40 is booked out before the four children are
            // created.
            Assert.That(bestaetigt.Sent("UPDATE tWarenLagerEingang SET fAnzahlAktuell").Select(p => p["@kWarenLagerEingang"] + " " + p["@fAnzahl"] + " " + p["@kBuchungsart"]), Is.EqualTo(new[] { "40 5 5" }));
            Assert.That(bestaetigt.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; SELECT * INTO #Artikel"), Has.Count.EqualTo(4));
            Assert.That(abgelehnt.Sent("UPDATE tWarenLagerEingang"), Is.Empty);
            Assert.That(abgelehnt.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; SELECT * INTO #Artikel"), Is.Empty);
        }

        [Test]
        public void VariationsKombinationenErstellen_ANumberAnotherArticleHolds_IsNamedAndNothingIsSaved()
        {
            // Article 55 already holds A-7-002, a number one of the new combinations needs.
            var fake = Datenbank(false, 55);

            List<string> fenster = Erstellen(fake, AlleErstellen);

            // The single window names the conflict.
            Assert.That(fenster, Has.Count.EqualTo(1));
            // The number check happens before any key is requested, so nothing at all is written.
            Assert.That(fake.Sent("EXEC spGetAndUpdatePK"), Is.Empty);
            Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; SELECT * INTO #Artikel"), Is.Empty);
        }

        [TestCase(false)]
        [TestCase(true)]
        public void MassenVariationsKombinationenErstellen_CreatesTheMissingCombinationsOfTheListedArticles_OrThoseOfTheCategory(bool kategorie)
        {
            // Same fake as the existing-child test, so only the three missing combinations of
            // article 7 are expected.
            var fake = Datenbank(true);
            prireTec.DB.Verbindung = () => fake;
            var fenster = new List<string>();
            // Presses Create once it is enabled and no wait cursor shows. Any other window is
            // recorded by name only and answered OK.
            EventHandler idle = (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (form == null || form.UseWaitCursor)
                    return;
                if (form.Name == "MassenVariationskombinationenErstellenView")
                {
                    var erstellen = (Button)form.Controls.Find("btnErstellen", true).Single();
                    if (erstellen.Enabled)
                        erstellen.PerformClick();
                    return;
                }
                fenster.Add(form.Name);
                form.DialogResult = DialogResult.OK;
            };
            var zeit = new Timer { Interval = 25000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                // The category 4 call and the list "7;x" both lead to article 7 alone. The test
                // still requires the "x" entry to leave a return of 0.
                Assert.That(kategorie ? new CQuadeDor().CYLATRO_MassenVariationsKombinationenErstellenByKategorie("127.0.0.1,1", "Wawi", "sa", "x", 1, 4)
                    : new CQuadeDor().CYLATRO_MassenVariationsKombinationenErstellenByArtikelList("127.0.0.1,1", "Wawi", "sa", "x", 1, "7;x"), Is.EqualTo(0));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
            }

            // Exactly one other window opens during the run.
            Assert.That(fenster, Has.Count.EqualTo(1));
            Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; SELECT * INTO #Artikel").Select(p => p["@cArtNr"]), Is.EqualTo(new[] { "A-7-002", "A-7-003", "A-7-004" }));
        }
    }
}
