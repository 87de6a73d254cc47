/*
 * Drives the modal chooser of an article's variation children through the WinForms message loop.
 * Each test swaps the connection factory for a FakeConnection that answers by SQL prefix. It hooks
 * Application.Idle to act on the dialog once it shows and unhooks the handler in finally, so no
 * handler reaches a later test. The first test reads the listed rows, selects the second child and
 * presses OK. The second lets every query return null and closes whatever other modal form opens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Browser;
using NUnit.Framework;
using privaNix;

namespace melveFen.Tests
{
    /// <summary>
    /// The choice among an article's variation children (VarkombiKinderNachschlagen, which the purchase list opens for a
    /// parent article): the children are listed from the database and the chosen one is handed back; without children the
    /// user is told so.
    /// </summary>
    [TestFixture]
    public class VarkombiKinderNachschlagenTests
    {
        [TearDown]
        public void Reset()
        {
            // Puts the default connection factory back after each test so the fake connection does
            // not carry over into the next fixture.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void ShowDialog_ListsTheChildrenOfTheArticle_HandsBackTheChosenOne()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT tArtikel.kArtikel, tArtikel.cArtNr", StringComparison.Ordinal))
                {
                    // Two children come back: 11 with 4 available and 12 with 0 available. The
                    // second Rows.Add follows the column order that Row fixed for the first row.
                    var table = FakeConnection.Row("kArtikel", 11, "cArtNr", "T-S", "cName", "Shirt S", "cBarcode", "", "cHAN", "", "cISBN", "", "cUPC", "",
                        "fGewicht", 0.2m, "fLagerbestand", 5m, "fInAuftraegen", 1m, "fVerfuegbar", 4m, "fVKBrutto", 11.9m, "fVKNetto", 10m);
                    table.Rows.Add(12, "T-M", "Shirt M", "", "", "", "", 0.25m, 0m, 0m, 0m, 11.9m, 10m);
                    return table;
                }
                // The load of the chosen article echoes the key the dialog passes as @pk0, so the
                // article that ends up in Auswahl carries the child's key.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kArtikel", (int)parameters["@pk0"], "cArtNr", "T-M");
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] aZeilen = null;
            EventHandler idle = (sender, e) =>
            {
                // Idle also fires before the dialog is shown, so the handler waits until a visible
                // instance exists.
                var dialog = Application.OpenForms.OfType<VarkombiKinderNachschlagen>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                var liste = (ListView)dialog.Controls.Find("lvKinder", true).Single();
                // Sub-items 0, 1 and 9 are read as number, name and available stock. For child 11
                // that gives "T-S Shirt S 4", matching its fVerfuegbar of 4.
                aZeilen = liste.Items.Cast<ListViewItem>().Select(z => z.SubItems[0].Text + " " + z.SubItems[1].Text + " " + z.SubItems[9].Text).ToArray();
                // Selecting index 1 picks child 12, which Auswahl is then expected to hold.
                liste.Items[1].Selected = true;
                ((cylatroDialogFooter)dialog.Controls.Find("dialogFooter", true).Single()).getButton(cylatroFooterType.OK).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                using (var oDialog = new VarkombiKinderNachschlagen(7))
                {
                    Assert.That(oDialog.ShowDialog(), Is.EqualTo(DialogResult.OK));
                    Assert.That(oDialog.Auswahl.Select(a => a.kArtikel), Is.EqualTo(new[] { 12 }));
                }

                Assert.That(aZeilen, Is.EqualTo(new[] { "T-S Shirt S 4", "T-M Shirt M 0" }));
                // The children query is parameterised with the parent key 7 that was given to the
                // constructor.
                Assert.That(fake.Sent("SELECT tArtikel.kArtikel, tArtikel.cArtNr").Single()["@kVaterArtikel"], Is.EqualTo(7));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ShowDialog_ForAnArticleWithoutChildren_SaysSoAndReturnsCancel()
        {
            // Every query answers null, so the article has no children.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => null);
            int nMeldungen = 0;
            EventHandler idle = (sender, e) =>
            {
                // Any visible modal form other than the chooser counts as the message saying there
                // are no children. Closing it lets the flow go on to ShowDialog's Cancel.
                var meldung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !(f is VarkombiKinderNachschlagen));
                if (meldung == null)
                    return;
                nMeldungen++;
                meldung.Close();
            };
            Application.Idle += idle;
            try
            {
                using (var oDialog = new VarkombiKinderNachschlagen(7))
                {
                    Assert.That(oDialog.ShowDialog(), Is.EqualTo(DialogResult.Cancel));
                    Assert.That(oDialog.Auswahl, Is.Empty);
                }

                // Exactly one such message was shown.
                Assert.That(nMeldungen, Is.EqualTo(1));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }
    }
}
