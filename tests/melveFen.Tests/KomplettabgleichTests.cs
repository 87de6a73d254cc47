using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.ControllerClasses.Connector.Komplettabgleich;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The complete sync of the connector shops (036's CYLATRO_Komplettabgleich): the dialog lists the shops, and saving
    /// marks what each gets anew at its next sync.
    /// </summary>
    [TestFixture]
    public class KomplettabgleichTests
    {
        private FakeConnection _fake;

        [SetUp]
        public void SetUp()
        {
            _fake = new FakeConnection((sql, parameters) =>
            {
                if (sql == "SELECT * FROM tShop")
                {
                    var shops = new DataTable();
                    foreach (string spalte in new[] { "kShop", "cName", "nTyp", "nGesperrt" })
                        shops.Columns.Add(spalte, spalte == "cName" ? typeof(string) : typeof(int));
                    shops.Rows.Add(3, "Hauptshop", 3, 0);
                    shops.Rows.Add(6, "Gesperrt", 4, 1);
                    shops.Rows.Add(4, "Connectorshop", 4, 0);
                    shops.Rows.Add(5, "Anderer Connector", 4, 0);
                    return shops;
                }
                return null;
            });
            prireTec.DB.Verbindung = () => _fake;
        }

        [TearDown]
        public void TearDown()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void Komplettabgleich_ListsTheUnblockedConnectorShops_AndMarksWhatEachGetsAnew()
        {
            using (var form = new KomplettabgleichForm(KomplettabgleichController.LadeShops()))
            {
                form.Show();
                var shops = (DataGridView)form.Controls.Find("dgvShops", true)[0];
                Assert.That(shops.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value), Is.EqualTo(new[] { "Anderer Connector", "Connectorshop" }));

                shops.Rows[0].Cells[1].Value = true;
                shops.Rows[0].Cells[3].Value = false;
                shops.Rows[1].Cells[6].Value = true;
                ((Button)form.Controls.Find("btnSpeichern", true)[0]).PerformClick();

                Assert.That(form.Shops[0].Arten, Is.EqualTo(KomplettabgleichArt.Alles & ~KomplettabgleichArt.Preise));
                Assert.That(form.Shops[1].Arten, Is.EqualTo(KomplettabgleichArt.Artikelbilder));
                Assert.That(KomplettabgleichController.Speichern(form.Shops), Is.EqualTo(2));
            }

            Assert.That(Shops("UPDATE dbo.tArtikelShop SET cInet = 'Y'"), Is.EqualTo(new[] { 5 }));
            Assert.That(Shops("UPDATE dbo.tKategorieShop SET cInet = 'Y'"), Is.EqualTo(new[] { 5 }));
            Assert.That(Shops("UPDATE dbo.tArtikelbildPlattform SET nInet = 1"), Is.EqualTo(new[] { 5, 4 }));
            Assert.That(Shops("UPDATE dbo.tMerkmalwertBildPlattform SET nInet = 1"), Is.EqualTo(new[] { 5 }));
            Assert.That(_fake.Sent("UPDATE dbo.tArtikelbildPlattform").Select(p => p["@kPlattform"]), Is.All.EqualTo(2));
        }

        [Test]
        public void Speichern_MarksTheArticleOnceForPricesAndStock_AndNothingForAShopWithoutKinds()
        {
            var shops = new List<KomplettabgleichShop>
            {
                new KomplettabgleichShop(4, "Connectorshop") { Arten = KomplettabgleichArt.Preise | KomplettabgleichArt.Bestaende },
                new KomplettabgleichShop(5, "Anderer Connector")
            };

            Assert.That(KomplettabgleichController.Speichern(shops), Is.EqualTo(1));

            Assert.That(_fake.Statements.Select(s => s.Key), Is.EqualTo(new[] { "UPDATE dbo.tArtikelShop SET cInet = 'Y' WHERE kShop = @kShop" }));
            Assert.That(Shops("UPDATE"), Is.EqualTo(new[] { 4 }));
        }

        private IEnumerable<object> Shops(string start) => _fake.Sent(start).Select(p => p["@kShop"]);
    }
}
