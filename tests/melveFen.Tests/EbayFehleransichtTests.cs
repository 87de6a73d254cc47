/*
 * Tests the eBay error view of listing 31 against faked connections. The fake supplies the
 * listing, its article and site, and a saved ePID. Error records carry tagged message lines and a
 * JSON list of suggested products. The first test also opens the form and then saves a chosen
 * product. SetUp and TearDown keep the global DB.Verbindung as it was before each test.
 */
using System;
using System.Linq;
using melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The eBay error view of a listing (the marketplace window's "Fehler anzeigen") on a faked connection: the newest
    /// error's tagged messages, eBay's suggested catalogue products with the one saved for the article preselected, and
    /// a chosen product's ePID stored for the article and marketplace with its category taken over.
    /// </summary>
    [TestFixture]
    public class EbayFehleransichtTests
    {
        /// <summary>
        /// Holds the factory in place before the test so TearDown can put it back; the tests
        /// replace it with fakes.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;

        [SetUp]
        public void Database()
        {
            _verbindung = DB.Verbindung;
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = _verbindung;
        }

        /// <summary>
        /// Builds one suggested product as JSON with the given epid and category, a single EAN and
        /// empty attribute and image lists.
        /// </summary>
        private static string Produkt(string epid, int kategorie)
        {
            return "{\"type\":\"Product\",\"title\":\"Lampe " + epid + "\",\"epid\":\"" + epid + "\",\"ebayProductURL\":\"https://www.ebay.de/p/" + epid
                + "\",\"GTIN\":{\"isbn\":[],\"ean\":[\"4006381333931\"],\"upc\":[]},\"attributeList\":[],\"imageList\":[],\"primaryCategoryID\":" + kategorie + "}";
        }

        [Test]
        public void TheNewestErrorsMessagesAndProductsAreShown_AndAChosenProductIsStoredForTheArticleWithItsCategory()
        {
            var fake = new FakeConnection((sql, p) =>
            {
                // Listing 31 belongs to article 7 on site 77 with category 1000.
                if (sql.StartsWith("SELECT * FROM ebay_item WHERE kItem"))
                    return FakeConnection.Row("kItem", 31, "kArtikel", 7, "SiteID", 77, "PrimaryCategoryId", 1000);
                if (sql == "SELECT TOP 0 * FROM ebay_item")
                    return EbayUserMessagesTests.ItemSpalten();
                // The saved ePID is upper case "EPID-2", while the suggestion is "epid-2".
                if (sql.StartsWith("SELECT * FROM tArtikelEpid"))
                    return FakeConnection.Row("kArtikel", 7, "kSiteId", 77, "cEpid", "EPID-2");
                return null;
            });
            DB.Verbindung = () => fake;
            var fehler = new cylatroEbay_item_adderrorList();
            // Two errors for listing 31; only the messages of error 2 are expected below, not code
            // 99 of error 1.
            fehler.Add(new cylatroEbay_item_adderror { kItemAddError = 1, kItem = 31, LongMessage = "[Error][Code:99]alt" });
            fehler.Add(new cylatroEbay_item_adderror { kItemAddError = 2, kItem = 31, LongMessage = "[Error][Code:21920000]Produktdaten fehlen\n[Warning][Code:123]Hinweis",
                epidSuggestion = "[" + Produkt("epid-1", 2000) + "," + Produkt("epid-2", 0) + "]" });

            var ansicht = new EbayFehleransichtDataSource(fehler, 31);

            // Both lines of error 2, Error 21920000 and Warning 123, come out in order.
            Assert.That(ansicht.MessagesDataSource.Messages.Select(m => m.Code), Is.EqualTo(new[] { "21920000", "123" }));
            Assert.That(ansicht.IsIncludeeBayProductDetailsNecessary, Is.True);
            // The saved "EPID-2" preselects "epid-2", so the assertion expects the ePID match to
            // ignore case.
            Assert.That(ansicht.ProductBasedShoppingDataSource.OldAssignedProduct.Epid, Is.EqualTo("epid-2"));

            using (var form = new EbayFehleransichtForm { Datasource = ansicht })
            {
                form.Show();
                // DoEvents lets the shown form process its pending messages with the data source
                // bound.
                System.Windows.Forms.Application.DoEvents();
                Assert.That(form.Visible, Is.True);
            }

            // Choosing epid-1 should store it and take over its category 2000.
            ansicht.AssignedProduct = ansicht.ProductBasedShoppingDataSource.Products.First();
            ansicht.SyncToDatabase();

            var merge = fake.Statements.Single(s => s.Key.StartsWith("MERGE tArtikelEpid")).Value;
            // The MERGE stores article 7, site 77 and epid-1.
            Assert.That(new[] { merge["@kArtikel"], merge["@kSiteId"], merge["@cEpid"] }, Is.EqualTo(new object[] { 7, 77, "epid-1" }));
            // The listing gets category 2000 and nAngebotVorbefuellen 1.
            Assert.That(new[] { fake.Updated("ebay_item", "PrimaryCategoryId"), fake.Updated("ebay_item", "nAngebotVorbefuellen") }, Is.EqualTo(new object[] { 2000, 1 }));
            Assert.That(ansicht.IsErrorFixed, Is.True);
        }

        [Test]
        public void ASuggestedProductWithoutBarcodesAndAttributes_IsShownWithEmptyOnes()
        {
            // This fake knows only the listing; every other statement gets null.
            DB.Verbindung = () => new FakeConnection((sql, p) => sql.StartsWith("SELECT * FROM ebay_item WHERE kItem")
                ? FakeConnection.Row("kItem", 31, "kArtikel", 7, "SiteID", 77, "PrimaryCategoryId", 1000) : null);
            var fehler = new cylatroEbay_item_adderrorList();
            // This suggestion has no GTIN object and no attributeList at all.
            fehler.Add(new cylatroEbay_item_adderror { kItemAddError = 1, kItem = 31, LongMessage = "[Error][Code:21920000]Produktdaten fehlen",
                epidSuggestion = "[{\"type\":\"Product\",\"title\":\"Lampe\",\"epid\":\"epid-1\",\"ebayProductURL\":\"https://www.ebay.de/p/epid-1\",\"imageList\":[],\"primaryCategoryID\":2000}]" });

            var produkt = new EbayFehleransichtDataSource(fehler, 31).ProductBasedShoppingDataSource.Products.Single();

            // ISBN, EAN and UPC all still appear, in that order, each with zero numbers.
            Assert.That(produkt.Gtins.Select(g => g.Name + g.GtinNummerModels.Count), Is.EqualTo(new[] { "ISBN0", "EAN0", "UPC0" }));
            Assert.That(produkt.AttributeList, Is.Empty);
        }

        [Test]
        public void TheErrorViewOfAListingWithoutRecordedErrors_SavesNothing()
        {
            // No error is recorded, and no fake is installed for this test.
            var ansicht = new EbayFehleransichtDataSource(new cylatroEbay_item_adderrorList(), 31);

            ansicht.SyncToDatabase();

            // With nothing to save, the error is not reported as fixed.
            Assert.That(ansicht.IsErrorFixed, Is.False);
        }
    }
}
