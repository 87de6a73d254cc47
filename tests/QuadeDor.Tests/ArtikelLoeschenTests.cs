/*
 * Drives the article deletion entry point against scripted answers and handles its modal windows
 * from Application.Idle, then checks which windows appeared and which statements were sent. The
 * two deletion tests share Loesche and Datenbank. Datenbank decides the right, the two articles,
 * the open pick list position and the Amazon offer. Loesche points the record layer at that
 * script, clears cached rights and works each window until the entry point returns. The third test
 * calls the deactivation entry point with an empty key between two keys and checks the order of
 * its three writes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The deletion of articles (CYLATRO_ArtikelLoeschen) through the container's delete service: an article on an open
    /// pick list is named and kept, the other is deleted after asking, its Amazon offers marked for deletion and their stock
    /// zeroed; without the right to delete articles no dialog opens.
    /// </summary>
    [TestFixture]
    public class ArtikelLoeschenTests
    {
        /// <summary>
        /// Runs the startup before each test, with the arguments passed as they stand, so every
        /// entry point below finds it done.
        /// </summary>
        [SetUp]
        public void Kern()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
        }

        [TearDown]
        public void Reset()
        {
            // Puts the record layer back on its own factory and drops cached rights, so no later
            // test sees this fixture's scripted connection or a right read from it.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
        }

        /// <summary>Runs the entry point for articles 5 and 6 (6 on an open pick list); the dialog's options are set by <paramref name="optionen"/> and confirmed, every message answered yes. The titles of the windows shown.</summary>
        private static string[] Loesche(drariLin.Tests.FakeConnection fake, Action<Form> optionen, out int result)
        {
            prireTec.DB.Verbindung = () => fake;
            // Rights are cleared before the run so the entry point reads them again from the
            // scripted rights query, not from what an earlier test left.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            var fenster = new System.Collections.Generic.List<string>();
            // The message loop also goes idle inside a modal loop, so this handler reaches windows
            // shown with ShowDialog. Each call names the first visible modal window, works it and
            // closes it by setting DialogResult, so nested windows are handled one after another.
            EventHandler idle = (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null)
                    return;
                fenster.Add(form.Name);
                if (form.Name == "ArtikelLoeschenView")
                    optionen(form);
                // The delete dialog is confirmed with OK; every other window, whether message or
                // question, gets Yes.
                form.DialogResult = form.Name == "ArtikelLoeschenView" ? DialogResult.OK : DialogResult.Yes;
            };
            // Bound: windows still open after a minute are closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                // The article keys are separated by semicolons, 5 and 6 here.
                result = new CQuadeDor().CYLATRO_ArtikelLoeschen("127.0.0.1,1", "Wawi", "sa", "x", 1, "5;6");
                return fenster.ToArray();
            }
            finally
            {
                // Timer and handler are removed even when the entry point throws, so neither
                // outlives the test.
                zeit.Dispose();
                Application.Idle -= idle;
            }
        }

        /// <summary>
        /// Scripted answers for the deletion, chosen by SQL prefix; every statement not listed gets
        /// null. With bDarfLoeschen false the rights query returns null, so the user lacks
        /// RECHT_ARTIKEL_LOESCHEN.
        /// </summary>
        private static drariLin.Tests.FakeConnection Datenbank(bool bDarfLoeschen)
        {
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte", StringComparison.Ordinal))
                    return bDarfLoeschen ? drariLin.Tests.FakeConnection.Row("kRecht", (int)BenutzerRecht.RECHT_ARTIKEL_LOESCHEN) : null;
                if (sql.StartsWith("SELECT kArtikel, cArtNr FROM dbo.tArtikel WHERE kArtikel IN", StringComparison.Ordinal))
                {
                    // Row builds a one-row table from name/value pairs; the second article is
                    // added as a further row in the same column order.
                    var artikel = drariLin.Tests.FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5");
                    artikel.Rows.Add(6, "A-6");
                    return artikel;
                }
                // Only article 6 has a pick list position, with status 20, and the first test
                // expects that to keep it; for article 5 this query gets null.
                if (sql.StartsWith("SELECT * FROM tPicklistePos WHERE kArtikel", StringComparison.Ordinal) && Equals(parameters["@kArtikel"], 6))
                    return drariLin.Tests.FakeConnection.Row("kPicklistePos", 1, "kArtikel", 6, "nStatus", 20);
                // Only article 5 has an Amazon offer mapping, so the offer updates are expected
                // for SKU-5 alone.
                if (sql.StartsWith("SELECT cSellerSKU FROM dbo.pf_amazon_angebot_mapping", StringComparison.Ordinal) && Equals(parameters["@kArtikel"], 5))
                    return drariLin.Tests.FakeConnection.Row("cSellerSKU", "SKU-5");
                return null;
            });
        }

        [Test]
        public void ArtikelLoeschen_KeepsAnArticleOnAnOpenPickList_AndDeletesTheOtherWithItsAmazonOffers()
        {
            var fake = Datenbank(true);
            // The dialog is set to remove the Amazon offers, zero their stock and run no workflow;
            // Loesche confirms it afterwards.
            string[] fenster = Loesche(fake, dialog =>
            {
                ((CheckBox)dialog.Controls.Find("cbAmazonAngeboteEntfernen", true).Single()).Checked = true;
                ((CheckBox)dialog.Controls.Find("cbAmazonBestandNullen", true).Single()).Checked = true;
                ((CheckBox)dialog.Controls.Find("cbWorkflowAusfuehren", true).Single()).Checked = false;
            }, out int result);

            Assert.That(result, Is.EqualTo(0));
            // The dialog, the article that is kept, the question.
            Assert.That(fenster.Length, Is.EqualTo(3));
            Assert.That(fenster[0], Is.EqualTo("ArtikelLoeschenView"));
            // The delete transaction is expected for article 5 only; article 6 stays because of
            // its pick list position.
            Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelBeschreibung").Select(p => p["@kArtikel"]), Is.EqualTo(new[] { 5 }));
            Assert.That(fake.Sent("UPDATE pf_amazon_angebot_ext SET nDelete").Select(p => p["@cSellerSKU"]), Is.EqualTo(new[] { "SKU-5" }));
            // Their stock to send is zero.
            Assert.That(fake.Sent("UPDATE pf_amazon_angebot_ext SET nMaxBestand = 0").Select(p => p["@kArtikel"]), Is.EqualTo(new[] { 5 }));
        }

        [Test]
        public void ArtikelLoeschen_WithoutTheRight_OpensNoDialogAndDeletesNothing()
        {
            // The rights query returns null here, so the user may not delete.
            var fake = Datenbank(false);
            string[] fenster = Loesche(fake, dialog => { }, out int result);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(fenster, Has.None.EqualTo("ArtikelLoeschenView"));
            // Exactly one window still appears without the right, and it is not the delete dialog.
            // No delete transaction may start.
            Assert.That(fenster.Length, Is.EqualTo(1));
            Assert.That(fake.Sent("SET XACT_ABORT ON"), Is.Empty);
        }

        [Test]
        public void ArtikelInaktivSetzenUndAusShopEntfernen_SetsTheArticlesInactive_QueuesTheirDeletionInTheirShops_ThenTakesThemOut()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;

            // The empty entry between the semicolons is expected to be dropped, giving the list
            // (12,34) in every statement.
            Assert.That(new CQuadeDor().CYLATRO_ArtikelInaktivSetzenUndAusShopEntfernen("127.0.0.1,1", "Wawi", "sa", "x", 1, "12;;34"), Is.EqualTo(0));

            // SELECTs are filtered out, so only the writes are counted, in the order they were
            // sent.
            string[] befehle = fake.Statements.Select(s => s.Key.Trim()).Where(s => !s.StartsWith("SELECT", StringComparison.Ordinal)).ToArray();
            Assert.That(befehle, Has.Length.EqualTo(3));
            Assert.That(befehle[0], Is.EqualTo("UPDATE tArtikel SET cAktiv = 'N' WHERE kArtikel in (12,34)"));
            // The queue insert selects from tArtikelShop, so it must come before the DELETE that
            // removes those rows for the articles.
            Assert.That(befehle[1], Does.StartWith("INSERT INTO dbo.tQueue").And.Contains("WHERE dbo.tArtikelShop.kArtikel IN (12,34)"));
            Assert.That(befehle[2], Is.EqualTo("DELETE FROM dbo.tArtikelShop WHERE dbo.tArtikelShop.kArtikel in (12,34)"));
        }
    }
}
