/*
 * Checks how listing fields are filled from the article: image fields from the article's Amazon
 * images, fields that the template maps to article properties through WawiEigenschaft, and the
 * first step's remembered category. Each test builds on AmazonListingExecuterTests.Datenbank and
 * overrides the template, item or article answers it needs. Results are read with
 * AmazonListingExecuterTests.Werte or from the first dialog's combo box. The last test empties the
 * settings file under the user's application data and restores it afterwards, so the remembered
 * choice starts from nothing.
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
    /// The fields of an Amazon listing filled from the article (its images, its mapped properties) and the first step's
    /// remembered choice, as the main program starts the listing
    /// (CYLATRO_AmazonListing, …WithoutGui), on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class AmazonListingFelderTests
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

        /// <summary>The template of the category "Shoes" with three image fields (IsAnImage) between the SKU and the price.</summary>
        internal static string Vorlage()
        {
            var vorlage = new DataTable("Vorlage");
            foreach (string spalte in new[] { "Id", "DisplayName", "AngabeObErforderlich", "GueltigeWerte", "Wert", "IsAnImage" })
                vorlage.Columns.Add(spalte, typeof(string));
            vorlage.Rows.Add("item_sku", "SKU", "Erforderlich", "", "", "");
            // IsAnImage "True" marks the three image fields; the others have it empty.
            vorlage.Rows.Add("main_image_url", "Hauptbild", "Erforderlich", "", "", "True");
            vorlage.Rows.Add("other_image_url1", "Bild 1", "Optional", "", "", "True");
            vorlage.Rows.Add("other_image_url2", "Bild 2", "Optional", "", "", "True");
            vorlage.Rows.Add("standard_price", "Preis", "Erforderlich", "", "", "");
            var xml = new StringWriter();
            vorlage.WriteXml(xml, XmlWriteMode.WriteSchema);
            return xml.ToString();
        }

        [Test]
        public void AmazonListingWithoutGui_FillsTheImageFieldsWithTheArticlesAmazonImagesInTheirOrder()
        {
            var fake = AmazonListingExecuterTests.Datenbank((sql, p) =>
            {
                if (sql.StartsWith("SELECT kItem, kUser, kGroup FROM pf_amazon_Item"))
                    return FakeConnection.Row("kItem", 50, "kUser", 3, "kGroup", 12);
                if (sql.StartsWith("SELECT cVorlage FROM pf_amazon_vorlage"))
                    return FakeConnection.Row("cVorlage", Vorlage());
                // Article 7's images are returned out of order, nNr 2 before nNr 1, and only for
                // @kPlattform 50.
                if (sql.StartsWith("SELECT kBild, nNr FROM dbo.tArtikelbildPlattform") && Equals(p["@kArtikel"], 7) && Equals(p["@kPlattform"], 50))
                {
                    var bilder = FakeConnection.Row("kBild", 62, "nNr", 2);
                    bilder.Rows.Add(61, 1);
                    return bilder;
                }
                if (sql.StartsWith("SELECT cKey, cValue FROM pf_amazon_ItemMapping") && Equals(p["@kItem"], 50))
                {
                    // The listing named a third image that the article no longer has.
                    var werte = FakeConnection.Row("cKey", "other_image_url2", "cValue", "60");
                    werte.Rows.Add("standard_price", "25.00");
                    return werte;
                }
                return null;
            });
            prireTec.DB.Verbindung = () => fake;

            new CQuadeDor().CYLATRO_AmazonListingWithoutGui("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7);

            // The images are ordered by nNr, so 61 goes to the main image and 62 to the first
            // other image. other_image_url2 is dropped because the article has only two images,
            // and the stored price is kept.
            Assert.That(AmazonListingExecuterTests.Werte(fake, 50), Is.EquivalentTo(new Dictionary<string, object>
            {
                ["item_sku"] = "A-7", ["main_image_url"] = "61", ["other_image_url1"] = "62", ["standard_price"] = "25.00"
            }));
        }

        [Test]
        public void AmazonListingWithoutGui_FillsTheFieldsThatTheTemplateMapsToTheArticlesProperties_InAmazonsForm()
        {
            // Builds the WawiEigenschaft XML for one named property of type jallaZa, as a
            // one-element WorkflowEigenschaftList.
            string Eigenschaft(string name) => new melveFen.Workflows.Core.WorkflowEigenschaftList { new melveFen.Workflows.Core.WorkflowEigenschaft(name, typeof(prireTec.classes.solsaTec.jallaZa).FullName) }.ToXml();
            var vorlage = new DataTable("Vorlage");
            foreach (string spalte in new[] { "Id", "DisplayName", "AngabeObErforderlich", "GueltigeWerte", "Wert", "WawiEigenschaft" })
                vorlage.Columns.Add(spalte, typeof(string));
            vorlage.Rows.Add("item_sku", "SKU", "Erforderlich", "", "", "");
            // The EAN field is mapped to cBarcode and the weight field to fGewicht.
            vorlage.Rows.Add("external_product_id", "EAN", "Erforderlich", "", "", Eigenschaft("cBarcode"));
            vorlage.Rows.Add("item_weight", "Gewicht", "Optional", "", "", Eigenschaft("fGewicht"));
            vorlage.Rows.Add("standard_price", "Preis", "Erforderlich", "", "", "");
            var xml = new StringWriter();
            vorlage.WriteXml(xml, XmlWriteMode.WriteSchema);
            var fake = AmazonListingExecuterTests.Datenbank((sql, p) =>
            {
                if (sql.StartsWith("SELECT kItem, kUser, kGroup FROM pf_amazon_Item"))
                    return FakeConnection.Row("kItem", 50, "kUser", 3, "kGroup", 12);
                if (sql.StartsWith("SELECT cVorlage FROM pf_amazon_vorlage"))
                    return FakeConnection.Row("cVorlage", xml.ToString());
                // Overrides the default article row with a barcode and a weight of 1.5.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE") && Equals(p["@pk0"], 7))
                    return FakeConnection.Row("kArtikel", 7, "cArtNr", "A-7", "nIstVater", 0, "cBarcode", "4006381333931", "fGewicht", 1.5);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            var kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Under de-DE a plain conversion of 1.5 gives 1,5, so running under this culture
                // checks that the weight is written with a point.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                new CQuadeDor().CYLATRO_AmazonListingWithoutGui("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7);
            }
            finally
            {
                // Restored in finally, so a failing call does not leave the thread on de-DE.
                System.Threading.Thread.CurrentThread.CurrentCulture = kultur;
            }

            // standard_price is absent, because the template gives it no value and no stored
            // mapping is answered for item 50.
            Assert.That(AmazonListingExecuterTests.Werte(fake, 50), Is.EquivalentTo(new Dictionary<string, object>
            {
                ["item_sku"] = "A-7", ["external_product_id"] = "4006381333931", ["item_weight"] = "1.5"
            }));
        }

        [Test]
        public void AmazonListing_OffersTheAccountMarketplaceAndCategoryThatTheUserChoseLastTime()
        {
            // The settings file sits under the roaming application data in lanvaFen and is named
            // after NodePath.Settings.
            string datei = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "lanvaFen", lanvaFen.NodePath.Settings + ".settings");
            // The current content is kept so finally can restore it; it is null when there was no
            // file.
            string gespeichert = File.Exists(datei) ? File.ReadAllText(datei) : null;
            // Deleted so the first run starts with no remembered choice; File.Delete does not
            // throw when the file is missing.
            File.Delete(datei);
            var fake = AmazonListingExecuterTests.Datenbank((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_amazon_group") || sql.StartsWith("SELECT TOP 0 * FROM pf_amazon_group"))
                {
                    var gruppen = FakeConnection.Row("kGroup", 12, "cName", "Shoes", "kPlattform", 51, "nAktiv", 1);
                    // Sandals is a second category on the same marketplace 51, so the preselection
                    // is not decided by there being only one category.
                    gruppen.Rows.Add(14, "Sandals", 51, 1);
                    return gruppen;
                }
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            var angeboten = new List<string>();
            try
            {
                // Two runs: the first records the default preselection, the second records the
                // remembered one.
                for (int lauf = 0; lauf < 2; lauf++)
                {
                    LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonListing("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7), dialog =>
                    {
                        if (dialog.Name != "AmazonListingFirstUserinputForm")
                            return;
                        var kategorie = (ComboBox)dialog.Controls.Find("comboBoxKategorie", true).Single();
                        // Records what is preselected before the test changes it.
                        angeboten.Add(kategorie.GetItemText(kategorie.SelectedItem));
                        // Every run selects Shoes by its text, so the second run must find Shoes
                        // remembered.
                        kategorie.SelectedIndex = kategorie.Items.Cast<object>().Select(kategorie.GetItemText).ToList().IndexOf("Shoes");
                        ((Button)dialog.Controls.Find("buttonOk", true).Single()).PerformClick();
                    });
                }
            }
            finally
            {
                if (gespeichert == null)
                    File.Delete(datei);
                else
                    File.WriteAllText(datei, gespeichert);
            }

            // With nothing remembered the first run preselects Sandals; the second run preselects
            // Shoes, which was chosen in the first run.
            Assert.That(angeboten, Is.EqualTo(new[] { "Sandals", "Shoes" }));
        }
    }
}
