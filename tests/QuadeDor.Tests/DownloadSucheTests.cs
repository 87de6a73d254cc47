/*
 * Opens the download search dialog on a fake connection that holds two downloads and their
 * per-language names, and drives the dialog from Application.Idle. Suchen installs the fake and an
 * idle handler that passes each unhandled modal form once to the test's callback and closes it if
 * still open. It then returns the keys the entry point hands back.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The search of the downloads (CYLATRO_DownloadSearchDlg): downloads 12 "handbuch.pdf" (Handbuch / Manual) and 13
    /// "treiber.zip" (Treiber).
    /// </summary>
    [TestFixture]
    public class DownloadSucheTests
    {
        /// <summary>
        /// Kept in a field so a later Suchen call and TearDown can remove the handler; a leftover
        /// handler would keep driving dialogs in other tests.
        /// </summary>
        private EventHandler _idle;

        [TearDown]
        public void Reset()
        {
            Application.Idle -= _idle;
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        private static DataTable Tabelle(string[] spalten, params object[][] zeilen)
        {
            var tabelle = new DataTable();
            foreach (string spalte in spalten)
                tabelle.Columns.Add(spalte, spalte.StartsWith("k") ? typeof(int) : typeof(string));
            foreach (object[] zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }

        private string Suchen(bool select, Action<Form> work)
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // Removes the handler of an earlier Suchen call in the same test before the new one is
            // added.
            Application.Idle -= _idle;
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql == "SELECT * FROM dbo.tDownload")
                    return Tabelle(new[] { "kDownload", "cPfad" }, new object[] { 12, "handbuch.pdf" }, new object[] { 13, "treiber.zip" });
                if (sql == "SELECT * FROM dbo.tDownloadSprache")
                    return Tabelle(new[] { "kDownload", "kSprache", "cName" }, new object[] { 12, 1, "Handbuch" }, new object[] { 12, 2, "Manual" }, new object[] { 13, 1, "Treiber" });
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            _idle = (sender, e) =>
            {
                // A null Tag marks a form not yet handled; setting it to "" below keeps work from
                // running on it again at the next idle event.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.Tag == null);
                if (form == null)
                    return;
                form.Tag = "";
                work(form);
                // Work may already have closed the form through OK; otherwise it is closed here so
                // the modal call returns.
                if (form.Visible)
                    form.Close();
            };
            Application.Idle += _idle;

            Assert.That(new CQuadeDor().CYLATRO_DownloadSearchDlg("srv", "eazybusiness", "sa", "x", select, 1, out string cOut), Is.EqualTo(0));
            return cOut;
        }

        [Test]
        public void CYLATRO_DownloadSearchDlg_FindsTheDownloadsByNameOrFile_AndHandsTheChosenOnesKeysToTheHost()
        {
            string[] gefunden = null, gefundenDatei = null;
            string cOut = Suchen(true, form =>
            {
                var liste = (ListView)form.Controls.Find("lvDownloads", true)[0];
                // Upper-case MANUAL still finds download 12 through its name Manual, so the match
                // ignores case.
                form.Controls.Find("txtSuche", true)[0].Text = "MANUAL";
                // SubItems[1] holds the file and item.Text the name, as the two assertions below
                // read them.
                gefunden = liste.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
                form.Controls.Find("txtSuche", true)[0].Text = ".zip";
                gefundenDatei = liste.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                form.Controls.Find("txtSuche", true)[0].Text = "";
                // With the search cleared both rows are listed again, and selecting both makes OK
                // return keys 12 and 13 as [12,13].
                liste.Items[0].Selected = true;
                liste.Items[1].Selected = true;
                ((Button)form.Controls.Find("btnOk", true)[0]).PerformClick();
            });

            Assert.That(gefunden, Is.EqualTo(new[] { "handbuch.pdf" }), "found by its English name");
            Assert.That(gefundenDatei, Is.EqualTo(new[] { "Treiber" }), "found by its file");
            Assert.That(cOut, Is.EqualTo("[12,13]"));
        }

        [Test]
        public void CYLATRO_DownloadSearchDlg_ClosedWithoutAChoice_OrOnlyLookingUp_HandsTheHostNothing()
        {
            // OK with nothing selected leaves the form open, the idle handler then closes it, and
            // the output is empty.
            Assert.That(Suchen(true, form => ((Button)form.Controls.Find("btnOk", true)[0]).PerformClick()), Is.Empty, "OK without a choice stays open");
            int knoepfe = -1;
            Assert.That(Suchen(false, form =>
            {
                ((ListView)form.Controls.Find("lvDownloads", true)[0]).Items[0].Selected = true;
                // In look-up mode (select false) there is no OK button, and a selected row hands
                // back nothing.
                knoepfe = form.Controls.Find("btnOk", true).Length;
            }), Is.Empty);
            Assert.That(knoepfe, Is.EqualTo(0), "looking up offers no OK");
        }
    }
}
