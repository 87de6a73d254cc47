/*
 * Drives three configuration entry points of CQuadeDor against a FakeConnection that answers each
 * SQL statement by its prefix, then checks what the opened form shows and which statements it
 * sends. Each test installs its fake through prireTec.DB.Verbindung and hooks Application.Idle to
 * reach the form once it is visible. It then reads and clicks the form's controls and closes it so
 * the entry point returns. The teardown puts the connection factory back so no fake stays
 * installed for later tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonListing;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The Amazon listing's settings as the main program opens them through their entry points, on the record layer's
    /// faked connection.
    /// </summary>
    [TestFixture]
    public class AmazonListingTests
    {
        /// <summary>
        /// Runs after every test, whether it passes or fails, so the next test starts on
        /// prireTec.DB.ConnectionFactory and not on a fake left installed.
        /// </summary>
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void DeleteMappingsInGroup_ListsTheGroupsWithMappings_AndRemovesThoseOfTheChosenGroup()
        {
            // Holds the kGroup of the DELETE the form sends and stays 0 until then. The group
            // query below answers differently once it is set, which is how the list's reload after
            // deleting can be seen.
            int geloescht = 0;
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT DISTINCT kGroup FROM pf_amazon_dotliquidmapping"))
                {
                    var table = new System.Data.DataTable();
                    table.Columns.Add("kGroup", typeof(int));
                    // Group 5 has mappings but is gone; once group 3's are deleted only group 9 is left.
                    foreach (int kGroup in geloescht == 0 ? new[] { 3, 5, 9 } : new[] { 5, 9 })
                        table.Rows.Add(kGroup);
                    return table;
                }
                // Lookup of one group: 3 answers SHOES and 9 answers BOOT, while 5 gets null like
                // any unknown statement, so the form is expected to leave group 5 out of its list.
                if (sql.StartsWith("SELECT * FROM pf_amazon_group WHERE kGroup") && (int)parameters["@kGroup"] != 5)
                    return drariLin.Tests.FakeConnection.Row("kGroup", parameters["@kGroup"], "cProductTypeName", (int)parameters["@kGroup"] == 3 ? "SHOES" : "BOOT");
                if (sql.StartsWith("DELETE FROM pf_amazon_dotliquidmapping"))
                    geloescht = (int)parameters["@kGroup"];
                return null;
            });
            // The factory hands back the same fake on every call, so all statements the form sends
            // share the state in geloescht.
            prireTec.DB.Verbindung = () => fake;
            string[] vorher = null, nachher = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // Idle also fires before the form appears. Until a visible instance exists the
                // handler returns and waits for the next idle event.
                var form = Application.OpenForms.OfType<AmazonDotLiquidMappingRemoverForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Unsubscribes before touching the form so the checks run exactly once, even
                // though clicking and closing raise further idle events.
                Application.Idle -= idle;
                var liste = (ListBox)form.Controls["listBoxAmazonGroups"];
                vorher = liste.Items.Cast<object>().Select(liste.GetItemText).ToArray();
                // Index 0 is SHOES, that is group 3. The click should delete its mappings, and the
                // list read back then holds only BOOT: 5 is still unnamed and 3 is no longer
                // returned.
                liste.SelectedIndex = 0;
                ((Button)form.Controls["panelButtons"].Controls["buttonVerknuepfungEntfernen"]).PerformClick();
                nachher = liste.Items.Cast<object>().Select(liste.GetItemText).ToArray();
                form.Close();
            };
            Application.Idle += idle;

            // Returns only after the Idle handler has closed the form, so vorher and nachher are
            // filled when the assertions run.
            int result = new CQuadeDor().CYLATRO_AmazonListing_delete_Mappings_in_group("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(vorher, Is.EqualTo(new[] { "SHOES", "BOOT" }));
            Assert.That(geloescht, Is.EqualTo(3));
            Assert.That(nachher, Is.EqualTo(new[] { "BOOT" }));
        }

        [Test]
        public void KategorieVisibility_ShowsTheCategoriesOfTheChosenMarketplace_AndSavesATickedOneAsActive()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                var table = new System.Data.DataTable();
                // Groups 1 and 2 belong to platform 51 and group 3 to platform 61. nAktiv 1 is
                // expected to show as a ticked row, as the True and False parts of the expected
                // rows show.
                if (sql.StartsWith("SELECT * FROM pf_amazon_group"))
                {
                    foreach (string spalte in new[] { "kGroup", "cName", "kPlattform", "nAktiv" })
                        table.Columns.Add(spalte, spalte == "cName" ? typeof(string) : typeof(int));
                    table.Rows.Add(1, "Schuhe", 51, 1);
                    table.Rows.Add(2, "Bücher", 51, 0);
                    table.Rows.Add(3, "Shoes", 61, 1);
                    return table;
                }
                // Platform names for the list's second column, matched through nPlattform to each
                // group's kPlattform.
                if (sql.StartsWith("SELECT * FROM tPlattform"))
                {
                    table.Columns.Add("nPlattform", typeof(int));
                    table.Columns.Add("cName", typeof(string));
                    table.Rows.Add(51, "Amazon.de");
                    table.Rows.Add(61, "Amazon.co.uk");
                    return table;
                }
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] alle = null, deutsche = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<AmazonKategorieStateConfigForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                var liste = (ListView)form.Controls["listViewKategorien"];
                Func<string[]> zeilen = () => liste.Items.Cast<ListViewItem>().Select(i => i.Text + "/" + i.SubItems[1].Text + "/" + i.Checked).ToArray();
                alle = zeilen();
                var filter = (ComboBox)form.Controls["groupBoxFilter"].Controls["platformFilterComboBox"];
                // The filter items are pairs of platform number and name. FindIndex picks the
                // position of Amazon.de, after which only groups of platform 51 are expected in
                // the list.
                filter.SelectedIndex = filter.Items.Cast<System.Collections.Generic.KeyValuePair<int, string>>().ToList().FindIndex(p => p.Value == "Amazon.de");
                deutsche = zeilen();
                // Row 1 of the filtered list is Bücher, group 2, shown unticked. Ticking it must
                // produce the single UPDATE checked below, carrying nAktiv 1 and kGroup 2.
                liste.Items[1].Checked = true;
                form.Close();
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_AmazonListing_config_Kategorie_Visibility("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(alle, Is.EqualTo(new[] { "Schuhe/Amazon.de/True", "Bücher/Amazon.de/False", "Shoes/Amazon.co.uk/True" }));
            Assert.That(deutsche, Is.EqualTo(new[] { "Schuhe/Amazon.de/True", "Bücher/Amazon.de/False" }));
            // Single fails if no UPDATE or more than one was sent, so closing the form must not
            // save the other rows again.
            var gespeichert = fake.Sent("UPDATE pf_amazon_group SET nAktiv").Single();
            Assert.That(gespeichert["@nAktiv"], Is.EqualTo(1));
            Assert.That(gespeichert["@kGroup"], Is.EqualTo(2));
        }

        [Test]
        public void ConfigValues_ListsTheValueMappingsWithTheirCategory_AndDeletesTheSelectedOne()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_amazon_mapping_variationswerte"))
                {
                    var table = new System.Data.DataTable();
                    foreach (string spalte in new[] { "kMappingVariationswerte", "kGroup", "cWawiWert", "cAmazonWert" })
                        table.Columns.Add(spalte, spalte.StartsWith("k") ? typeof(int) : typeof(string));
                    table.Rows.Add(1, 3, "braun", "brown");
                    table.Rows.Add(2, 4, "gelb", "yellow");
                    return table;
                }
                // Group 4 is gone: its mapping shows no category.
                if (sql.StartsWith("SELECT * FROM pf_amazon_group WHERE kGroup") && (int)parameters["@kGroup"] == 3)
                    return drariLin.Tests.FakeConnection.Row("kGroup", 3, "cProductTypeName", "SHIRT");
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] vorher = null, nachher = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<WawiToAmazonValueForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                var liste = (ListView)form.Controls["listViewValues"];
                // Joins every column of a row, so an item whose group lookup found nothing starts
                // with an empty category, as in /gelb/yellow.
                Func<string[]> zeilen = () => liste.Items.Cast<ListViewItem>().Select(i => string.Join("/", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                vorher = zeilen();
                // Selecting row 0, key 1, before the click makes the DELETE carry
                // @kMappingVariationswerte 1.
                liste.Items[0].Selected = true;
                ((Button)form.Controls["panelButtons"].Controls["buttonLoeschen"]).PerformClick();
                // The fake keeps returning both mappings to any new SELECT, so the expected single
                // row can only come from the form dropping the deleted row from its list, not from
                // a reload.
                nachher = zeilen();
                form.Close();
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_AmazonListing_config_values("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(vorher, Is.EqualTo(new[] { "SHIRT/braun/brown", "/gelb/yellow" }));
            Assert.That(fake.Sent("DELETE FROM pf_amazon_mapping_variationswerte").Single()["@kMappingVariationswerte"], Is.EqualTo(1));
            Assert.That(nachher, Is.EqualTo(new[] { "/gelb/yellow" }));
        }
    }
}
