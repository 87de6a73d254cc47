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
        [SetUp]
        public void Database()
        {
            prireTec.DB.Verbindung = () => new drariLin.Tests.FakeConnection((sql, parameters) => null);
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void ArtikelFilter_ReturnsTheRulesAndShopsTheUserSet_AsSqlWithParameters()
        {
            melveFen.Forms.ErweiterteSuche.ArtikelExportFilter dialog = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                dialog = Application.OpenForms.OfType<melveFen.Forms.ErweiterteSuche.ArtikelExportFilter>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= idle;
                Control Find(string name) => dialog.Controls.Find(name, true).Single();

                // A rule as the list's editing leaves it: the field in the row's tag, the operation code in column 1's tag.
                ((Button)Find("btRegelHinzufuegen")).PerformClick();
                var feld = new prireTec.dbArtikelFilter.dbImportTypFeld();
                feld.set("cDBFeld", "cName");
                feld.set("cDBTyp", "varchar");
                ListViewItem regel = ((ListView)Find("lvFilterregeln")).Items[0];
                regel.Tag = feld;
                regel.SubItems[1].Tag = "52";
                regel.SubItems[2].Text = "Tasse";

                var shops = (CheckedListBox)Find("clbShopFilter");
                shops.Items.Add(new talteNor.BasicItem("Shop A", "3"));
                shops.Items.Add(new talteNor.BasicItem("Shop B", "5"));
                ((RadioButton)Find("rbShopFilterEinzelne")).Checked = true;
                shops.SetItemChecked(1, true);
                ((Button)Find("btOK")).PerformClick();
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_ArtikelFilter("127.0.0.1,1", "Wawi", "sa", "x", 1, out string sSQL, out string sSQLCount);

            Assert.That(result, Is.EqualTo(0));
            const string where = "WHERE ((tartikel.cName LIKE @p0)) AND (tartikel.kArtikel IN (SELECT kArtikel FROM tArtikelShop WHERE kShop IN (@p1)))";
            Assert.That(sSQL, Is.EqualTo(" " + where + " "));
            Assert.That(sSQLCount, Is.EqualTo(" " + where));
            var filter = (prireTec.dbArtikelFilter.DbExportVorlageFilter)typeof(melveFen.Forms.ErweiterteSuche.ArtikelExportFilter)
                .GetField("oFilter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
            Assert.That(filter.dParameter, Is.EqualTo(new Dictionary<string, object> { { "@p0", "%Tasse%" }, { "@p1", 5 } }));
        }
    }
}
