/*
 * Checks that the serial lookup finds a stock row only when the article key and the serial both
 * match. The fake answers the tLagerArtikel query for article 12 with serial SN-1, and nothing
 * else.
 */
using System;
using drariLin.Tests;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// Goods-in with serial numbers refuses a serial that the article already has (the scan dialog's check through
    /// bririLia.fillWithOneSerNoArt; faked connection).
    /// </summary>
    [TestFixture]
    public class SeriennummerTests
    {
        [TearDown]
        public void Reset()
        {
            DB.Verbindung = DB.ConnectionFactory;
        }

        [Test]
        public void ASerialTheArticleAlreadyHas_IsFound_AnotherArticlesIsNot()
        {
            // For any other pair the fake returns null. So article 13 with the same serial finds
            // nothing, and its kLagerArtikel stays at 0.
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM tLagerArtikel")
                && (int)parameters["@kArtikel"] == 12 && (string)parameters["@cSeriennr"] == "SN-1"
                ? FakeConnection.Row("kLagerArtikel", 40, "kArtikel", 12, "cSeriennr", "SN-1")
                : null);
            DB.Verbindung = () => fake;

            var oVorhanden = new bririLia();
            oVorhanden.fillWithOneSerNoArt(12, "SN-1");
            var oAndererArtikel = new bririLia();
            oAndererArtikel.fillWithOneSerNoArt(13, "SN-1");

            Assert.That(oVorhanden.kLagerArtikel, Is.EqualTo(40));
            Assert.That(oAndererArtikel.kLagerArtikel, Is.EqualTo(0));
        }
    }
}
