/*
 * Tests that the extended article search returns what the user sets in its dialog as SQL text plus
 * a parameter dictionary. Each test hands a script to Filter, which hooks Application.Idle, waits
 * for the visible ArtikelExportFilter, runs the script on its controls and then lets the entry
 * point return. The test then compares the returned SQL and the dialog's private filter parameters
 * with the expected strings. SetUp installs a fake connection that answers every query with null,
 * and TearDown puts the real connection factory back so later tests are unaffected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The extended article search as the main program opens it (CYLATRO_ArtikelFilter): what the user sets in the dialog
    /// comes back as the filter's SQL, its values as parameters.
    /// </summary>
    [TestFixture]
    public class ArtikelFilterTests
    {
        /// <summary>
        /// Runs before each test so that loading the dialog never reaches a real database; the
        /// responder returns null for every statement.
        /// </summary>
        [SetUp]
        public void Database()
        {
            prireTec.DB.Verbindung = () => new drariLin.Tests.FakeConnection((sql, parameters) => null);
        }

        [TearDown]
        public void Reset()
        {
            // Restores the shared static factory; leaving the fake in place would leak into every
            // later test that reads prireTec.DB.Verbindung.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>Runs the entry point; <paramref name="bedienen"/> works the dialog once it shows.</summary>
        private static int Filter(Action<Func<string, Control>> bedienen, out string sSQL, out string sSQLCount, out prireTec.dbArtikelFilter.DbExportVorlageFilter filter)
        {
            // Captured by the Idle handler and read after the call returns, so the filter can be
            // taken from the same dialog the script worked.
            melveFen.Forms.ErweiterteSuche.ArtikelExportFilter dialog = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // Idle keeps firing while the entry point's dialog runs its message loop; before
                // the dialog is shown this finds nothing and the handler simply waits for the next
                // Idle.
                dialog = Application.OpenForms.OfType<melveFen.Forms.ErweiterteSuche.ArtikelExportFilter>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Unhooks first so the script runs exactly once, even if it raises further Idle
                // events.
                Application.Idle -= idle;
                try
                {
                    // Searches nested containers too; Single throws unless exactly one control has
                    // the name.
                    bedienen(name => dialog.Controls.Find(name, true).Single());
                }
                catch
                {
                    // Closes the dialog before rethrowing so the entry point is not left waiting
                    // on an open dialog.
                    dialog.Close();
                    throw;
                }
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_ArtikelFilter("127.0.0.1,1", "Wawi", "sa", "x", 1, out sSQL, out sSQLCount);
            // Reads the dialog's private oFilter by reflection, because the parameter values are
            // not part of the entry point's outputs.
            filter = (prireTec.dbArtikelFilter.DbExportVorlageFilter)typeof(melveFen.Forms.ErweiterteSuche.ArtikelExportFilter)
                .GetField("oFilter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
            return result;
        }

        [Test]
        public void ArtikelFilter_ReturnsTheRulesAndShopsTheUserSet_AsSqlWithParameters()
        {
            int result = Filter(Find =>
            {
                // A rule as the list's editing leaves it: the field in the row's tag, the operation code in column 1's tag.
                ((Button)Find("btRegelHinzufuegen")).PerformClick();
                var feld = new prireTec.dbArtikelFilter.dbImportTypFeld();
                feld.set("cDBFeld", "cName");
                feld.set("cDBTyp", "varchar");
                ListViewItem regel = ((ListView)Find("lvFilterregeln")).Items[0];
                regel.Tag = feld;
                // Column 1's tag carries the operation code; with the text Tasse, the asserted
                // result shows it as LIKE with the value wrapped in percent signs.
                regel.SubItems[1].Tag = "52";
                regel.SubItems[2].Text = "Tasse";

                var shops = (CheckedListBox)Find("clbShopFilter");
                shops.Items.Add(new talteNor.BasicItem("Shop A", "3"));
                shops.Items.Add(new talteNor.BasicItem("Shop B", "5"));
                ((RadioButton)Find("rbShopFilterEinzelne")).Checked = true;
                // Only Shop B is checked, so only its value 5 appears, as the integer parameter
                // @p1.
                shops.SetItemChecked(1, true);
                ((Button)Find("btOK")).PerformClick();
            }, out string sSQL, out string sSQLCount, out var filter);

            Assert.That(result, Is.EqualTo(0));
            const string where = "WHERE ((tartikel.cName LIKE @p0)) AND (tartikel.kArtikel IN (SELECT kArtikel FROM tArtikelShop WHERE kShop IN (@p1)))";
            // Both strings begin with a space; only sSQL also ends with one.
            Assert.That(sSQL, Is.EqualTo(" " + where + " "));
            Assert.That(sSQLCount, Is.EqualTo(" " + where));
            Assert.That(filter.dParameter, Is.EqualTo(new Dictionary<string, object> { { "@p0", "%Tasse%" }, { "@p1", 5 } }));
        }

        [Test]
        public void ArtikelFilter_TheCharacteristicsTab_EachRowNamesACharacteristicOrValueTheArticleMustHave()
        {
            // Builds the expected subquery for one row; n is the number of its first parameter,
            // and a row with a value also matches the value text in the standard language.
            string Merkmal(int n) => "tartikel.kArtikel IN (SELECT tArtikelMerkmal.kArtikel FROM tArtikelMerkmal JOIN tMerkmal ON tMerkmal.kMerkmal = tArtikelMerkmal.kMerkmal"
                + " LEFT JOIN tMerkmalWertSprache ON tMerkmalWertSprache.kMerkmalWert = tArtikelMerkmal.kMerkmalWert"
                + " AND tMerkmalWertSprache.kSprache = (SELECT TOP 1 kSprache FROM tSpracheUsed WHERE nStandard = 1) WHERE "
                + (n == 0 ? "tMerkmal.cName = @p0 AND tMerkmalWertSprache.cWert = @p1" : "tMerkmal.cName = @p2") + ")";
            // Runs the same three rows once with each radio button: "all" joins the row conditions
            // with AND, "one" with OR.
            foreach (bool bEins in new[] { false, true })
            {
                Filter(Find =>
                {
                    // A button acts only on the tab shown.
                    ((TabControl)Find("tabControlFilter")).SelectedTab = (TabPage)Find("tabPageMerkmalFilter");
                    var liste = (ListView)Find("lvMerkmalfilter");
                    // The empty middle row adds neither a condition nor a parameter, and Material
                    // without a value gets a name-only test, so the parameters run @p0 to @p2
                    // without a gap.
                    foreach (var (cMerkmal, cWert) in new[] { ("Farbe", "Rot"), ("", ""), ("Material", "") })
                    {
                        ((Button)Find("btnMerkmalHinzufuegen")).PerformClick();
                        liste.Items[liste.Items.Count - 1].Text = cMerkmal;
                        liste.Items[liste.Items.Count - 1].SubItems[1].Text = cWert;
                    }
                    ((RadioButton)Find(bEins ? "rbMerkmalEins" : "rbMerkmalAlle")).Checked = true;
                    ((Button)Find("btOK")).PerformClick();
                }, out string sSQL, out _, out var filter);

                Assert.That(sSQL, Is.EqualTo(" WHERE ((" + Merkmal(0) + (bEins ? ") OR (" : ") AND (") + Merkmal(2) + ")) "), bEins ? "one" : "all");
                Assert.That(filter.dParameter, Is.EqualTo(new Dictionary<string, object> { { "@p0", "Farbe" }, { "@p1", "Rot" }, { "@p2", "Material" } }));
            }

            // With the box for articles without characteristics checked, the Farbe row is ignored
            // and the only condition is NOT IN over all assigned articles.
            Filter(Find =>
            {
                ((TabControl)Find("tabControlFilter")).SelectedTab = (TabPage)Find("tabPageMerkmalFilter");
                ((Button)Find("btnMerkmalHinzufuegen")).PerformClick();
                ((ListView)Find("lvMerkmalfilter")).Items[0].Text = "Farbe";
                ((CheckBox)Find("cbAlleArtikelOhneMerkmal")).Checked = true;
                ((Button)Find("btOK")).PerformClick();
            }, out string sOhne, out _, out _);
            Assert.That(sOhne, Is.EqualTo(" WHERE (tartikel.kArtikel NOT IN (SELECT kArtikel FROM tArtikelMerkmal)) "));
        }
    }
}
