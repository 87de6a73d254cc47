/*
 * Runs the complete sync of the connector shops against a fake that answers only the shop table.
 * It ticks options in the dialog from the idle event and checks which update statements the save
 * sends per shop. The fake offers main shop 3, blocked shop 6, and connector shops 4 and 5. Only 4
 * and 5 may be listed. The handler is held in a field so TearDown can unsubscribe it even when the
 * test fails, and then restore the connection factory.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.ControllerClasses.Connector.Komplettabgleich;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The complete sync of the connector shops (CYLATRO_Komplettabgleich): the dialog lists the unblocked connector shops
    /// 5 "Anderer Connector" and 4 "Connectorshop"; saving marks what each gets anew at its next sync.
    /// </summary>
    [TestFixture]
    public class KomplettabgleichTests
    {
        private EventHandler _idle;

        [TearDown]
        public void Reset()
        {
            Application.Idle -= _idle;
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void CYLATRO_Komplettabgleich_ListsTheUnblockedConnectorShops_AndMarksWhatEachGetsAnew()
        {
            // Starts the kernel before the entry point runs.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql != "SELECT * FROM tShop")
                    return null;
                var shops = new DataTable();
                // cName is the only string column; every other column is int.
                foreach (string spalte in new[] { "kShop", "cName", "nTyp", "nGesperrt" })
                    shops.Columns.Add(spalte, spalte == "cName" ? typeof(string) : typeof(int));
                shops.Rows.Add(3, "Hauptshop", 3, 0);
                shops.Rows.Add(6, "Gesperrt", 4, 1);
                shops.Rows.Add(4, "Connectorshop", 4, 0);
                shops.Rows.Add(5, "Anderer Connector", 4, 0);
                return shops;
            });
            prireTec.DB.Verbindung = () => fake;
            object[] gelistet = null;
            int meldungen = 0;
            _idle = (sender, e) =>
            {
                // The Tag marks each form once. Any modal form that is not the sync dialog counts
                // as a message and is closed.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.Tag == null);
                if (form == null)
                    return;
                form.Tag = "";
                if (!(form is KomplettabgleichForm))
                {
                    meldungen++;
                    form.Close();
                    return;
                }
                var shops = (DataGridView)form.Controls.Find("dgvShops", true)[0];
                // The first cell of each row holds the shop's name.
                gelistet = shops.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value).ToArray();
                // "Alles" for the first shop, the article pictures for the second.
                shops.Rows[0].Cells[1].Value = true;
                // Going by the assertions, row 0 is shop 5 and row 1 is shop 4; column 6 takes the
                // article pictures.
                shops.Rows[1].Cells[6].Value = true;
                ((Button)form.Controls.Find("btnSpeichern", true)[0]).PerformClick();
            };
            Application.Idle += _idle;

            // Returns 0 after the save.
            Assert.That(new CQuadeDor().CYLATRO_Komplettabgleich("srv", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));

            Assert.That(gelistet, Is.EqualTo(new[] { "Anderer Connector", "Connectorshop" }));
            // Exactly one message appears during the run.
            Assert.That(meldungen, Is.EqualTo(1));
            // "Alles" marks articles, categories, article pictures and attribute value pictures
            // for shop 5. Shop 4 gets only article pictures.
            Assert.That(fake.Sent("UPDATE dbo.tArtikelShop SET cInet = 'Y'").Select(p => p["@kShop"]), Is.EqualTo(new[] { 5 }));
            Assert.That(fake.Sent("UPDATE dbo.tKategorieShop SET cInet = 'Y'").Select(p => p["@kShop"]), Is.EqualTo(new[] { 5 }));
            Assert.That(fake.Sent("UPDATE dbo.tArtikelbildPlattform SET nInet = 1").Select(p => p["@kShop"]), Is.EqualTo(new[] { 5, 4 }));
            Assert.That(fake.Sent("UPDATE dbo.tMerkmalwertBildPlattform SET nInet = 1").Select(p => p["@kShop"]), Is.EqualTo(new[] { 5 }));
            // Every article picture update carries platform 2.
            Assert.That(fake.Sent("UPDATE dbo.tArtikelbildPlattform").Select(p => p["@kPlattform"]), Is.All.EqualTo(2));
        }
    }
}
