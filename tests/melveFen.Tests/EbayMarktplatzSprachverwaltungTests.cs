/*
 * Opens the eBay marketplace language dialog through CppConnector and checks what it shows and
 * what Speichern writes. A fake connection answers two sites, both in "ger", and two languages. A
 * Windows Forms timer drives the dialog from the inside. Cached column lists for both tables are
 * removed before and after the test, so the record layer takes its columns from this fake and
 * later tests do not inherit them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Ebay.Plattform;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The eBay marketplace languages (036 CYLATRO_EbayMarktplatzSprachverwaltung): the accounts' marketplaces with the
    /// Wawi language assigned to each; a changed one is written on Speichern.
    /// </summary>
    [TestFixture]
    public class EbayMarktplatzSprachverwaltungTests
    {
        [Test]
        public void EbayMarktplatzSprachverwaltung_FromTheMainProgram_ShowsEachAccountsMarketplaceWithItsLanguage_AndSavesOnlyTheChangedOne()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT", StringComparison.Ordinal) && sql.Contains("FROM ebay_xx_sites"))
                {
                    // Two sites, 77 and 3, both with "ger", so each shows Deutsch at first.
                    var seiten = FakeConnection.Row("SiteID", 77, "cName", "eBay Deutschland", "cSprachISO", "ger");
                    seiten.Rows.Add(3, "eBay UK", "ger");
                    return seiten;
                }
                if (sql.StartsWith("SELECT", StringComparison.Ordinal) && sql.Contains("FROM tSpracheUsed"))
                {
                    // Index 1 of the languages is Englisch with ISO "eng", the one the test picks
                    // later.
                    var sprachen = FakeConnection.Row("kSprache", 1, "cNameDeu", "Deutsch", "cISO", "ger");
                    sprachen.Rows.Add(2, "Englisch", "eng");
                    return sprachen;
                }
                return null;
            });
            string[] gezeigt = null;
            // A static, private per-table column cache of cylatroObject, reached by reflection and
            // edited under a lock on the dictionary itself.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten) { spalten.Remove("ebay_xx_sites"); spalten.Remove("tSpracheUsed"); }
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // Counts the ticks on which the dialog is visible: the first tick answers it, and
                // after about 50 more ticks (roughly five seconds at 100 ms) it is closed.
                int wartend = 0;
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        foreach (var dialog in Application.OpenForms.OfType<EbayMarktplatzSprachverwaltungForm>().Where(f => f.Visible).ToList())
                        {
                            if (wartend++ == 0)
                            {
                                // BeginInvoke posts the answer to the dialog's message queue, so
                                // it runs after the Tick handler has returned.
                                dialog.BeginInvoke(new Action(() =>
                                {
                                    var liste = (ListView)dialog.Controls.Find("lvSprachen", true).Single();
                                    gezeigt = liste.Items.Cast<ListViewItem>().Select(item => item.Text + ": " + item.SubItems[1].Text).ToArray();
                                    // Selects eBay UK (SiteID 3), sets it to Englisch and saves,
                                    // so exactly one marketplace changes.
                                    liste.Items[1].Selected = true;
                                    ((ComboBox)dialog.Controls.Find("cbSprache", true).Single()).SelectedIndex = 1;
                                    ((Button)dialog.Controls.Find("btnSpeichern", true).Single()).PerformClick();
                                }));
                            }
                            else if (wartend > 50)
                            {
                                dialog.Close(); // a dialog left open fails the test instead of hanging it
                            }
                        }
                    };
                    timer.Start();
                    // A Windows Forms timer ticks on this thread whenever a message loop pumps, as
                    // the dialog's loop does while this call waits for it to close.
                    CppConnector.Instance.EbayMarktplatzSprachverwaltung();
                    timer.Stop();
                }

                Assert.That(gezeigt, Is.EqualTo(new[] { "eBay Deutschland: Deutsch", "eBay UK: Deutsch" }));
                // One UPDATE is expected for the one site that changed; the unchanged one is not
                // written.
                var gespeichert = fake.Sent("UPDATE dbo.ebay_xx_sites SET cSprachISO");
                Assert.That(gespeichert, Has.Count.EqualTo(1), "only the changed marketplace is written");
                Assert.That((gespeichert[0]["@cSprachISO"], gespeichert[0]["@SiteID"]), Is.EqualTo(("eng", 3)));
            }
            finally
            {
                // Restores the default ConnectionFactory rather than a saved value.
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                lock (spalten) { spalten.Remove("ebay_xx_sites"); spalten.Remove("tSpracheUsed"); }
            }
        }
    }
}
