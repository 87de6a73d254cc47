/*
 * Checks two Amazon removal calls of CQuadeDor against a fake connection placed in
 * prireTec.DB.Verbindung: each test installs a fake, runs the call, then asserts a result of 0 and
 * the exact statements and parameters sent.
 */
using System.Linq;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The removal of an article from Amazon as the main program starts it (CYLATRO_LoescheArtikelAusAmazon), on the record
    /// layer's faked connection.
    /// </summary>
    [TestFixture]
    public class AmazonAngebotLoeschenTests
    {
        /// <summary>
        /// Restores the connection factory after each test so a fake installed here never reaches
        /// later tests.
        /// </summary>
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void LoescheArtikelAusAmazon_MarksTheSentOfferOfTheArticlesSkuForDeletion_AndDeletesItsUnsentNewOffer()
        {
            // Only the exact text of the article-number lookup for article 5, with the id inline,
            // yields a row; every other statement gets null.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => sql == "SELECT cArtNr FROM tArtikel WHERE kArtikel =5"
                ? drariLin.Tests.FakeConnection.Row("cArtNr", "SKU-5")
                : null);
            prireTec.DB.Verbindung = () => fake;

            int result = new CQuadeDor().CYLATRO_LoescheArtikelAusAmazon("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5);

            Assert.That(result, Is.EqualTo(0));
            // Sent gives one parameter set for each time that statement was sent, so a single
            // entry means the update ran exactly once.
            Assert.That(fake.Sent("UPDATE pf_amazon_angebot_ext SET nDelete = 1 WHERE cSellerSKU = @sku").Select(p => p["@sku"]), Is.EqualTo(new[] { "SKU-5" }));
            Assert.That(fake.Sent("DELETE FROM pf_amazon_angebot_neu WHERE cSellerSKU = @sku").Select(p => p["@sku"]), Is.EqualTo(new[] { "SKU-5" }));
        }

        [Test]
        public void AmazonArtikelLoeschen_MarksEveryOfferOfTheSkuForDeletion()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;

            int result = new CQuadeDor().CYLATRO_AmazonArtikelLoeschen("127.0.0.1,1", "eazybusiness", "sa", "x", "SKU-7", 1);

            Assert.That(result, Is.EqualTo(0));
            // Both parameters are expected as strings, so nDelete 1 must arrive as "1".
            Assert.That(fake.Sent("UPDATE pf_amazon_angebot_ext SET nDelete = @nDelete WHERE cSellerSKU = @cSellerSKU").Select(p => new[] { p["@nDelete"], p["@cSellerSKU"] }),
                Is.EqualTo(new[] { new object[] { "1", "SKU-7" } }));
        }
    }
}
