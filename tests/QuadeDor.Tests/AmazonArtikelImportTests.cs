/*
 * Checks the article import into the Amazon offer table through CYLATRO_AmazonArtikelImport, with
 * the record layer's connection replaced by a fake that answers three queries by the start of
 * their SQL text. Each test builds the article rows with Artikel and wires them into a fake with
 * Fake. It then points prireTec.DB.Verbindung at that fake, calls the entry point and reads the
 * parameters of the INSERT statements the fake recorded. The teardown puts the connection factory
 * back, so later fixtures never see a fake.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The import of articles into the Amazon module as the main program starts it (CYLATRO_AmazonArtikelImport), on the
    /// record layer's faked connection: one active account (kUser 2 on marketplace 3).
    /// </summary>
    [TestFixture]
    public class AmazonArtikelImportTests
    {
        [TearDown]
        public void Reset()
        {
            // Verbindung is static and shared by every fixture in the run, so it has to be
            // restored after each test.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// angeboteVorhanden is what the count query on pf_amazon_angebot returns; a value of 1
        /// makes the account already offer the article.
        /// </summary>
        private static drariLin.Tests.FakeConnection Fake(DataTable artikel, int angeboteVorhanden)
        {
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // Queries are matched by prefix, so the answer does not depend on the rest of the
                // statement; the lambda answers null for any query not matched here.
                if (sql.StartsWith("SELECT kArtikel, cArtNr, cName, fAmazonVK"))
                    return artikel;
                if (sql.StartsWith("SELECT * FROM pf_user WHERE nAktiv"))
                    return drariLin.Tests.FakeConnection.Row("kUser", 2, "cName", "Konto", "nAktiv", 1, "nPlattform", 3);
                if (sql.StartsWith("SELECT (SELECT COUNT(*) FROM dbo.pf_amazon_angebot"))
                    return drariLin.Tests.FakeConnection.Row("n", angeboteVorhanden);
                return null;
            });
        }

        private static DataTable Artikel(params object[][] zeilen)
        {
            var table = new DataTable();
            // The column type follows the first letter: f gives double, c gives string and
            // anything else (kArtikel, nIstTeilmengenArtikel) gives int, so row values must come
            // in this order and with these types.
            foreach (string spalte in new[] { "kArtikel", "cArtNr", "cName", "fAmazonVK", "fVKBrutto", "cASIN", "cISBN", "cUPC", "cBarcode", "nIstTeilmengenArtikel" })
                table.Columns.Add(spalte, spalte.StartsWith("f") ? typeof(double) : spalte.StartsWith("c") ? typeof(string) : typeof(int));
            foreach (object[] zeile in zeilen)
                table.Rows.Add(zeile);
            return table;
        }

        [Test]
        public void AmazonArtikelImport_MakesEachArticleANewOfferOfTheActiveAccount_WithItsAmazonPriceAndProductId()
        {
            // Article 5 has an Amazon price and an ASIN. Article 6 has an Amazon price of 0 and
            // only a barcode, so it reaches both fallbacks.
            var fake = Fake(Artikel(new object[] { 5, "SKU-5", "Uhr", 19.9, 23.8, "B00ASIN", "", "", "4001", 0 },
                                    new object[] { 6, "SKU-6", "Band", 0.0, 11.9, "", "", "", "4006", 0 }), 0);
            prireTec.DB.Verbindung = () => fake;

            int result = new CQuadeDor().CYLATRO_AmazonArtikelImport("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "5,6", out string protokoll);

            Assert.That(result, Is.EqualTo(0));
            List<IDictionary<string, object>> angebote = fake.Sent("INSERT INTO dbo.pf_amazon_angebot_neu");
            // SKU-5 keeps 19.9 and its ASIN with type 1. SKU-6 falls back to its gross price 11.9
            // and barcode 4006 with type 4. Both get kUser 2 and marketplace 3 from the faked
            // account, and status 0.
            Assert.That(angebote.Select(a => new object[] { a["@cSellerSKU"], a["@kUser"], a["@nPlattform"], a["@fPrice"], a["@cProductId"], a["@nProductIdType"], a["@nStatus"] }),
                Is.EqualTo(new[] { new object[] { "SKU-5", 2, 3, 19.9, "B00ASIN", 1, 0 }, new object[] { "SKU-6", 2, 3, 11.9, "4006", 4, 0 } }));
            StringAssert.Contains("Artikel [SKU-6] Band wird importiert", protokoll);
        }

        [Test]
        public void AmazonArtikelImport_KeepsAnArticleWithoutPriceOrProductIdAsFaulty_AndSkipsOneTheAccountAlreadyOffers()
        {
            // Both prices are zero and every product id is empty, so both reasons must appear.
            var fake = Fake(Artikel(new object[] { 7, "SKU-7", "Kette", 0.0, 0.0, "", "", "", "", 0 }), 0);
            prireTec.DB.Verbindung = () => fake;

            new CQuadeDor().CYLATRO_AmazonArtikelImport("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "7", out string protokoll);

            IDictionary<string, object> angebot = fake.Sent("INSERT INTO dbo.pf_amazon_angebot_neu").Single();
            // The article is still inserted, but with status 10 and both reasons joined in one
            // error text, price first and product id second.
            Assert.That(angebot["@nStatus"], Is.EqualTo(10));
            Assert.That(angebot["@cLetzterFehler"], Is.EqualTo("Kein Preis im Artikel gefunden. Bitte hinterlegen Sie einen Preis im AmazonVK oder im VKBrutto. Keine ASIN / EAN / UPC / ISBN angegeben"));
            StringAssert.Contains("Keine ASIN / EAN / UPC / ISBN angegeben", protokoll);

            // A fresh fake whose count query answers 1, so the import must refuse this article
            // before writing anything.
            fake = Fake(Artikel(new object[] { 5, "SKU-5", "Uhr", 19.9, 23.8, "B00ASIN", "", "", "", 0 }), 1);
            prireTec.DB.Verbindung = () => fake;

            new CQuadeDor().CYLATRO_AmazonArtikelImport("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "5", out protokoll);

            Assert.That(fake.Sent("INSERT INTO dbo.pf_amazon_angebot_neu"), Is.Empty);
            StringAssert.Contains("Diese Artikel läuft schon auf dieser Plattform unter diesem Account.", protokoll);
        }
    }
}
