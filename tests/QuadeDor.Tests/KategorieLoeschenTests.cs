/*
 * Deletes category 5 through its entry point against a scripted fake database, then checks the
 * statements the deletion sends. Datenbank answers the reads with a fixed four-category tree, an
 * optional warehouse row and the single article 11. Loesche points the connection at that fake and
 * answers every modal window from the idle event. GeloeschteKategorien collects the category key
 * of each delete batch. SetUp starts the kernel before every test. TearDown puts the connection
 * factory back, so no fake outlives its test.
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
    /// The deletion of a category (CYLATRO_KategorieLoeschen): the category 5 "Tassen" below 2 "Küche" with its
    /// subcategory 7 "Becher"; 9 "Garten" lies outside. The article 11 is only in 5, so it goes with the category.
    /// </summary>
    [TestFixture]
    public class KategorieLoeschenTests
    {
        [SetUp]
        public void Kern()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
        }

        [TearDown]
        public void Reset()
        {
            // Undoes the assignment made in Loesche; without it, a later test in the run would
            // still talk to this test's fake.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary><paramref name="kLagerKategorie"/>: the category a warehouse gives its new articles (0: none).</summary>
        private static drariLin.Tests.FakeConnection Datenbank(int kLagerKategorie)
        {
            // Only the statements matched below get a table; every other statement gets null and
            // is read back afterwards through Sent.
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql == "SELECT * FROM tKategorie")
                {
                    // Row takes alternating column names and values, so the rows added next follow
                    // the order kKategorie, kOberKategorie, cName, nSort. The tree is 2 > 5 > 7,
                    // with 9 at top level.
                    DataTable kategorien = drariLin.Tests.FakeConnection.Row("kKategorie", 2, "kOberKategorie", 0, "cName", "Küche", "nSort", 0);
                    kategorien.Rows.Add(5, 2, "Tassen", 0);
                    kategorien.Rows.Add(7, 5, "Becher", 0);
                    kategorien.Rows.Add(9, 0, "Garten", 0);
                    return kategorien;
                }
                // The warehouse row comes back only if some parameter of the query equals
                // kLagerKategorie. With 7, warehouse 3 gives subcategory 7 to its new articles.
                if (sql.StartsWith("SELECT tWarenLager.kWarenLager", StringComparison.Ordinal) && parameters.Values.Contains(kLagerKategorie))
                    return drariLin.Tests.FakeConnection.Row("kWarenLager", 3, "cName", "Hauptlager", "kKategorieNeuerArtikel", kLagerKategorie);
                // Article 11 is the only article found in the categories being deleted, and its
                // number is A-11.
                if (sql.StartsWith("SELECT DISTINCT kArtikel FROM dbo.tKategorieArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 11);
                if (sql.StartsWith("SELECT kArtikel, cArtNr FROM dbo.tArtikel WHERE kArtikel IN", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 11, "cArtNr", "A-11");
                return null;
            });
        }

        /// <summary>Runs the entry point for category 5; <paramref name="optionen"/> sets the dialog, which is confirmed; every message is closed. The names of the windows shown.</summary>
        private static string[] Loesche(drariLin.Tests.FakeConnection fake, Action<Form> optionen)
        {
            prireTec.DB.Verbindung = () => fake;
            var fenster = new List<string>();
            // On each idle pass the first visible modal form is recorded by name. Only the
            // deletion dialog gets the options. Setting DialogResult then closes whatever modal
            // form is shown, so each message is dismissed too.
            EventHandler idle = (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null)
                    return;
                fenster.Add(form.Name);
                if (form.Name == "KategorieLoeschenView")
                    optionen(form);
                form.DialogResult = DialogResult.OK;
            };
            // Bound: windows still open after a minute are closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                // The last argument is the category to delete. The entry point must return 0 even
                // when it deletes nothing.
                Assert.That(new CQuadeDor().CYLATRO_KategorieLoeschen("127.0.0.1,1", "Wawi", "sa", "x", 1, 5), Is.EqualTo(0));
                return fenster.ToArray();
            }
            finally
            {
                // Both are removed even when the assertion throws, so neither can fire during a
                // later test.
                zeit.Dispose();
                Application.Idle -= idle;
            }
        }

        private static object[] GeloeschteKategorien(drariLin.Tests.FakeConnection fake)
        {
            // Each batch starting with this prefix deletes one category, and its @kKategorie
            // parameter is the key removed.
            return fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tKategorieArtikel").Select(p => p["@kKategorie"]).ToArray();
        }

        [Test]
        public void KategorieLoeschen_DeletesTheCategoryWithItsSubcategories_AndTheArticleInNoOtherCategory()
        {
            var fake = Datenbank(0);
            string[] fenster = Loesche(fake, dialog => { });

            // Only the deletion dialog appears; no message is shown in this case.
            Assert.That(fenster, Is.EqualTo(new[] { "KategorieLoeschenView" }));
            // Article 11 is deleted because it belongs to no category outside 5 and 7.
            Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelBeschreibung").Select(p => p["@kArtikel"]), Is.EqualTo(new[] { 11 }));
            // 5 and its child 7 are deleted, while 2 and 9 are kept; the order is not checked.
            Assert.That(GeloeschteKategorien(fake), Is.EquivalentTo(new[] { 5, 7 }));
        }

        [Test]
        public void KategorieLoeschen_KeepingTheSubcategories_HangsThemUpAndAttachesTheArticleToTheChosenCategory()
        {
            var fake = Datenbank(0);
            Loesche(fake, dialog =>
            {
                ((CheckBox)dialog.Controls.Find("cbUnterkategorienNichtLoeschen", true).Single()).Checked = true;
                var ziel = (ComboBox)dialog.Controls.Find("cmbZielkategorie", true).Single();
                ziel.SelectedItem = ziel.Items.Cast<KeyValuePair<string, string>>().Single(k => k.Key == "9");
            });

            // Instead of being deleted, article 11 is attached to target 9.
            Assert.That(fake.Sent("INSERT INTO dbo.tKategorieArtikel").Select(p => new[] { p["@kKategorie"], p["@kArtikel"] }), Is.EqualTo(new[] { new object[] { 9, 11 } }));
            // Subcategory 7 is hung under 5's parent 2.
            Assert.That(fake.Sent("UPDATE dbo.tKategorie SET kOberKategorie").Select(p => p["@kOberKategorie"]), Is.EqualTo(new[] { 2 }));
            Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelBeschreibung"), Is.Empty);
            // Only 5 itself is deleted.
            Assert.That(GeloeschteKategorien(fake), Is.EqualTo(new[] { 5 }));
        }

        [Test]
        public void KategorieLoeschen_ASubcategoryAWarehouseGivesItsNewArticles_KeepsEverything()
        {
            var fake = Datenbank(7);
            string[] fenster = Loesche(fake, dialog => { });

            // The dialog plus one message; since every window gets OK, the message's contents are
            // not checked.
            Assert.That(fenster.Length, Is.EqualTo(2));
            // Category 7 feeds a warehouse, so the run stops before it even looks up articles.
            Assert.That(fake.Sent("SELECT DISTINCT kArtikel"), Is.Empty);
            Assert.That(GeloeschteKategorien(fake), Is.Empty);
        }
    }
}
