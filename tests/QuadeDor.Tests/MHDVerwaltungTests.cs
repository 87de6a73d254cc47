/*
 * Drives the best-before dialog against a fake database that answers only the batch query, with
 * two rows. An Idle handler waits for the dialog to be visible, reads its list once, switches the
 * expiry filter to its second entry and closes the dialog. The test then checks the rows shown and
 * the parameters of both batch queries sent. A one-minute timer closes any dialog left open so
 * that the entry point returns, and the finally block unhooks the handler and restores the
 * connection factory.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The best-before dates of the stock (CYLATRO_MHD_Verwaltung): the batches that expire within the days given are
    /// listed with the days they keep (an expired one says so), and the filter asks for the others.
    /// </summary>
    [TestFixture]
    public class MHDVerwaltungTests
    {
        [Test]
        public void MHD_Verwaltung_ListsTheBatchesThatExpire_AndTheFilterAsksForTheOthers()
        {
            var mhd = new DateTime(2026, 5, 1);
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (!sql.StartsWith("SELECT tArtikel.kArtikel, tArtikel.cArtNr, ISNULL(tArtikelBeschreibung.cName, '') AS cName, tWarenLager.cName", StringComparison.Ordinal))
                    return null;
                // Batch 3 has nTage -2 and is shown as expired, while batch 4 shows its 10 days;
                // fAnzahlAktuell (5 and 4) is the quantity that the list shows.
                var table = drariLin.Tests.FakeConnection.Row("kArtikel", 3, "cArtNr", "M-3", "cName", "Milch", "cLager", "Kühlhaus", "dMHD", mhd, "nTage", -2,
                    "fAnzahlAktuell", 5m, "fEKEinzel", 0.5m, "dErstellt", mhd.AddDays(-20), "fLagerbestand", 9m, "fVerfuegbar", 7m, "fInAuftraegen", 2m);
                // Values go by position in the column order that the Row call set up.
                table.Rows.Add(4, "K-4", "Käse", "Kühlhaus", mhd.AddDays(12), 10, 4m, 3m, mhd.AddDays(-5), 4m, 4m, 0m);
                return table;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] zeilen = null;
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<melveFen.Forms.ArtikelVerwaltung.MHD_Verwaltung>().FirstOrDefault(f => f.Visible);
                // Once zeilen is set, later idle events, such as those while the dialog closes, do
                // nothing.
                if (dialog == null || zeilen != null)
                    return;
                // Sub-items 0, 4 and 5 give article number, days and quantity; for example, batch
                // 4 gives "K-4 10 4".
                zeilen = ((ListView)dialog.Controls.Find("lvChargen", true).Single()).Items.Cast<ListViewItem>()
                    .Select(z => z.SubItems[0].Text + " " + z.SubItems[4].Text + " " + z.SubItems[5].Text).ToArray();
                ((ComboBox)dialog.Controls.Find("cbAblaufen", true).Single()).SelectedIndex = 1;
                dialog.Close();
            };
            // Bound: a dialog still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.ArtikelVerwaltung.MHD_Verwaltung>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                int result = new CQuadeDor().CYLATRO_MHD_Verwaltung("127.0.0.1,1", "Wawi", "sa", "x", 1);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(zeilen, Is.EqualTo(new[] { "M-3 MHD_Verwaltung_abgelaufen 5", "K-4 10 4" }));
                var abfragen = fake.Sent("SELECT tArtikel.kArtikel, tArtikel.cArtNr, ISNULL(tArtikelBeschreibung.cName, '') AS cName, tWarenLager.cName");
                // The first query carries @nAblaufen 1, the dialog's initial filter, and the
                // second carries 0 after SelectedIndex 1. Both keep 30 days and the search "%%".
                Assert.That(abfragen.Select(p => p["@nAblaufen"] + "/" + p["@nTage"] + "/" + p["@cSuche"]), Is.EqualTo(new[] { "1/30/%%", "0/30/%%" }));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
