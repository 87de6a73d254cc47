/*
 * Opens the serial number history for article 7 against a scripted connection that answers only
 * the serial number query, with one number that went out and one still in stock. The idle handler
 * reads the list once, joins each row's cells with bars and closes the window. The test then
 * compares those lines and the article key that was sent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The serial number history of an article (CYLATRO_ArtikelSerienNrHistorie): its serial numbers are listed with the
    /// order and invoice they went out with; one still in stock has neither.
    /// </summary>
    [TestFixture]
    public class ArtikelSeriennrHistorieTests
    {
        [Test]
        public void ArtikelSerienNrHistorie_ListsTheSerialNumbersWithTheirOrderAndInvoice()
        {
            // Order date; the invoice date is one day later.
            var auftrag = new DateTime(2026, 3, 2);
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (!sql.StartsWith("SELECT tLagerArtikel.cSeriennr", StringComparison.Ordinal))
                    return null;
                var table = drariLin.Tests.FakeConnection.Row("cSeriennr", "SN-2", "cBestellNr", "A-100", "dAuftrag", auftrag, "cRechnungsNr", "R-7", "dRechnung", auftrag.AddDays(1));
                // The serial number still in stock has empty numbers and null dates, and the list
                // is expected to show them as four empty cells.
                table.Rows.Add("SN-3", "", DBNull.Value, "", DBNull.Value);
                return table;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] zeilen = null;
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<melveFen.Forms.Amazon.ArtikelSeriennrHistorie>().FirstOrDefault(f => f.Visible);
                // Once zeilen is set the list has been read, so later idle events leave the window
                // alone.
                if (dialog == null || zeilen != null)
                    return;
                zeilen = ((ListView)dialog.Controls.Find("lvSeriennummern", true).Single()).Items.Cast<ListViewItem>()
                    .Select(z => string.Join("|", z.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                dialog.Close();
            };
            // Bound: a dialog still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.Amazon.ArtikelSeriennrHistorie>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                new CQuadeDor().CYLATRO_ArtikelSerienNrHistorie("127.0.0.1,1", "Wawi", "sa", "x", 7, 1);

                // Dates are compared in the current culture's short date form, as ToString("d")
                // gives them.
                Assert.That(zeilen, Is.EqualTo(new[]
                {
                    "SN-2|A-100|" + auftrag.ToString("d") + "|R-7|" + auftrag.AddDays(1).ToString("d"),
                    "SN-3||||"
                }));
                Assert.That(fake.Sent("SELECT tLagerArtikel.cSeriennr").Single()["@kArtikel"], Is.EqualTo(7));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
                // Restored here because the fixture has no TearDown.
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
