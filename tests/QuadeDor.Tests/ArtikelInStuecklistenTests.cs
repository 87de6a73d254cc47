/*
 * Tests the dialog that lists the bills of materials containing an article, using a fake
 * connection that returns two bills. An Idle handler records the listed rows, types a filter text,
 * records the rows again and closes the dialog. The assertions check both lists, the number format
 * of the quantities and that the query was sent once for the article. The connection factory is
 * restored in TearDown, and a one-minute timer keeps the test from hanging.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The bills of materials that hold an article (CYLATRO_ArtikelInStuecklisten): the bills are read for the article
    /// and listed with the article's quantity, its unit and the bill's stock; the filter narrows them by number or name.
    /// </summary>
    [TestFixture]
    public class ArtikelInStuecklistenTests
    {
        /// <summary>
        /// Runs even when an assertion fails, because the finally block below does not reset the
        /// connection.
        /// </summary>
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void ArtikelInStuecklisten_ListsTheBillsThatHoldTheArticle_AndTheFilterNarrowsThem()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (!sql.StartsWith("SELECT Stueckliste.kArtikel", StringComparison.Ordinal))
                    return null;
                // Row builds a one-row table whose column order is fixed by the name and value
                // pairs; the next line appends to it in that order.
                var table = drariLin.Tests.FakeConnection.Row("kArtikel", 20, "cArtNr", "SET-1", "cName", "Tischset", "fAnzahl", 4m, "cEinheit", "Stk", "fLagerbestand", 2m);
                table.Rows.Add(21, "SET-2", "Gartenset", 2.5m, "Stk", 0m);
                return table;
            });
            prireTec.DB.Verbindung = () => fake;
            // Both stay null until the handler runs; alle also serves as the flag that it has
            // already acted.
            string[] alle = null, gefiltert = null;
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<melveFen.Forms.ArtikelVerwaltung.ArtikelInStuecklisten>().FirstOrDefault(f => f.Visible);
                if (dialog == null || alle != null)
                    return;
                var liste = (ListView)dialog.Controls.Find("lvStuecklisten", true).Single();
                // Joins every column's text; kArtikel is not among the columns, so each row starts
                // with the article number.
                Func<string[]> zeilen = () => liste.Items.Cast<ListViewItem>().Select(z => string.Join(" ", z.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                alle = zeilen();
                // The lowercase "garten" still keeps Gartenset, so the filter ignores case.
                dialog.Controls.Find("tbFilter", true).Single().Text = "garten";
                gefiltert = zeilen();
                dialog.Close();
            };
            // Bound: a dialog still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.ArtikelVerwaltung.ArtikelInStuecklisten>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                int result = new CQuadeDor().CYLATRO_ArtikelInStuecklisten("127.0.0.1,1", "Wawi", "sa", "x", 1, 7);

                Assert.That(result, Is.EqualTo(0));
                // 2.5 is shown with the current culture's decimal separator, so the expected text
                // swaps the point for it.
                Assert.That(alle, Is.EqualTo(new[] { "SET-1 Tischset 4 Stk 2", "SET-2 Gartenset 2.5 Stk 0" }.Select(z => z.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))));
                Assert.That(gefiltert, Has.Length.EqualTo(1).And.Some.StartsWith("SET-2 Gartenset"));
                // Single shows that filtering works on rows already loaded and sends no second
                // query.
                Assert.That(fake.Sent("SELECT Stueckliste.kArtikel").Single()["@kArtikel"], Is.EqualTo(7));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
            }
        }
    }
}
