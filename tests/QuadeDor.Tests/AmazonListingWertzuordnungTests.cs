using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.ControllerClasses.Amazon.AmazonListing;
using melveFen.Forms.Amazon.AmazonListing;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The mapping of an article's values that Amazon does not accept to Amazon's values of a group
    /// (pf_amazon_mapping_variationswerte), as the first commit's listing factories create its dialog, on the record
    /// layer's faked connection.
    /// </summary>
    [TestFixture]
    public class AmazonListingWertzuordnungTests
    {
        [TearDown]
        public void Reset() => prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;

        [Test]
        public void MinimalWawiToAmazonValueDialog_KeepsTheChosenAmazonValueOfEachArticleValueForTheGroup_AndNothingOnCancel()
        {
            var fake = new FakeConnection((sql, p) => sql == "SELECT TOP 0 * FROM pf_amazon_mapping_variationswerte"
                ? FakeConnection.Row("kMappingVariationswerte", 0, "kGroup", 0, "cWawiWert", "", "cAmazonWert", "")
                : sql.StartsWith("INSERT INTO pf_amazon_mapping_variationswerte") ? FakeConnection.Row("k", 1) : null);
            prireTec.DB.Verbindung = () => fake;
            var farbe = new AmazonItem { Id = "color_map", GueltigeWerte = new[] { "Brown", "Black" }.Select(w => new KeyValuePair<string, string>(w, w)).ToList() };
            var zuordnen = new[] { new MapItem("braun", farbe), new MapItem("schwarz", farbe) };
            IMinimalWawiToAmazonValueControllerFactory factory = new MinimalWawiToAmazonValueControllerFactory(new MinimalWawiToAmazonValueForm());
            var ergebnisse = new List<DialogResult>();

            foreach (bool ok in new[] { false, true })
            {
                LagerEinsprungTests.SchliesseDialoge(() => ergebnisse.Add(factory.CreateWith(zuordnen, 12).ShowDialog()), dialog =>
                {
                    var zeilen = ((DataGridView)dialog.Controls.Find("dataGridViewWerte", true).Single()).Rows.Cast<DataGridViewRow>().ToList();
                    zeilen.Single(z => (string)z.Cells[0].Value == "braun").Cells[1].Value = "Brown";
                    if (ok)
                        ((Button)dialog.Controls.Find("buttonOk", true).Single()).PerformClick();
                });
            }

            Assert.That(ergebnisse, Is.EqualTo(new[] { DialogResult.Cancel, DialogResult.OK }));
            Assert.That(fake.Sent("INSERT INTO pf_amazon_mapping_variationswerte").Single().Values, Is.EquivalentTo(new object[] { 12, "braun", "Brown" }));
        }
    }
}
