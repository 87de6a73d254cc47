/*
 * Drives the article account print dialog for article 5 against scripted answers: the article
 * list, three booking kinds and three bookings. The idle handler first sets an end before the
 * start and checks that no printout is built and the hint shows. It then sets a valid period,
 * unchecks the first booking kind, builds the printout and cancels. The assertions trace the stock
 * through it: the 10 received before the period is the start stock, the sale of -3 leaves 7, and
 * the unlisted stocktaking of 4 still counts toward the end stock of 11.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikelkonto;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The print of article accounts (CYLATRO_ArtikelKontoDrucken): the dialog lists the stock articles, refuses a period
    /// that ends before it begins, and its printout carries the start stock, the bookings of the chosen kinds with the
    /// stock after each, the end stock and the sums per kind. (The preview itself needs a printer, which mono here lacks.)
    /// </summary>
    [TestFixture]
    public class ArtikelkontoDruckenTests
    {
        /// <summary>
        /// Bookings in date order: a receipt of 10 before the period, then a sale of -3 with
        /// delivery note and order numbers, then a stocktaking of 4. The last two fall inside the
        /// period.
        /// </summary>
        private static DataTable Buchungen()
        {
            var table = new DataTable();
            table.Columns.Add("dBuchung", typeof(DateTime));
            table.Columns.Add("kBuchungsart", typeof(int));
            table.Columns.Add("cBuchungsart", typeof(string));
            table.Columns.Add("fMenge", typeof(decimal));
            table.Columns.Add("cLager", typeof(string));
            foreach (string column in new[] { "cLieferscheinNr", "cBestellNr", "cGutschriftNr", "cLieferantenBestellung" })
                table.Columns.Add(column, typeof(string));
            table.Rows.Add(new DateTime(2026, 1, 5), 1, "Wareneingang", 10m, "Lager", "", "", "", "");
            table.Rows.Add(new DateTime(2026, 2, 3), 2, "Verkauf", -3m, "Lager", "L-1", "B-1", "", "");
            table.Rows.Add(new DateTime(2026, 2, 10), 3, "Inventur", 4m, "Lager", "", "", "", "");
            return table;
        }

        [Test]
        public void ArtikelKontoDrucken_ListsTheArticle_AndPrintsItsAccountForThePeriodAndKindsChosen()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tArtikel", StringComparison.Ordinal))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "cLagerAktiv", "Y");
                if (sql.StartsWith("SELECT * FROM tBuchungsart", StringComparison.Ordinal))
                {
                    var arten = new DataTable();
                    arten.Columns.Add("kBuchungsart", typeof(int));
                    arten.Columns.Add("cName", typeof(string));
                    // Kinds come in the order 3, 2, 1. The stocktaking, listed first, is the kind
                    // whose bookings are expected to be missing from the printout after the first
                    // entry is unchecked.
                    arten.Rows.Add(3, "Inventur");
                    arten.Rows.Add(2, "Verkauf");
                    arten.Rows.Add(1, "Wareneingang");
                    return arten;
                }
                return sql.StartsWith("SELECT Buchung.dBuchung", StringComparison.Ordinal) ? Buchungen() : null;
            });
            prireTec.DB.Verbindung = () => fake;
            string artikel = null;
            ArtikelkontoAusdruck falscherZeitraum = null, ausdruck = null;
            bool hinweis = false;
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<ArtikelkontoDrucken>().FirstOrDefault(f => f.Visible);
                // artikel is set on the first pass, so the dialog is worked only once.
                if (dialog == null || artikel != null)
                    return;
                artikel = ((ListView)dialog.Controls.Find("lvArtikel", true).Single()).Items[0].Text;
                var von = (DateTimePicker)dialog.Controls.Find("dtpVon", true).Single();
                var bis = (DateTimePicker)dialog.Controls.Find("dtpBis", true).Single();
                von.Value = new DateTime(2026, 3, 1);
                bis.Value = new DateTime(2026, 2, 28);
                // With the end before the start, ErstelleAusdruck is expected to return null and
                // to show lblZeitraumHinweis.
                falscherZeitraum = dialog.ErstelleAusdruck();
                hinweis = dialog.Controls.Find("lblZeitraumHinweis", true).Single().Visible;
                // The start is moved before the end, which makes the period valid and leaves the
                // receipt of 10 before it as start stock.
                von.Value = new DateTime(2026, 2, 1);
                ((CheckedListBox)dialog.Controls.Find("clbBuchungsarten", true).Single()).SetItemChecked(0, false);
                ausdruck = dialog.ErstelleAusdruck();
                ((privaNix.cylatroDialogFooter)dialog.Controls.Find("dialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.Cancel).PerformClick();
            };
            // Bound: a dialog still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<ArtikelkontoDrucken>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                int result = new CQuadeDor().CYLATRO_ArtikelKontoDrucken("127.0.0.1,1", "Wawi", "sa", "x", 1, "5");

                Assert.That(result, Is.EqualTo(0));
                Assert.That(artikel, Is.EqualTo("A-5"));
                Assert.That(falscherZeitraum, Is.Null);
                Assert.That(hinweis, Is.True);
                var zeilen = ausdruck.Zeilen.Select(z => string.Join("|", z)).ToList();
                Assert.That(zeilen, Does.Contain("Artikelkonto_Ausdruck_Anfangsbestand_Label 10"));
                // Rows of six cells are booking lines. The first of them is skipped, and the rest
                // give kind, quantity and stock after the booking; here only the sale, -3 taking
                // 10 to 7.
                var buchungen = ausdruck.Zeilen.Where(z => z.Length == 6).Skip(1).ToList();
                Assert.That(buchungen.Select(z => z[1] + " " + z[2] + " " + z[3]), Is.EqualTo(new[] { "Verkauf -3 7" }));
                // The sixth cell carries the booking's references, both order and delivery note
                // numbers.
                Assert.That(buchungen[0][5], Does.Contain("B-1").And.Contain("L-1"));
                Assert.That(zeilen, Does.Contain("Artikelkonto_Ausdruck_Endbestand_Label 11"));
                // The sums per kind come last and cover only the kinds shown, here the sale alone.
                Assert.That(zeilen.Last(), Is.EqualTo("Verkauf: -3"));
                // The last booking query is expected to get the day after the chosen end as @dBis.
                Assert.That(fake.Sent("SELECT Buchung.dBuchung").Last()["@dBis"], Is.EqualTo(new DateTime(2026, 3, 1)));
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
