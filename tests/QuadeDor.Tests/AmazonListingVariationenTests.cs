/*
 * Drives the listing of a father article and the variation mapping dialog through CQuadeDor's
 * entry points. The FakeConnection is built by AmazonListingExecuterTests.Datenbank around answer
 * functions that match SQL by prefix. Vater supplies the shared answers for father 7 and its
 * children 8 and 9. Each test puts its own answers in front of Vater and falls back to it for
 * anything it does not handle. LagerEinsprungTests.SchliesseDialoge runs an entry point while a
 * callback fills and confirms each dialog, and yields the dialog names in order, which the
 * assertions then check along with the parameters of the statements sent.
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
    /// The Amazon listing of a father article with its children (CYLATRO_AmazonListing through the first commit's
    /// AmazonListingExecuterFactory), and the mapping of the Wawi's variations to Amazon's that it rests on
    /// (CYLATRO_AmazonListing_config_variation), on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class AmazonListingVariationenTests
    {
        /// <summary>
        /// Created fresh in SetUp and reset in TearDown, so every test starts with its own
        /// instance.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void SetUp() => _stand = new melveFen.Tests.Verbindungsstand();

        [TearDown]
        public void Reset()
        {
            // The connection factory is restored first, then _stand is reset, then the cached
            // columns of the variation tables are dropped, so the next test asks for those columns
            // again.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
            VergissSpalten();
        }

        /// <summary>The record layer keeps a table's columns for the whole run: the fictional variations' test answers those of the variation tables with its own.</summary>
        private static void VergissSpalten()
        {
            // Reaches the private static dSpaltenJeTabelle of prireTec.cylatroObject by reflection
            // and removes the four variation tables' entries while holding a lock on that
            // dictionary. IDictionary.Remove on an absent key does nothing, so calling this twice
            // in one test raises no error.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
            {
                foreach (string tabelle in new[] { "tEigenschaft", "tEigenschaftWert", "tEigenschaftSprache", "tEigenschaftWertSprache" })
                    spalten.Remove(tabelle);
            }
        }

        /// <summary>The template of the category with the variation fields: the themes Size, Color and SizeColor.</summary>
        private static string Vorlage(string farben = "")
        {
            // Each row is one template field. Id is the listing key, DisplayName is the row label
            // that the callbacks look up (Marke, Farbe), and GueltigeWerte is a semicolon list of
            // accepted values.
            var vorlage = new DataTable("Vorlage");
            foreach (string spalte in new[] { "Id", "DisplayName", "AngabeObErforderlich", "GueltigeWerte", "Wert" })
                vorlage.Columns.Add(spalte, typeof(string));
            vorlage.Rows.Add("item_sku", "SKU", "Erforderlich", "", "");
            vorlage.Rows.Add("item_name", "Name", "Erforderlich", "", "");
            vorlage.Rows.Add("brand_name", "Marke", "Erforderlich", "", "");
            vorlage.Rows.Add("parent_child", "Eltern/Kind", "Optional", "parent;child", "");
            vorlage.Rows.Add("parent_sku", "Eltern-SKU", "Optional", "", "");
            vorlage.Rows.Add("relationship_type", "Beziehung", "Optional", "", "");
            // The three themes are expected as the choices of comboBoxVariationTheme, after an
            // empty first entry.
            vorlage.Rows.Add("variation_theme", "Variante", "Optional", "Size;Color;SizeColor", "");
            // farben sets the accepted values of color_name. Passing Red;Blue leaves the
            // children's values rot and blau outside that list, which is the case that brings up
            // the value mapping dialog.
            vorlage.Rows.Add("color_name", "Farbe", "Optional", farben, "");
            vorlage.Rows.Add("size_name", "Größe", "Optional", "", "");
            var xml = new StringWriter();
            // Written with its schema, so the XML carries the column definitions along with the
            // rows.
            vorlage.WriteXml(xml, XmlWriteMode.WriteSchema);
            return xml.ToString();
        }

        /// <summary>
        /// The father article 7 (variation Farbe, mapped to Amazon's Color, kAmazonVariationen 1; and Größe where it is
        /// given, mapped to none) with its children 8 (rot) and 9 (blau); the Amazon variations Color (color_name) and Size
        /// (size_name, 2); the theme Color of Color, Size of Size, SizeColor of both.
        /// </summary>
        private static Func<string, IDictionary<string, object>, DataTable> Vater(bool mitGroesse, string farben = "")
        {
            return (sql, p) =>
            {
                if (sql.StartsWith("SELECT cVorlage FROM pf_amazon_vorlage"))
                    return FakeConnection.Row("cVorlage", Vorlage(farben));
                // Only article 7 counts as a father; every other kArtikel answers 0.
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel WHERE kArtikel = @kArtikel AND nIstVater = 1"))
                    return FakeConnection.Row("n", Equals(p["@kArtikel"], 7) ? 1 : 0);
                // The father's own variations with their mapped key: Farbe maps to 1. Größe is
                // added only when mitGroesse is set and carries 0, the unmapped case that makes
                // the listing ask for a mapping first.
                if (sql.StartsWith("SELECT tEigenschaftSprache.cName, ISNULL(pf_amazon_variation_mapping.kAmazonVariationen"))
                {
                    var variationen = FakeConnection.Row("cName", "Farbe", "kAmazonVariationen", 1);
                    if (mitGroesse)
                        variationen.Rows.Add("Größe", 0);
                    return variationen;
                }
                // Membership of a variation in a theme: only Color contains variation 1, so of the
                // three themes only Color holds Farbe's mapped variation.
                if (sql.StartsWith("SELECT COUNT(*) FROM pf_amazon_variationtheme WHERE cVariationTheme = @cVariationTheme AND kAmazonVariationen"))
                    return FakeConnection.Row("n", (string)p["@cVariationTheme"] == "Color" && Equals(p["@kAmazonVariationen"], 1) ? 1 : 0);
                // Count of variations in a theme: SizeColor answers 2 and every other theme 1,
                // matching the Size and Color members this fake describes.
                if (sql.StartsWith("SELECT COUNT(*) FROM pf_amazon_variationtheme"))
                    return FakeConnection.Row("n", (string)p["@cVariationTheme"] == "SizeColor" ? 2 : 1);
                // Children of the father in the order their inserts are expected: 8 (A-8) before 9
                // (A-9), neither of them a father.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE kVaterArtikel"))
                {
                    var kinder = FakeConnection.Row("kArtikel", 8, "cArtNr", "A-8", "nIstVater", 0);
                    kinder.Rows.Add(9, "A-9", 0);
                    return kinder;
                }
                // A child's variation value: article 8 is rot and any other article is blau.
                if (sql.StartsWith("SELECT tEigenschaftSprache.cName AS cEigenschaftName"))
                    return FakeConnection.Row("cEigenschaftName", "Farbe", "cEigenschaftWertName", Equals(p["@kArtikel"], 8) ? "rot" : "blau");
                // Only the Wawi variation Farbe resolves to a template field, color_name; other
                // names fall through to null.
                if (sql.StartsWith("SELECT TOP 1 pf_amazon_variationen.cItemId") && (string)p["@cWawiVariation"] == "Farbe")
                    return FakeConnection.Row("cItemId", "color_name");
                // All template fields that carry a variation. The Basis form is expected to lock
                // these rows for a parent, which is what farbeGesperrt checks.
                if (sql.StartsWith("SELECT DISTINCT cItemId FROM pf_amazon_variationen"))
                {
                    var felder = FakeConnection.Row("cItemId", "color_name");
                    felder.Rows.Add("size_name");
                    return felder;
                }
                // Variations offered in the mapping dialogs, key 1 Color and key 2 Size. The key
                // behind the chosen name is what the mapping statement carries; choosing Size
                // gives 2.
                if (sql.StartsWith("SELECT kAmazonVariationen, cName FROM pf_amazon_variationen"))
                {
                    var variationen = FakeConnection.Row("kAmazonVariationen", 1, "cName", "Color");
                    variationen.Rows.Add(2, "Size");
                    return variationen;
                }
                // The stored mapping of Farbe to 1, which the variation dialog shows as
                // Farbe=Color.
                if (sql.StartsWith("SELECT cWawiVariation, kAmazonVariationen FROM pf_amazon_variation_mapping"))
                    return FakeConnection.Row("cWawiVariation", "Farbe", "kAmazonVariationen", 1);
                return null;
            };
        }

        private static Dictionary<string, object> Werte(FakeConnection fake, int kItem)
        {
            return fake.Sent("INSERT INTO pf_amazon_ItemMapping ").Where(p => Equals(p["@kItem"], kItem)).ToDictionary(p => (string)p["@cKey"], p => p["@cValue"]);
        }

        /// <summary>
        /// Searches child controls at every depth; Single throws unless exactly one control has
        /// that name.
        /// </summary>
        private static Control Feld(Form dialog, string name) => dialog.Controls.Find(name, true).Single();

        [Test]
        public void AmazonListing_OfAFatherArticle_ListsItAsParentWithTheFittingTheme_AndEachChildWithItsVariationValue()
        {
            // With Vater(false), Farbe is the father's only variation and it is already mapped, so
            // no mapping dialog is expected.
            var fake = AmazonListingExecuterTests.Datenbank(Vater(false));
            prireTec.DB.Verbindung = () => fake;
            // Both flags start opposite to the expected values, so the assertions pass only if the
            // callback actually read the controls.
            bool farbeGesperrt = false;
            bool fiktiveAngeboten = true;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonListing("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7), dialog =>
            {
                if (dialog.Name == "AmazonListingFirstUserinputForm")
                    fiktiveAngeboten = Feld(dialog, "fictionalVariationUserControl").Visible;
                if (dialog.Name == "AmazonListingBasisForm")
                {
                    var zeilen = ((DataGridView)Feld(dialog, "dataGridViewItems")).Rows.Cast<DataGridViewRow>().ToList();
                    // Marke is the required brand_name field. The callback fills it with Acme,
                    // which the assertions then expect on both the father and the child.
                    zeilen.Single(z => (string)z.Cells[0].Value == "Marke").Cells[1].Value = "Acme";
                    farbeGesperrt = zeilen.Single(z => (string)z.Cells[0].Value == "Farbe").ReadOnly;
                }
                ((Button)Feld(dialog, "buttonOk")).PerformClick();
            });

            Assert.That(dialoge, Is.EqualTo(new[] { "AmazonListingFirstUserinputForm", "AmazonListingBasisForm" }));
            Assert.That(fiktiveAngeboten, Is.False, "a father has variations of its own");
            Assert.That(farbeGesperrt, Is.True, "a parent takes no variation value");
            // Father first, then the children in the fake's order. Their items are expected to be
            // 41, 42 and 43 in that order.
            Assert.That(fake.Sent("INSERT INTO pf_amazon_Item ").Select(i => i["@kArtikel"]), Is.EqualTo(new object[] { 7, 8, 9 }));
            // EquivalentTo compares the whole dictionary, so the father must get no color_name,
            // parent_sku or relationship_type at all.
            Assert.That(Werte(fake, 41), Is.EquivalentTo(new Dictionary<string, object>
            {
                ["item_sku"] = "A-7", ["item_name"] = "Schuh 7", ["brand_name"] = "Acme", ["parent_child"] = "parent", ["variation_theme"] = "Color"
            }));
            var kind = Werte(fake, 42);
            // The child copies brand_name from the father and points to it through parent_sku A-7.
            Assert.That(new[] { kind["item_sku"], kind["brand_name"], kind["parent_child"], kind["parent_sku"], kind["relationship_type"], kind["variation_theme"], kind["color_name"] },
                Is.EqualTo(new[] { "A-8", "Acme", "child", "A-7", "Variation", "Color", "rot" }));
            Assert.That(Werte(fake, 43)["color_name"], Is.EqualTo("blau"));
            // Every inserted item, the father included, gets its status updated, in insert order.
            Assert.That(fake.Sent("UPDATE pf_amazon_Item SET nStatus").Select(s => s["@kItem"]), Is.EqualTo(new object[] { 41, 42, 43 }));
        }

        [Test]
        public void AmazonListing_OfAFatherArticle_HasTheUserMapTheChildrensValuesAmazonDoesNotTake_AndListsThemMapped()
        {
            // Value mappings the user makes in the dialog. The fake consults this dictionary so
            // that lookups made after the save find them.
            var gemappt = new Dictionary<string, string>();
            var fake = AmazonListingExecuterTests.Datenbank((sql, p) =>
            {
                // The theme's variation with its template field, here Color on color_name.
                if (sql.StartsWith("SELECT pf_amazon_variationen.kAmazonVariationen"))
                    return FakeConnection.Row("kAmazonVariationen", 1, "cName", "Color", "cItemId", "color_name");
                if (sql.StartsWith("INSERT INTO pf_amazon_mapping_variationswerte"))
                    return FakeConnection.Row("k", 1);
                if (sql.StartsWith("SELECT * FROM pf_amazon_mapping_variationswerte WHERE") || sql.StartsWith("SELECT TOP 0 * FROM pf_amazon_mapping_variationswerte"))
                {
                    // Row builds the column layout of a mapping row and Clear empties it. Both the
                    // column query and a lookup for an unmapped value therefore get an empty table
                    // with the right columns.
                    var mapping = FakeConnection.Row("kMappingVariationswerte", 1, "kGroup", 12, "cWawiWert", "", "cAmazonWert", "");
                    mapping.Rows.Clear();
                    // A lookup by @cWawiWert returns a row only after the callback has recorded
                    // that value. For example, rot then comes back as Red in group 12.
                    if (p.TryGetValue("@cWawiWert", out object wawiWert) && gemappt.ContainsKey((string)wawiWert))
                        mapping.Rows.Add(1, 12, wawiWert, gemappt[(string)wawiWert]);
                    return mapping;
                }
                // With Red;Blue as color_name's accepted values, neither rot nor blau is among
                // them.
                return Vater(false, "Red;Blue")(sql, p);
            });
            prireTec.DB.Verbindung = () => fake;
            string[] zuzuordnen = null;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonListing("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7), dialog =>
            {
                if (dialog.Name == "MinimalWawiToAmazonValueForm")
                {
                    var zeilen = ((DataGridView)Feld(dialog, "dataGridViewWerte")).Rows.Cast<DataGridViewRow>().ToList();
                    zuzuordnen = zeilen.Select(z => (string)z.Cells[0].Value).ToArray();
                    // Rows follow the children, rot then blau. The grid cells and gemappt are set
                    // together so that the saved mapping and the fake's later answers agree.
                    zeilen[0].Cells[1].Value = "Red";
                    zeilen[1].Cells[1].Value = "Blue";
                    gemappt["rot"] = "Red";
                    gemappt["blau"] = "Blue";
                }
                ((Button)Feld(dialog, "buttonOk")).PerformClick();
            });

            Assert.That(dialoge, Is.EqualTo(new[] { "AmazonListingFirstUserinputForm", "AmazonListingBasisForm", "MinimalWawiToAmazonValueForm" }));
            Assert.That(zuzuordnen, Is.EqualTo(new[] { "rot", "blau" }));
            Assert.That(new[] { Werte(fake, 42)["color_name"], Werte(fake, 43)["color_name"] }, Is.EqualTo(new[] { "Red", "Blue" }));
        }

        [Test]
        public void AmazonListingWithoutGui_OfAFatherArticle_ListsItsChildrenAgain_InPlaceOfTheirEarlierItems()
        {
            var fake = AmazonListingExecuterTests.Datenbank((sql, p) =>
            {
                // An earlier listing exists: item 50 for the father, with user 3 and group 12, and
                // brand_name Acme stored in its mapping.
                if (sql.StartsWith("SELECT kItem, kUser, kGroup FROM pf_amazon_Item"))
                    return FakeConnection.Row("kItem", 50, "kUser", 3, "kGroup", 12);
                if (sql.StartsWith("SELECT cKey, cValue FROM pf_amazon_ItemMapping") && Equals(p["@kItem"], 50))
                    return FakeConnection.Row("cKey", "brand_name", "cValue", "Acme");
                // Item 60 is the earlier child item of article 8 under item 50.
                if (sql.StartsWith("SELECT child.kItem") && Equals(p["@kItem"], 50))
                    return FakeConnection.Row("kItem", 60, "kArtikel", 8, "kUser", 3, "kGroup", 12);
                return Vater(false)(sql, p);
            });
            prireTec.DB.Verbindung = () => fake;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonListingWithoutGui("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7));

            // This entry point must run through without showing any dialog.
            Assert.That(dialoge, Is.Empty);
            // Only the old child item 60 is deleted, its mapping and item in one statement. Father
            // item 50 is not deleted.
            Assert.That(fake.Sent("DELETE FROM pf_amazon_ItemMapping WHERE kItem = @kItem; DELETE FROM pf_amazon_Item").Select(d => d["@kItem"]), Is.EqualTo(new object[] { 60 }));
            // Only the children are inserted anew, 8 and 9; the father keeps kItem 50.
            Assert.That(fake.Sent("INSERT INTO pf_amazon_Item ").Select(i => i["@kArtikel"]), Is.EqualTo(new object[] { 8, 9 }));
            // Expected values: item 50 gets parent and Color again. New child item 41 (article 8)
            // gets parent_sku A-7 and the Acme stored in item 50's mapping. Item 42 (article 9)
            // gets blau.
            Assert.That(new[] { Werte(fake, 50)["parent_child"], Werte(fake, 50)["variation_theme"], Werte(fake, 41)["parent_sku"], Werte(fake, 41)["brand_name"], Werte(fake, 42)["color_name"] },
                Is.EqualTo(new[] { "parent", "Color", "A-7", "Acme", "blau" }));
        }

        [Test]
        public void AmazonListing_OfAFatherWithAnUnmappedVariation_HasTheUserMapItFirst()
        {
            // Vater(true) adds Größe with key 0, so one of the father's variations is unmapped.
            var fake = AmazonListingExecuterTests.Datenbank(Vater(true));
            prireTec.DB.Verbindung = () => fake;
            string[] angeboten = null;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonListing("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7), dialog =>
            {
                if (dialog.Name == "WawiToAmazonVariationForm")
                {
                    var zeilen = ((DataGridView)Feld(dialog, "dataGridViewVariationen")).Rows.Cast<DataGridViewRow>().ToList();
                    // The dialog is expected to offer only the unmapped Größe, not the already
                    // mapped Farbe.
                    angeboten = zeilen.Select(z => (string)z.Cells[0].Value).ToArray();
                    // Choosing Size should store Größe with Size's key 2 through one
                    // delete-then-insert statement.
                    zeilen[0].Cells[1].Value = "Size";
                    ((Button)Feld(dialog, "buttonSpeichern")).PerformClick();
                    return;
                }
                if (dialog.Name == "AmazonListingFirstUserinputForm")
                    ((Button)Feld(dialog, "buttonOk")).PerformClick();
            });

            // Take(2) checks only the first two dialogs; any dialog after them is left unchecked.
            Assert.That(dialoge.Take(2), Is.EqualTo(new[] { "AmazonListingFirstUserinputForm", "WawiToAmazonVariationForm" }));
            Assert.That(angeboten, Is.EqualTo(new[] { "Größe" }));
            var mapping = fake.Sent("DELETE FROM pf_amazon_variation_mapping WHERE cWawiVariation = @cWawiVariation; INSERT").Single();
            Assert.That(new[] { mapping["@cWawiVariation"], mapping["@kAmazonVariationen"] }, Is.EqualTo(new object[] { "Größe", 2 }));
        }

        [Test]
        public void AmazonListing_OfAnArticleWithoutVariations_GivesItTheFictionalVariationsOfTheThemeTheUserChose_AndListsItWithThem()
        {
            VergissSpalten();
            // Flips when the fictional variation's tEigenschaft row is inserted. Until then the
            // article has no variations and no values; afterwards it has Size with One Size,
            // mapped to 2.
            bool geschrieben = false;
            var fake = AmazonListingExecuterTests.Datenbank((sql, p) =>
            {
                // The prefix SELECT TOP 0 * FROM is 20 characters, so Substring(20) leaves just
                // the table name. Each column query gets one row whose values only set the columns
                // and their types.
                string tabelle = sql.StartsWith("SELECT TOP 0 * FROM ") ? sql.Substring(20) : null;
                if (string.Equals(tabelle, "tEigenschaft", StringComparison.OrdinalIgnoreCase))
                    return FakeConnection.Row("kEigenschaft", 0, "kArtikel", 0, "cTyp", "", "cAktiv", "", "cWaehlbar", "", "nSort", 0);
                if (string.Equals(tabelle, "tEigenschaftWert", StringComparison.OrdinalIgnoreCase))
                    return FakeConnection.Row("kEigenschaftWert", 0, "kEigenschaft", 0, "cAktiv", "", "fAufpreisNetto", 0.0, "fGewichtDiff", 0.0, "nSort", 0);
                if (string.Equals(tabelle, "tEigenschaftSprache", StringComparison.OrdinalIgnoreCase))
                    return FakeConnection.Row("kEigenschaft", 0, "kSprache", 0, "cName", "");
                if (string.Equals(tabelle, "tEigenschaftWertSprache", StringComparison.OrdinalIgnoreCase))
                    return FakeConnection.Row("kEigenschaftWert", 0, "kSprache", 0, "cName", "");
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return FakeConnection.Row("kSprache", 1, "nStandard", 1);
                // Insert answers hand out the new keys: 70 for the variation and 80 for its value,
                // which the value's language row must carry.
                if (sql.StartsWith("INSERT INTO tEigenschaft ("))
                {
                    geschrieben = true;
                    return FakeConnection.Row("k", 70);
                }
                // StartsWith is case-sensitive, so this prefix matches only a statement written in
                // exactly this casing.
                if (sql.StartsWith("INSERT INTO teigenschaftwert ("))
                    return FakeConnection.Row("k", 80);
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel WHERE kArtikel = @kArtikel AND nIstVater = 1"))
                    return FakeConnection.Row("n", 0);
                if (sql.StartsWith("SELECT tEigenschaftSprache.cName, ISNULL(pf_amazon_variation_mapping.kAmazonVariationen"))
                {
                    var variationen = FakeConnection.Row("cName", "Size", "kAmazonVariationen", 2);
                    if (!geschrieben)
                        variationen.Rows.Clear();
                    return variationen;
                }
                if (sql.StartsWith("SELECT tEigenschaftSprache.cName AS cEigenschaftName, tEigenschaftWertSprache.cName AS cEigenschaftWertName FROM tEigenschaft "))
                {
                    var werte = FakeConnection.Row("cEigenschaftName", "Size", "cEigenschaftWertName", "One Size");
                    if (!geschrieben)
                        werte.Rows.Clear();
                    return werte;
                }
                // Theme Size resolves to variation 2 on field size_name, where the value One Size
                // typed into the first dialog is expected to end up.
                if (sql.StartsWith("SELECT pf_amazon_variationen.kAmazonVariationen") && (string)p["@cVariationTheme"] == "Size")
                    return FakeConnection.Row("kAmazonVariationen", 2, "cName", "Size", "cItemId", "size_name");
                if (sql.StartsWith("SELECT COUNT(*) FROM pf_amazon_variationtheme WHERE cVariationTheme = @cVariationTheme AND kAmazonVariationen"))
                    return FakeConnection.Row("n", (string)p["@cVariationTheme"] == "Size" && Equals(p["@kAmazonVariationen"], 2) ? 1 : 0);
                if (sql.StartsWith("SELECT TOP 1 pf_amazon_variationen.cItemId") && (string)p["@cWawiVariation"] == "Size")
                    return FakeConnection.Row("cItemId", "size_name");
                return Vater(false)(sql, p);
            });
            prireTec.DB.Verbindung = () => fake;
            object[] themen = null;
            // Starts true, so the False assertion proves that buttonOk was seen disabled after
            // Size was chosen and before a value was typed.
            bool okOhneWert = true;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonListing("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7), dialog =>
            {
                if (dialog.Name == "AmazonListingFirstUserinputForm")
                {
                    var auswahl = (ComboBox)Feld(dialog, "comboBoxVariationTheme");
                    themen = auswahl.Items.Cast<object>().ToArray();
                    auswahl.SelectedItem = "Size";
                    okOhneWert = Feld(dialog, "buttonOk").Enabled;
                    Feld(dialog, "textBoxWert").Text = "One Size";
                }
                if (dialog.Name == "AmazonListingBasisForm")
                    ((DataGridView)Feld(dialog, "dataGridViewItems")).Rows.Cast<DataGridViewRow>().Single(z => (string)z.Cells[0].Value == "Marke").Cells[1].Value = "Acme";
                ((Button)Feld(dialog, "buttonOk")).PerformClick();
            });

            Assert.That(dialoge, Is.EqualTo(new[] { "AmazonListingFirstUserinputForm", "AmazonListingBasisForm" }));
            // The template's themes in template order, after an empty entry.
            Assert.That(themen, Is.EqualTo(new object[] { "", "Size", "Color", "SizeColor" }));
            Assert.That(okOhneWert, Is.False, "each Amazon variation of the theme takes its value");
            // The new variation belongs to article 7, its name is Size, and its value is One Size
            // under the value key 80 handed out above.
            Assert.That(fake.Sent("INSERT INTO tEigenschaft (").Single().Values, Has.Member(7));
            Assert.That(fake.Sent("INSERT INTO tEigenschaftSprache (").Single().Values, Has.Member("Size"));
            Assert.That(fake.Sent("INSERT INTO tEigenschaftWertSprache (").Single().Values, Has.Member("One Size").And.Member(80));
            // The fictional variation is mapped like a real one: Size to key 2.
            var mapping = fake.Sent("DELETE FROM pf_amazon_variation_mapping WHERE cWawiVariation = @cWawiVariation; INSERT").Single();
            Assert.That(new[] { mapping["@cWawiVariation"], mapping["@kAmazonVariationen"] }, Is.EqualTo(new object[] { "Size", 2 }));
            var werte = Werte(fake, 41);
            Assert.That(new[] { werte["variation_theme"], werte["size_name"] }, Is.EqualTo(new[] { "Size", "One Size" }));
        }

        [Test]
        public void AmazonListingConfigVariation_MapsTheWawisVariations_AndDropsTheMappingOfTheEmptiedOnes()
        {
            var fake = AmazonListingExecuterTests.Datenbank((sql, p) =>
            {
                // The Wawi's variation names for the dialog: Farbe and Größe.
                if (sql.StartsWith("SELECT DISTINCT tEigenschaftSprache.cName"))
                {
                    var variationen = FakeConnection.Row("cName", "Farbe");
                    variationen.Rows.Add("Größe");
                    return variationen;
                }
                return Vater(false)(sql, p);
            });
            prireTec.DB.Verbindung = () => fake;
            string[] vorher = null;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonListing_config_variation("127.0.0.1,1", "eazybusiness", "sa", "x", 1), dialog =>
            {
                var zeilen = ((DataGridView)Feld(dialog, "dataGridViewVariationen")).Rows.Cast<DataGridViewRow>().ToList();
                vorher = zeilen.Select(z => z.Cells[0].Value + "=" + z.Cells[1].Value).ToArray();
                // Emptying Farbe and setting Größe to Size: Farbe should only lose its mapping,
                // and Größe should get key 2.
                zeilen[0].Cells[1].Value = "";
                zeilen[1].Cells[1].Value = "Size";
                ((Button)Feld(dialog, "buttonSpeichern")).PerformClick();
            });

            Assert.That(dialoge, Is.EqualTo(new[] { "WawiToAmazonVariationForm" }));
            Assert.That(vorher, Is.EqualTo(new[] { "Farbe=Color", "Größe=" }));
            // This prefix also matches the combined delete-then-insert statement checked next. So
            // exactly two statements start this way, one for Farbe and one for Größe, in that
            // order.
            Assert.That(fake.Sent("DELETE FROM pf_amazon_variation_mapping WHERE cWawiVariation = @cWawiVariation").Select(p => p["@cWawiVariation"]),
                Is.EqualTo(new object[] { "Farbe", "Größe" }));
            Assert.That(fake.Sent("DELETE FROM pf_amazon_variation_mapping WHERE cWawiVariation = @cWawiVariation; INSERT").Single()["@kAmazonVariationen"], Is.EqualTo(2));
        }
    }
}
