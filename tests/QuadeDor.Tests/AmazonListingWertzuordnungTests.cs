/*
 * Checks two parts of mapping article values onto Amazon values. First, the dialog from
 * MinimalWawiToAmazonValueControllerFactory is run twice against a FakeConnection: once closed
 * without OK, once confirmed. Only the confirmed run may reach pf_amazon_mapping_variationswerte,
 * as one INSERT for the row that got an Amazon value. Second, MappingValueManager is built from
 * NSubstitute fakes of the database gateway, the mapping gateway and the value merger. It is
 * checked for which child values it asks about, and for what MapWawiValue returns with and without
 * a stored mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.ControllerClasses.Amazon.AmazonListing;
using melveFen.Forms.Amazon.AmazonListing;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.Interfaces;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The mapping of an article's values that Amazon does not accept to Amazon's values of a group
    /// (pf_amazon_mapping_variationswerte), as the first commit's listing factories create its dialog, on the record
    /// layer's faked connection, and the rules by which the listing finds and maps such values (MappingValueManager).
    /// </summary>
    [TestFixture]
    public class AmazonListingWertzuordnungTests
    {
        /// <summary>
        /// Puts Verbindung back to ConnectionFactory after each test, so a fake set in one test
        /// does not carry into the next.
        /// </summary>
        [TearDown]
        public void Reset() => prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;

        [Test]
        public void MinimalWawiToAmazonValueDialog_KeepsTheChosenAmazonValueOfEachArticleValueForTheGroup_AndNothingOnCancel()
        {
            // The TOP 0 query gets the table's four columns with one blank row, and an INSERT into
            // the table gets a key of 1. Every other statement gets null.
            var fake = new FakeConnection((sql, p) => sql == "SELECT TOP 0 * FROM pf_amazon_mapping_variationswerte"
                ? FakeConnection.Row("kMappingVariationswerte", 0, "kGroup", 0, "cWawiWert", "", "cAmazonWert", "")
                : sql.StartsWith("INSERT INTO pf_amazon_mapping_variationswerte") ? FakeConnection.Row("k", 1) : null);
            // Set before the factory and dialog are created, so everything the dialog sends in
            // this test goes to the fake.
            prireTec.DB.Verbindung = () => fake;
            // Key and value of each valid pair are the same text, so choosing "Brown" in the grid
            // matches the valid value "Brown".
            var farbe = new AmazonItem { Id = "color_map", GueltigeWerte = new[] { "Brown", "Black" }.Select(w => new KeyValuePair<string, string>(w, w)).ToList() };
            // Both article values point at the same Amazon item, so the grid shows two rows
            // against one color list.
            var zuordnen = new[] { new MapItem("braun", farbe), new MapItem("schwarz", farbe) };
            IMinimalWawiToAmazonValueControllerFactory factory = new MinimalWawiToAmazonValueControllerFactory(new MinimalWawiToAmazonValueForm());
            var ergebnisse = new List<DialogResult>();

            // The first pass (false) fills in a value but never clicks OK, so SchliesseDialoge
            // closes the dialog and the result is Cancel. The second pass (true) fills the same
            // cell and clicks OK.
            foreach (bool ok in new[] { false, true })
            {
                LagerEinsprungTests.SchliesseDialoge(() => ergebnisse.Add(factory.CreateWith(zuordnen, 12).ShowDialog()), dialog =>
                {
                    // Column 0 holds the article value and column 1 the chosen Amazon value.
                    // Single() fails if the grid is not found exactly once.
                    var zeilen = ((DataGridView)dialog.Controls.Find("dataGridViewWerte", true).Single()).Rows.Cast<DataGridViewRow>().ToList();
                    // Only "braun" gets a value; "schwarz" stays empty in both passes.
                    zeilen.Single(z => (string)z.Cells[0].Value == "braun").Cells[1].Value = "Brown";
                    if (ok)
                        ((Button)dialog.Controls.Find("buttonOk", true).Single()).PerformClick();
                });
            }

            // The expected order is Cancel then OK, because the loop runs false before true.
            Assert.That(ergebnisse, Is.EqualTo(new[] { DialogResult.Cancel, DialogResult.OK }));
            // Single() proves that the cancelled pass wrote nothing and that the empty "schwarz"
            // row wrote nothing. The values are group 12, "braun" and "Brown", compared without
            // regard to order.
            Assert.That(fake.Sent("INSERT INTO pf_amazon_mapping_variationswerte").Single().Values, Is.EquivalentTo(new object[] { 12, "braun", "Brown" }));
        }

        [Test]
        public void MappingValueManager_AsksOnlyForTheThemesValuesThatAmazonDoesNotTakeAndNoMappingNames_AndMapsWithTheStoredOnes()
        {
            var farbe = new AmazonItem { Id = "color_name", GueltigeWerte = new[] { "Black", "Brown", "Green" }.Select(w => new KeyValuePair<string, string>(w, w)).ToList() };
            var groesse = new AmazonItem { Id = "size_name", GueltigeWerte = new[] { "L" }.Select(w => new KeyValuePair<string, string>(w, w)).ToList() };
            var datenbank = Substitute.For<IAmazonDatabaseGateway>();
            var variation = Substitute.For<IAmazonVariationen>();
            variation.cItemId.Returns("color_name");
            // The theme Color holds only the color_name variation, so values that resolve to
            // size_name lie outside it.
            datenbank.GetAmazonVariationsOfVariationTheme("Color").Returns(new List<IAmazonVariationen> { variation });
            datenbank.GetItemIdToAddVariationValue("Farbe").Returns("color_name");
            datenbank.GetItemIdToAddVariationValue("Größe").Returns("size_name");
            var zuordnungen = Substitute.For<IAmazonMappingVariationswerteGateway>();
            // Any value for group 12 has no stored mapping by default. The more specific setup on
            // the next line overrides this for "grün", because NSubstitute uses the latest
            // matching setup.
            zuordnungen.GetAmazonValueFor(Arg.Any<string>(), 12).Returns(new List<string>());
            zuordnungen.GetAmazonValueFor("grün", 12).Returns(new List<string> { "Green" });
            var vater = Substitute.For<IJallaZa>();
            var merger = Substitute.For<IEigenschaftkombiWertMerger>();
            var kinder = new List<IAmazonGroup>();
            // Child 8: brown is no valid value (asked once, though two children have it); XL is no part of the theme Color.
            // Child 9: Black is valid. Child 10: green has a stored mapping.
            foreach (var (kArtikel, farbwert) in new[] { (8, "braun"), (9, "Black"), (10, "grün"), (11, "braun") })
            {
                var kind = Substitute.For<IAmazonGroup>();
                kind.ArtikelKey.Returns(kArtikel);
                kind.GroupKey.Returns(12);
                kind.GetItemWithId("color_name").Returns(farbe);
                kind.GetItemWithId("size_name").Returns(groesse);
                // Every child gets the same "XL" size and its own color. The merger is keyed by
                // the parent and the article key, with any third argument.
                merger.GetEigenschaftkombiWerte(vater, kArtikel, Arg.Any<int>()).Returns(new Dictionary<string, string> { ["Farbe"] = farbwert, ["Größe"] = "XL" });
                kinder.Add(kind);
            }
            IMappingValueManager manager = new MappingValueManager(datenbank, zuordnungen, merger);

            List<MapItem> fehlend = manager.GetMissingMappingValuesOfAmazonChildGroups(kinder, "Color", vater);

            // Children 8 and 11 both carry "braun", yet it appears only once. "Black" is valid,
            // "grün" is mapped, and "XL" belongs to size_name, which the theme lacks.
            Assert.That(fehlend.Select(mapItem => mapItem.WawiWert + " > " + mapItem.Item.Id), Is.EqualTo(new[] { "braun > color_name" }));
            // Worked cases: "grün" becomes "Green" through the stored mapping, "Black" stays
            // "Black", and unmapped "braun" comes back unchanged.
            Assert.That(new[] { manager.MapWawiValue("grün", farbe, 12), manager.MapWawiValue("Black", farbe, 12), manager.MapWawiValue("braun", farbe, 12) },
                Is.EqualTo(new[] { "Green", "Black", "braun" }));
        }
    }
}
