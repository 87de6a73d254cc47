/*
 * Checks the three listing entry points, CYLATRO_AmazonListing, its WithoutGui variant and
 * MultipleArtikels, against the fake database that Datenbank builds.
 * LagerEinsprungTests.SchliesseDialoge drives the dialogs. Bestaetige either confirms the first
 * step with its preselected choices or enters a price in the basis form's grid and confirms.
 * Results are read back from the recorded statements: the INSERT into pf_amazon_Item, the DELETEs,
 * the status UPDATE, and the ItemMapping rows that Werte collects per item. Vorlage, Datenbank and
 * Werte are internal so that AmazonListingFelderTests can reuse them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The Amazon listing of articles as the main program starts it (CYLATRO_AmazonListing, …WithoutGui,
    /// …MultipleArtikels), on the record layer's faked connection: the category's template from pf_amazon_vorlage, the
    /// listing item in pf_amazon_Item and its values in pf_amazon_ItemMapping.
    /// </summary>
    [TestFixture]
    public class AmazonListingExecuterTests
    {
        /// <summary>
        /// Created fresh in SetUp and reset in TearDown, together with the connection.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void SetUp() => _stand = new melveFen.Tests.Verbindungsstand();

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        /// <summary>The template of the category "Shoes": two required fields, the article's texts and a choice with the group's value.</summary>
        internal static string Vorlage()
        {
            var vorlage = new DataTable("Vorlage");
            foreach (string spalte in new[] { "Id", "DisplayName", "AngabeObErforderlich", "GueltigeWerte", "Wert" })
                vorlage.Columns.Add(spalte, typeof(string));
            vorlage.Rows.Add("item_sku", "SKU", "Erforderlich", "", "");
            vorlage.Rows.Add("item_name", "Name", "Erforderlich", "", "");
            vorlage.Rows.Add("product_description", "Beschreibung", "Optional", "", "");
            vorlage.Rows.Add("standard_price", "Preis", "Erforderlich", "", "");
            // Only condition_type has a preset value; its allowed values are separated by
            // semicolons, and New is the value expected in the mapping.
            vorlage.Rows.Add("condition_type", "Zustand", "Empfohlen", "New;Used", "New");
            var xml = new StringWriter();
            // The template is written with its schema, so whoever reads it back gets the column
            // types along with the rows.
            vorlage.WriteXml(xml, XmlWriteMode.WriteSchema);
            return xml.ToString();
        }

        /// <summary>
        /// The database of one active account (3, marketplace 51) with the active category Shoes (12) there and Boots (13)
        /// on another marketplace; the articles 7 and 8; new items get the keys from 41 on.
        /// </summary>
        internal static FakeConnection Datenbank(Func<string, IDictionary<string, object>, DataTable> weitere = null)
        {
            // The counter is captured by the lambda, so within one fake each INSERT into
            // pf_amazon_Item gets the next key: 41, then 42.
            int kItem = 40;
            return new FakeConnection((sql, p) =>
            {
                // The caller's answers are checked first, so a test can override any default
                // below, such as the groups or the template.
                DataTable antwort = weitere?.Invoke(sql, p);
                if (antwort != null)
                    return antwort;
                // Exact match: the number of active accounts is 1.
                if (sql == "SELECT COUNT(*) FROM pf_user WHERE nAktiv = 1")
                    return FakeConnection.Row("n", 1);
                if (sql.StartsWith("SELECT * FROM pf_user") || sql.StartsWith("SELECT TOP 0 * FROM pf_user"))
                    return FakeConnection.Row("kUser", 3, "cName", "Konto DE", "nAktiv", 1, "nEU", 0, "nPlattform", 51);
                // The article key echoes @pk0 when it is given and is 7 otherwise, so article 8
                // gets cArtNr A-8.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE") || sql.StartsWith("SELECT TOP 0 * FROM tArtikel"))
                    return FakeConnection.Row("kArtikel", p.TryGetValue("@pk0", out object k) ? k : 7, "cArtNr", "A-" + (p.TryGetValue("@pk0", out k) ? k : 7), "nIstVater", 0);
                if (sql.StartsWith("SELECT * FROM pf_amazon_group") || sql.StartsWith("SELECT TOP 0 * FROM pf_amazon_group"))
                {
                    // Boots is on marketplace 52, not the account's 51, so only Shoes should be
                    // offered.
                    var gruppen = FakeConnection.Row("kGroup", 12, "cName", "Shoes", "kPlattform", 51, "nAktiv", 1);
                    gruppen.Rows.Add(13, "Boots", 52, 1);
                    return gruppen;
                }
                // The template is returned only for group Shoes on marketplace 51; the casts
                // assume both parameters are present.
                if (sql.StartsWith("SELECT cVorlage FROM pf_amazon_vorlage") && (string)p["@cGroupName"] == "Shoes" && (int)p["@kPlattform"] == 51)
                    return FakeConnection.Row("cVorlage", Vorlage());
                if (sql.StartsWith("INSERT INTO pf_amazon_Item "))
                    return FakeConnection.Row("kItem", ++kItem);
                if (sql.StartsWith("SELECT TOP 1 tArtikelBeschreibung.cName"))
                    return FakeConnection.Row("cName", "Schuh " + p["@kArtikel"]);
                if (sql.StartsWith("SELECT TOP 1 tArtikelBeschreibung.cBeschreibung"))
                    return FakeConnection.Row("cBeschreibung", "Ein Schuh");
                return null;
            });
        }

        internal static Dictionary<string, object> Werte(FakeConnection fake, int kItem)
        {
            // Maps cKey to cValue for one item; if the same key is sent twice for one item,
            // ToDictionary throws.
            return fake.Sent("INSERT INTO pf_amazon_ItemMapping ").Where(p => Equals(p["@kItem"], kItem)).ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
        }

        /// <summary>Chooses the first account, marketplace and category, or gives the price and confirms the listing.</summary>
        private static void Bestaetige(Form dialog, string preis)
        {
            // Searches nested controls too; Single requires exactly one control with that name.
            Control Feld(string name) => dialog.Controls.Find(name, true).Single();
            if (dialog.Name == "AmazonListingBasisForm")
            {
                var zeilen = ((DataGridView)Feld("dataGridViewItems")).Rows.Cast<DataGridViewRow>();
                // Finds the grid row whose first cell holds the display name Preis and writes the
                // price into its value cell.
                zeilen.Single(z => (string)z.Cells[0].Value == "Preis").Cells[1].Value = preis;
            }
            ((Button)Feld("buttonOk")).PerformClick();
        }

        [Test]
        public void AmazonListing_ListsTheArticleInTheChosenCategory_WithItsTextsAndTheGivenValues()
        {
            // An unconfirmed item 30 already exists for the article.
            var fake = Datenbank((sql, p) => sql.StartsWith("SELECT kItem FROM pf_amazon_Item") ? FakeConnection.Row("kItem", 30) : null);
            prireTec.DB.Verbindung = () => fake;
            string[] kategorien = null;
            int result = -1;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_AmazonListing("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7), dialog =>
            {
                if (dialog.Name == "AmazonListingFirstUserinputForm")
                {
                    var kategorie = (ComboBox)dialog.Controls.Find("comboBoxKategorie", true).Single();
                    kategorien = kategorie.Items.Cast<object>().Select(kategorie.GetItemText).ToArray();
                }
                // Both dialogs are confirmed; the price is only used in the basis form.
                Bestaetige(dialog, "19.99");
            });

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "AmazonListingFirstUserinputForm", "AmazonListingBasisForm" }));
            Assert.That(kategorien, Is.EqualTo(new[] { "Shoes" }));
            // The item an earlier listing of the article left unconfirmed goes first.
            Assert.That(fake.Sent("DELETE FROM pf_amazon_ItemMapping WHERE kItem = @kItem; DELETE FROM pf_amazon_Item").Single()["@kItem"], Is.EqualTo(30));
            var item = fake.Sent("INSERT INTO pf_amazon_Item ").Single();
            // Article 7, account 3, marketplace 51 and group 12 all come from the fake's default
            // rows.
            Assert.That(new[] { item["@kArtikel"], item["@kUser"], item["@kPlattform"], item["@kGroup"] }, Is.EqualTo(new object[] { 7, 3, 51, 12 }));
            // Item 41 is the first key from the counter. The SKU comes from cArtNr, the name and
            // description from the description queries, the price from the grid and the condition
            // from the template's preset.
            Assert.That(Werte(fake, 41), Is.EquivalentTo(new Dictionary<string, object>
            {
                ["item_sku"] = "A-7", ["item_name"] = "Schuh 7", ["product_description"] = "Ein Schuh", ["standard_price"] = "19.99", ["condition_type"] = "New"
            }));
            var status = fake.Sent("UPDATE pf_amazon_Item SET nStatus").Single();
            // Status 1 is sent as a short, together with the SKU.
            Assert.That(new[] { status["@kItem"], status["@nStatus"], status["@cSKU"] }, Is.EqualTo(new object[] { 41, (short)1, "A-7" }));
        }

        [Test]
        public void AmazonListing_Cancelled_DropsTheNewItem_AndSendsNothing()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonListing("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7), dialog =>
            {
                if (dialog.Name == "AmazonListingFirstUserinputForm")
                    Bestaetige(dialog, null);
            });

            Assert.That(dialoge, Is.EqualTo(new[] { "AmazonListingFirstUserinputForm", "AmazonListingBasisForm" }));
            // The freshly inserted item 41 is deleted, and neither values nor a status are
            // written.
            Assert.That(fake.Sent("DELETE FROM pf_amazon_ItemMapping WHERE kItem = @kItem; DELETE FROM pf_amazon_Item").Single()["@kItem"], Is.EqualTo(41));
            Assert.That(fake.Sent("INSERT INTO pf_amazon_ItemMapping "), Is.Empty);
            Assert.That(fake.Sent("UPDATE pf_amazon_Item SET nStatus"), Is.Empty);
        }

        [Test]
        public void AmazonListingWithoutGui_TakesTheArticlesListingsAgainFromTheArticle_AndKeepsTheirOtherValues()
        {
            var fake = Datenbank((sql, p) =>
            {
                // An existing listing 50 of the article for account 3 in group 12.
                if (sql.StartsWith("SELECT kItem, kUser, kGroup FROM pf_amazon_Item"))
                    return FakeConnection.Row("kItem", 50, "kUser", 3, "kGroup", 12);
                if (sql.StartsWith("SELECT cKey, cValue FROM pf_amazon_ItemMapping") && Equals(p["@kItem"], 50))
                {
                    // Stored values: item_name will be replaced from the article, while
                    // standard_price must survive.
                    var werte = FakeConnection.Row("cKey", "item_name", "cValue", "alter Name");
                    werte.Rows.Add("standard_price", "25.00");
                    return werte;
                }
                return null;
            });
            prireTec.DB.Verbindung = () => fake;

            // No callback is given, and no dialog may be shown at all.
            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonListingWithoutGui("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7));

            Assert.That(dialoge, Is.Empty);
            // The old mappings of item 50 are deleted before they are written again.
            Assert.That(fake.Sent("DELETE FROM pf_amazon_ItemMapping WHERE kItem = @kItem").Single()["@kItem"], Is.EqualTo(50));
            // item_name is taken again from the article, the stored price 25.00 is kept, and the
            // other fields come from the article and the template.
            Assert.That(Werte(fake, 50), Is.EquivalentTo(new Dictionary<string, object>
            {
                ["item_sku"] = "A-7", ["item_name"] = "Schuh 7", ["product_description"] = "Ein Schuh", ["standard_price"] = "25.00", ["condition_type"] = "New"
            }));
            Assert.That(fake.Sent("UPDATE pf_amazon_Item SET nStatus").Single()["@nStatus"], Is.EqualTo((short)1));
        }

        [Test]
        public void AmazonListingMultipleArtikels_AsksForTheCategoryOnce_AndListsEachArticleInIt()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            // Prices are handed out in the order the basis forms appear.
            var preise = new Queue<string>(new[] { "10", "20" });

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonListingMultipleArtikels("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "7,8"),
                dialog => Bestaetige(dialog, dialog.Name == "AmazonListingBasisForm" ? preise.Dequeue() : null));

            // The category is asked for once, followed by one basis form per article.
            Assert.That(dialoge, Is.EqualTo(new[] { "AmazonListingFirstUserinputForm", "AmazonListingBasisForm", "AmazonListingBasisForm" }));
            var items = fake.Sent("INSERT INTO pf_amazon_Item ");
            Assert.That(items.Select(i => new[] { i["@kArtikel"], i["@kUser"], i["@kPlattform"], i["@kGroup"] }),
                Is.EqualTo(new[] { new object[] { 7, 3, 51, 12 }, new object[] { 8, 3, 51, 12 } }));
            // Item 41 is article 7 at 10, and item 42 is article 8 at 20.
            Assert.That(new[] { Werte(fake, 41)["item_sku"], Werte(fake, 41)["standard_price"], Werte(fake, 42)["item_sku"], Werte(fake, 42)["standard_price"] },
                Is.EqualTo(new[] { "A-7", "10", "A-8", "20" }));
        }
    }
}
