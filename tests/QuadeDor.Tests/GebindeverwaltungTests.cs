/*
 * Tests drive the packaging-unit dialog of article 7 end to end against a fake connection that
 * answers each statement by its SQL text. Datenbank builds those answers. Bearbeite puts the fake
 * in as the connection factory and calls the entry point. While the dialog runs, its Idle handler
 * closes and counts message boxes and hands the dialog once to the test's action; afterwards the
 * factory is restored. NeuesGebinde and Ok press the dialog's controls as a user would. One test
 * checks listing, adding, removing and saving; the other runs three refused numbers and checks
 * that nothing was written.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using privaNix;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The packaging units of an article (CYLATRO_GebindeverwaltungArtikel): the stored units are listed, a unit is added
    /// and one removed, and OK saves them; numbers with a wrong check digit, twice given or carried by another article
    /// are refused and nothing is saved.
    /// </summary>
    [TestFixture]
    public class GebindeverwaltungTests
    {
        /// <summary>Article 7 with its unit 3 (a box of 12, EAN 4006381333931); article "B-9" carries the EAN 96385074.</summary>
        private static drariLin.Tests.FakeConnection Datenbank()
        {
            // The lambda receives each statement's SQL and parameters; every statement none of the
            // branches match yields null.
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT tEinheitSprache.*", StringComparison.Ordinal))
                {
                    // Unit names Karton and Palette, keys 1 and 2, are the names the tests later
                    // pick in cbEinheit.
                    var einheiten = drariLin.Tests.FakeConnection.Row("kEinheit", 1, "kSprache", 1, "cName", "Karton");
                    einheiten.Rows.Add(2, 1, "Palette");
                    return einheiten;
                }
                if (sql.StartsWith("SELECT * FROM tGebinde WHERE kArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kGebinde", 3, "kArtikel", 7, "cName", "Karton", "fAnzahl", 12.0, "cEAN", "4006381333931", "cUPC", "");
                if (sql == "SELECT TOP 0 * FROM tGebinde")
                {
                    var spalten = drariLin.Tests.FakeConnection.Row("kGebinde", 0, "kArtikel", 0, "cName", "", "fAnzahl", 0.0, "cEAN", "", "cUPC", "");
                    // Clearing drops the row Row added but keeps the columns, so the result
                    // carries only the shape of tGebinde.
                    spalten.Rows.Clear();
                    return spalten;
                }
                if (sql.StartsWith("INSERT INTO tGebinde (", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kGebinde", 4);
                // Only a lookup whose parameters contain 96385074 finds an article, B-9 with key
                // 9; every other number finds none.
                if (sql.StartsWith("SELECT tArtikel.kArtikel, tArtikel.cArtNr, Nummer.cNummer", StringComparison.Ordinal) && parameters.Values.Contains("96385074"))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 9, "cArtNr", "B-9", "cNummer", "96385074");
                return null;
            });
        }

        /// <summary>Opens the dialog of article 7, hands it to <paramref name="bearbeiten"/> once and closes and counts the messages it shows; the entry point's result.</summary>
        private static int Bearbeite(drariLin.Tests.FakeConnection fake, Action<Form> bearbeiten, out int meldungen)
        {
            prireTec.DB.Verbindung = () => fake;
            int gezeigt = 0;
            bool bearbeitet = false;
            EventHandler idle = (sender, e) =>
            {
                // A visible modal form other than the dialog counts as a message; it is closed and
                // counted before anything else, so a message raised by OK cannot stall the run.
                var meldung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.Name != "Gebindeverwaltung");
                if (meldung != null)
                {
                    gezeigt++;
                    meldung.Close();
                    return;
                }
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "Gebindeverwaltung");
                // Idle fires repeatedly, so bearbeitet keeps the action to a single run.
                if (dialog == null || bearbeitet)
                    return;
                bearbeitet = true;
                bearbeiten(dialog);
                // After a refused OK the dialog may still be open; closing it lets the entry point
                // return.
                if (dialog.Visible)
                    dialog.Close();
            };
            // Bound: a dialog still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Name == "Gebindeverwaltung").ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                // The call blocks while the dialog is shown, and the Idle handler does the work
                // meanwhile; 7 is the article the fake's data describes.
                return new CQuadeDor().CYLATRO_GebindeverwaltungArtikel("127.0.0.1,1", "Wawi", "sa", "x", 1, 7);
            }
            finally
            {
                // Assigned in finally, so the count is set even if the entry point throws.
                meldungen = gezeigt;
                zeit.Dispose();
                Application.Idle -= idle;
                // Restoring the factory keeps later tests off this fake.
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        private static void NeuesGebinde(Form dialog, string einheit, decimal anzahl, string ean, string upc)
        {
            ((ComboBox)dialog.Controls.Find("cbEinheit", true).Single()).SelectedItem = einheit;
            ((NumericUpDown)dialog.Controls.Find("nudAnzahl", true).Single()).Value = anzahl;
            dialog.Controls.Find("tbEAN", true).Single().Text = ean;
            dialog.Controls.Find("tbUPC", true).Single().Text = upc;
            ((Button)dialog.Controls.Find("btnHinzufuegen", true).Single()).PerformClick();
        }

        private static void Ok(Form dialog)
        {
            ((cylatroDialogFooter)dialog.Controls.Find("dialogFooter", true).Single()).getButton(cylatroFooterType.OK).PerformClick();
        }

        [Test]
        public void Gebindeverwaltung_ListsTheStoredUnit_AddsOneAndRemovesTheStored_AndOkSavesThem()
        {
            var fake = Datenbank();
            string[] gelistet = null;
            int result = Bearbeite(fake, dialog =>
            {
                var liste = (ListView)dialog.Controls.Find("lvGebinde", true).Single();
                gelistet = liste.Items.Cast<ListViewItem>().Select(z => z.SubItems[0].Text + " " + z.SubItems[1].Text + " " + z.SubItems[2].Text).ToArray();
                NeuesGebinde(dialog, "Palette", 480, "", "036000291452");
                // Item 0 is the stored unit, so removing it should delete key 3, as checked below.
                liste.Items[0].Selected = true;
                ((Button)dialog.Controls.Find("btnEntfernen", true).Single()).PerformClick();
                Ok(dialog);
            }, out int meldungen);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(meldungen, Is.EqualTo(0));
            Assert.That(gelistet, Is.EqualTo(new[] { "Karton 12 4006381333931" }));
            // The delete carries the stored key 3 as its @pk0 parameter.
            Assert.That(fake.Sent("DELETE FROM tGebinde").Single()["@pk0"], Is.EqualTo(3));
            Assert.That(fake.Inserted("tGebinde", "kArtikel"), Is.EqualTo(7));
            Assert.That(fake.Inserted("tGebinde", "cName"), Is.EqualTo("Palette"));
            Assert.That(fake.Inserted("tGebinde", "cUPC"), Is.EqualTo("036000291452"));
            Assert.That(Convert.ToDouble(fake.Inserted("tGebinde", "fAnzahl")), Is.EqualTo(480.0));
        }

        [Test]
        public void Gebindeverwaltung_AWrongCheckDigit_ANumberGivenTwice_OrOneOfAnotherArticle_IsRefusedAndNothingSaved()
        {
            // Three cases: 4006381333932 differs from the stored EAN only in its last digit,
            // 4006381333931 is already unit 3's EAN, and 96385074 belongs to article B-9.
            foreach (var (ean, upc) in new[] { ("4006381333932", ""), ("4006381333931", ""), ("96385074", "") })
            {
                var fake = Datenbank();
                Bearbeite(fake, dialog =>
                {
                    NeuesGebinde(dialog, "Karton", 6, ean, upc);
                    Ok(dialog);
                }, out int meldungen);

                // Each case must show exactly one message; its number labels a failing assertion.
                Assert.That(meldungen, Is.EqualTo(1), ean + upc);
                // No insert, update or delete may have reached the fake.
                Assert.That(fake.Sent("INSERT INTO tGebinde").Concat(fake.Sent("UPDATE tGebinde")).Concat(fake.Sent("DELETE FROM tGebinde")), Is.Empty, ean + upc);
            }
        }
    }
}
