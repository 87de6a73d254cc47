/*
 * Tests the stock history dialog against a fake connection that answers only the bookings query,
 * with one outbound booking. An Idle handler reads the listed rows once, then picks a date and the
 * month filter and closes the dialog. After the entry point returns, the last bookings query sent
 * is checked for the article key and the month bounds. A one-minute timer closes any dialog left
 * open so the test cannot hang.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The stock history of an article (CYLATRO_ArtikelHistory): its bookings are listed, the latest first, and the
    /// month filter asks for the bookings of the chosen date's month only.
    /// </summary>
    [TestFixture]
    public class ArtikelHistoryTests
    {
        [Test]
        public void ArtikelHistory_ListsTheBookings_AndTheMonthFilterAsksForTheMonthOfTheDate()
        {
            var gebucht = new DateTime(2026, 4, 2, 10, 30, 0);
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // Every other statement gets null; only the bookings query is given a row.
                if (!sql.StartsWith("SELECT TOP (@nAnzahl) Buchung.dBuchung", StringComparison.Ordinal))
                    return null;
                return drariLin.Tests.FakeConnection.Row("dBuchung", gebucht, "cBuchungsart", "Auslieferung", "fMenge", -2m, "cLager", "Hauptlager",
                    "cChargenNr", "C1", "dMHD", new DateTime(2027, 1, 31), "fEKEinzel", 1.5m, "cLieferscheinNr", "LS-7", "cBestellNr", "AU-7", "cGutschriftNr", "",
                    "cLieferantenBestellung", "", "cBenutzer", "admin", "cKommentar", "");
            });
            prireTec.DB.Verbindung = () => fake;
            string[] zeilen = null;
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<melveFen.Forms.ArtikelVerwaltung.ArtikelHistory>().FirstOrDefault(f => f.Visible);
                // Idle stays hooked, so the non-null rows act as a flag that the handler has
                // already done its work.
                if (dialog == null || zeilen != null)
                    return;
                // Columns 1, 2, 7 and 8 hold booking type, quantity, delivery note and order
                // number; the decimal -2 shows as "-2".
                zeilen = ((ListView)dialog.Controls.Find("lvBuchungen", true).Single()).Items.Cast<ListViewItem>()
                    .Select(z => z.SubItems[1].Text + " " + z.SubItems[2].Text + " " + z.SubItems[7].Text + " " + z.SubItems[8].Text).ToArray();
                ((DateTimePicker)dialog.Controls.Find("dtpDatum", true).Single()).Value = new DateTime(2026, 2, 14);
                ((ComboBox)dialog.Controls.Find("cbFilter", true).Single()).SelectedIndex = 2;
                // Closing the dialog ends its message loop, so the entry point call below returns.
                dialog.Close();
            };
            // Bound: a dialog still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            // Only fires if the handler never closed the dialog; the assertions then fail on the
            // missing rows.
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.ArtikelVerwaltung.ArtikelHistory>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                int result = new CQuadeDor().CYLATRO_ArtikelHistory("127.0.0.1,1", "Wawi", "sa", "x", 1, 5);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(zeilen, Is.EqualTo(new[] { "Auslieferung -2 LS-7 AU-7" }));
                // Last is used because changing the filter sends the query again after the first
                // load.
                var abfrage = fake.Sent("SELECT TOP (@nAnzahl) Buchung.dBuchung").Last();
                Assert.That(abfrage["@kArtikel"], Is.EqualTo(5));
                // The month filter sets @nAlle to 0, so the date bounds apply.
                Assert.That(abfrage["@nAlle"], Is.EqualTo(0));
                // A date on the 14th gives the 1st of its month as @dVon and the 1st of the next
                // month as @dBis, an upper bound the month itself does not reach.
                Assert.That(abfrage["@dVon"], Is.EqualTo(new DateTime(2026, 2, 1)));
                Assert.That(abfrage["@dBis"], Is.EqualTo(new DateTime(2026, 3, 1)));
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
