/*
 * Tests the EAN pool dialog and the next-EAN and give-back entry points against a FakeConnection
 * that every database call receives through prireTec.DB.Verbindung. The fake picks its answer by
 * the start of the SQL text and by parameter values, and returns null for anything else. The first
 * test drives the modal dialog from Application.Idle: it answers every other modal form with Yes
 * and counts it, reads the list before and after the handed-out box is checked, adds two EANs,
 * deletes two rows and closes the dialog. The second test checks the EAN handed out and the UPDATE
 * that gives it back. Both tests put the connection factory back in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The EAN pool (CYLATRO_EANVerwaltung): the free EANs are listed, the handed-out ones on request; an EAN is added
    /// unless an article already carries it, and a free one is deleted after asking, a handed-out one not.
    /// </summary>
    [TestFixture]
    public class EANVerwaltungTests
    {
        [Test]
        public void EANVerwaltung_ListsThePool_AddsAnEANNoArticleCarries_AndDeletesOnlyAFreeOne()
        {
            // The import date both pool rows share; it only fills the dImportiert column.
            var importiert = new DateTime(2026, 3, 1);
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // The pool query always yields the free EAN with kEAN 1; the handed-out EAN with
                // kEAN 2 and article A-2 is added only when @nVergebene is 1. So the first read
                // shows one row and the read after the checkbox shows two.
                if (sql.StartsWith("SELECT tEAN.kEAN, tEAN.cEAN", StringComparison.Ordinal))
                {
                    var pool = drariLin.Tests.FakeConnection.Row("kEAN", 1, "cEAN", "4006381333931", "nVergeben", false, "dImportiert", importiert, "cArtNr", "");
                    if (Equals(parameters["@nVergebene"], 1))
                        pool.Rows.Add(2, "4000000000002", true, importiert, "A-2");
                    return pool;
                }
                // Only 96385074 is found on an article (B-9). Any other EAN gets null here, which
                // the code under test takes as not carried, as the INSERT assertion shows.
                if (sql.StartsWith("SELECT 0 AS nArt", StringComparison.Ordinal) && Equals(parameters["@cEAN"], "96385074"))
                    return drariLin.Tests.FakeConnection.Row("nArt", 1, "cArtNr", "B-9");
                return null;
            });
            // Every connection the entry point opens is the same fake, which records what is sent.
            prireTec.DB.Verbindung = () => fake;
            string[] frei = null, alle = null;
            int meldungen = 0;
            bool bearbeitet = false;
            // Idle also fires inside modal message loops. That lets this handler answer message
            // boxes that the dialog opens during the clicks below.
            EventHandler idle = (sender, e) =>
            {
                // Any visible modal form other than the dialog is taken as a message. It is
                // counted and closed with Yes, and the dialog script waits until no such form is
                // open.
                var meldung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.Name != "EANVerwaltung");
                if (meldung != null)
                {
                    meldungen++;
                    meldung.DialogResult = DialogResult.Yes;
                    return;
                }
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "EANVerwaltung");
                // The flag lets the dialog script run once, even though Idle fires again and
                // again.
                if (dialog == null || bearbeitet)
                    return;
                bearbeitet = true;
                var liste = (ListView)dialog.Controls.Find("lvEAN", true).Single();
                // Each row becomes its EAN, a space and its article number. The free row has an
                // empty article number, so it reads "4006381333931 ".
                Func<string[]> zeilen = () => liste.Items.Cast<ListViewItem>().Select(z => z.SubItems[0].Text + " " + z.SubItems[1].Text).ToArray();
                frei = zeilen();
                ((CheckBox)dialog.Controls.Find("cbVergebeneAnzeigen", true).Single()).Checked = true;
                alle = zeilen();
                var ean = dialog.Controls.Find("tbEAN", true).Single();
                var hinzufuegen = (Button)dialog.Controls.Find("btnHinzufuegen", true).Single();
                var loeschen = (Button)dialog.Controls.Find("btnLoeschen", true).Single();
                // The first add uses the EAN that article B-9 carries, so it must be refused with
                // a message and not inserted.
                ean.Text = "96385074";
                hinzufuegen.PerformClick();
                // The surrounding spaces are there to show that the EAN is trimmed before the
                // INSERT.
                ean.Text = " 4012345678901 ";
                hinzufuegen.PerformClick();
                // The second row is selected first. Per the assertions it is not deleted, and only
                // the free row at index 0 leads to a DELETE with kEAN 1 after the Yes answer.
                liste.Items[1].Selected = true;
                loeschen.PerformClick();
                liste.Items[1].Selected = false;
                liste.Items[0].Selected = true;
                loeschen.PerformClick();
                dialog.Close();
            };
            // Bound: a dialog still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            // Closes the dialog by name only, which ends the modal call so the assertions can run
            // and report what is missing.
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Name == "EANVerwaltung").ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                // Returns only after the dialog is closed, by the script or by the timer.
                int result = new CQuadeDor().CYLATRO_EANVerwaltung("127.0.0.1,1", "Wawi", "sa", "x", 1);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(frei, Is.EqualTo(new[] { "4006381333931 " }));
                Assert.That(alle, Is.EqualTo(new[] { "4006381333931 ", "4000000000002 A-2" }));
                // The EAN of article B-9 is refused, the handed-out EAN is not deleted, the free one is asked for.
                Assert.That(meldungen, Is.EqualTo(3));
                Assert.That(fake.Sent("INSERT INTO dbo.tEAN").Select(p => p["@cEAN"]), Is.EqualTo(new[] { "4012345678901" }));
                Assert.That(fake.Sent("DELETE FROM dbo.tEAN").Select(p => p["@kEAN"]), Is.EqualTo(new[] { 1 }));
            }
            finally
            {
                // The timer and the Idle handler are removed so they cannot drive forms in later
                // tests.
                zeit.Dispose();
                Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void GetNextEAN_HandsOutTheFirstFreeEANOfThePool_AndGebeEANWiederFrei_GivesItBack()
        {
            // Only the query that hands out the next EAN is answered; the give-back UPDATE gets
            // null and is just recorded.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                sql.StartsWith("WITH e AS (SELECT TOP 1 * FROM tEAN", StringComparison.Ordinal) ? drariLin.Tests.FakeConnection.Row("cEAN", "4006381333931") : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // The out parameter carries the cEAN of the row the fake returned.
                Assert.That(new CQuadeDor().CYLATRO_GetNextEAN("127.0.0.1,1", "Wawi", "sa", "x", 1, out string cEAN), Is.EqualTo(0));
                Assert.That(cEAN, Is.EqualTo("4006381333931"));
                Assert.That(new CQuadeDor().CYLATRO_gebeEANWiederFrei("127.0.0.1,1", "Wawi", "sa", "x", 1, cEAN), Is.EqualTo(0));
                // Exactly one give-back UPDATE must be sent, and it must name the same EAN in
                // @cEAN.
                Assert.That(fake.Sent("UPDATE tEAN SET nVergeben = 0").Single()["@cEAN"], Is.EqualTo("4006381333931"));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
