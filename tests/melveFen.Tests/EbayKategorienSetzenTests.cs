/*
 * Tests the eBay category dialog opened from the main program and from the marketplace listings. A
 * fake database serves a two-level tree: "Auto & Motorrad" (1000) with a single child, "Reifen"
 * (1010). Oeffne runs the modal opening call while a WinForms timer hands the dialog to the test's
 * action once. The timer also answers every other modal form with OK and counts it. The assertions
 * then inspect the UPDATE and DELETE statements the fake recorded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Ebay.Modules;
using melveFen.Forms.Ebay.Plattform;
using NUnit.Framework;
using privaNix;

namespace melveFen.Tests
{
    /// <summary>
    /// The eBay categories of listings (036 CYLATRO_EbayKategorienSetzen): the dialog shows the marketplace's category
    /// tree twice, for the first and the second category; only a category without subcategories can be chosen, and
    /// the choice is written into the listings after one confirmation.
    /// </summary>
    [TestFixture]
    public class EbayKategorienSetzenTests
    {
        /// <summary>
        /// The tuple order is id, parent, name, level, but the row order follows the columns: id,
        /// parent, level, SiteID (always 77), name.
        /// </summary>
        private static DataTable Kategorien(params (int id, int parent, string name, int level)[] kategorien)
        {
            var table = new DataTable();
            foreach (string column in new[] { "CategoryId", "CategoryParentId", "CategoryLevel", "SiteID" })
                table.Columns.Add(column, typeof(int));
            table.Columns.Add("CategoryName", typeof(string));
            foreach (var k in kategorien)
                table.Rows.Add(k.id, k.parent, k.level, 77, k.name);
            return table;
        }

        private static FakeConnection Datenbank()
        {
            return new FakeConnection((sql, parameters) =>
            {
                // The single top-level category 1000 is its own parent.
                if (sql.StartsWith("SELECT * FROM ebay_xx_categories WHERE SiteID = @SiteID AND CategoryLevel = 1", StringComparison.Ordinal))
                    return Kategorien((1000, 1000, "Auto & Motorrad", 1));
                // Only 1000 has children. 1010 gets null, so it has no subcategories and can be
                // chosen.
                if (sql.StartsWith("SELECT * FROM ebay_xx_categories WHERE SiteID = @SiteID AND CategoryParentId", StringComparison.Ordinal))
                    return (int)parameters["@CategoryParentId"] == 1000 ? Kategorien((1010, 1000, "Reifen", 2)) : null;
                return null;
            });
        }

        /// <summary>Opens the dialog from the main program and lets the test work it; message boxes are answered with OK.</summary>
        private static int Setze(string items, int laufend, Action<EbayKategorienAuswaehlen> bearbeite) =>
            Oeffne(() => CppConnector.Instance.EbayKategorienSetzen(items, 77, laufend), bearbeite);

        /// <summary>
        /// The opening call is modal and blocks, so the test works the dialog from timer ticks
        /// inside its message loop. The return value is the number of other modal forms answered.
        /// </summary>
        private static int Oeffne(Action oeffnen, Action<EbayKategorienAuswaehlen> bearbeite)
        {
            int meldungen = 0;
            bool bearbeitet = false;
            int wartend = 0;
            // This Timer ticks on the UI thread and only while a message loop runs, here the modal
            // dialog's.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList takes a snapshot first, because clicking OK closes forms and changes
                    // OpenForms.
                    foreach (Form offen in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        if (offen is EbayKategorienAuswaehlen dialog)
                        {
                            // The test's action runs once. Later ticks only count how long the
                            // dialog stays open, closing it after 50 ticks.
                            if (!bearbeitet)
                            {
                                bearbeitet = true;
                                // Later, off the timer's tick: the confirmation it opens is answered by the next ticks.
                                dialog.BeginInvoke(new Action(() => bearbeite(dialog)));
                            }
                            else if (++wartend > 50)
                            {
                                dialog.Close(); // a dialog left open fails the test instead of hanging it
                            }
                        }
                        else
                        {
                            // Every other modal form counts as one message, for example a
                            // confirmation.
                            meldungen++;
                            // Without a button labelled "OK", the form is simply closed.
                            var ok = offen.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                            if (ok != null) ok.PerformClick(); else offen.Close();
                        }
                    }
                };
                timer.Start();
                // Returns once the dialog has closed; the timer is stopped before its ticks could
                // act on later forms.
                oeffnen();
                timer.Stop();
            }
            return meldungen;
        }

        /// <summary>
        /// Modules sit in columns of the "tlp" panel, so number 1 is column 0 (first category) and
        /// 2 is column 1 (second).
        /// </summary>
        private static EbayCategoriesTreeModule Modul(Form dialog, int nummer)
        {
            return dialog.Controls.Find("tlp", true).Single().Controls.OfType<EbayCategoriesTreeModule>()
                .Single(m => ((TableLayoutPanel)m.Parent).GetColumn(m) == nummer - 1);
        }

        /// <summary>
        /// Walks the path of node keys, selecting each node before looking up the next key among
        /// its children. The top-level collection is used only for the first key.
        /// </summary>
        private static void Waehle(EbayCategoriesTreeModule modul, params string[] pfad)
        {
            var tv = (TreeView)modul.Controls.Find("tv", true).Single();
            TreeNodeCollection ebene = tv.Nodes;
            TreeNode knoten = null;
            foreach (string id in pfad)
            {
                knoten = (knoten?.Nodes ?? ebene)[id];
                tv.SelectedNode = knoten;
            }
        }

        private static void Bestaetige(Form dialog)
        {
            ((cylatroDialogFooter)dialog.Controls.Find("df", true).Single()).getButton(cylatroFooterType.Accept).PerformClick();
        }

        [Test]
        public void EbayKategorienSetzen_FromTheMainProgram_SetsTheFirstAndClearsTheSecondCategory_AndQueuesTheRunningListings()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // Listings 5 and 6 are passed as "5;6", with laufend 1.
                int meldungen = Setze("5;6", 1, dialog =>
                {
                    Waehle(Modul(dialog, 1), "1000", "1010");
                    ((RadioButton)Modul(dialog, 2).Controls.Find("rbLoeschen", true).Single()).Checked = true;
                    Bestaetige(dialog);
                });

                // A single confirmation covers setting the first category and clearing the second.
                Assert.That(meldungen, Is.EqualTo(1), "one confirmation for both categories");
                var primaer = fake.Sent("UPDATE ebay_item SET PrimaryCategoryId = @CategoryId WHERE kItem IN (@kItem0, @kItem1)").Single();
                Assert.That((primaer["@CategoryId"], primaer["@kItem0"], primaer["@kItem1"]), Is.EqualTo((1010, 5, 6)));
                // Clearing the second category writes 0.
                Assert.That(fake.Sent("UPDATE ebay_item SET SecondaryCategoryId = @CategoryId").Single()["@CategoryId"], Is.EqualTo(0));
                // One DELETE per running listing, two here.
                Assert.That(fake.Sent("DELETE FROM ebay_geaenderte_laufende_angebote"), Has.Count.EqualTo(2), "the running listings are queued for eBay");
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void NeueKategorieZuweisen_FromTheMarketplaceListings_SetsTheCategoryOfTheChosenListings_AndQueuesThoseOnEbay()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var angebote = new List<prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe.IEbayAngebotBase>
                {
                    new prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe.EbayAngebotBase { Id = 5, SiteId = 77, ItemId = "110005" },
                };
                DialogResult ergebnis = DialogResult.None;
                // The dialog result is captured in the closure, since Oeffne returns only the
                // message count.
                Oeffne(() => ergebnis = melveFen.Classes.Marktplatzverwaltung.Ebay.EbayGeneralOptionsTools.NeueKategorieZuweisen(angebote), dialog =>
                {
                    Waehle(Modul(dialog, 1), "1000", "1010");
                    Bestaetige(dialog);
                });

                Assert.That(ergebnis, Is.EqualTo(DialogResult.OK));
                var primaer = fake.Sent("UPDATE ebay_item SET PrimaryCategoryId = @CategoryId WHERE kItem IN (@kItem0)").Single();
                Assert.That((primaer["@CategoryId"], primaer["@kItem0"]), Is.EqualTo((1010, 5)));
                // One DELETE for the one listing.
                Assert.That(fake.Sent("DELETE FROM ebay_geaenderte_laufende_angebote"), Has.Count.EqualTo(1), "the listing on eBay is queued");
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void EbayKategorienSetzen_ACategoryWithSubcategories_IsNoChoice_AndNothingIsWrittenOrAsked()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            try
            {
                string hinweis = null;
                // Category 1000 has child 1010, so choosing it is invalid.
                int meldungen = Setze("5", 0, dialog =>
                {
                    Waehle(Modul(dialog, 1), "1000");
                    hinweis = Modul(dialog, 1).Controls.Find("lblKategorie", true).Single().Text;
                    Bestaetige(dialog);
                });

                // The label marks the selection invalid. Confirming then asks nothing and writes
                // nothing.
                Assert.That(hinweis, Is.EqualTo("Markierte Kategorie (ungültig)"));
                Assert.That(meldungen, Is.Zero);
                Assert.That(fake.Sent("UPDATE ebay_item"), Is.Empty);
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
