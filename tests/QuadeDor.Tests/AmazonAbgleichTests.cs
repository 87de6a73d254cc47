using System;
using System.Linq;
using System.Text;
using CYLATRO.Database;
using drariLin.Tests;
using melveFen.Classes.Amazon;
using melveFen.Tests;
using NSubstitute;
using NUnit.Framework;
using QuadeDor;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The Amazon sync as the host starts it (CYLATRO_AmazonAbgleich): every active Amazon account is signed in at the
    /// Amazon service whose address the settings give, its pending cancellations are read for the feed and its unsent
    /// shipping confirmations are sent.
    /// </summary>
    [TestFixture]
    public class AmazonAbgleichTests
    {
        [Test]
        public void CYLATRO_AmazonAbgleich_MeldetJedesAktiveKontoBeimDienstAn_UndLiestDessenStornos()
        {
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal)
                ? FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1)
                : null);
            var factory = prireTec.DB.DatabaseConnectionFactory;
            using (var dienst = new AmazonDienst("<response><Result>SUCCESS</Result></response>"))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<IDatabaseConnection>();
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    int result = new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 0);

                    Assert.That(result, Is.EqualTo(0));
                    Assert.That(dienst.Anfragen.Count, Is.EqualTo(1));
                    string[] anfrage = dienst.Anfragen[0].Split('|');
                    Assert.That(anfrage[0], Is.EqualTo("/init.php"));
                    Assert.That(anfrage[1], Is.EqualTo("Basic " + Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes("Konto:geheim"))));
                    StringAssert.Contains("name=\"kUser\";\r\n\r\n7", anfrage[2]);
                    Assert.That(fake.Sent("SELECT pf_amazon_bestellung_storno.cOrderId").Single()["@kUser"], Is.EqualTo(7));
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_AmazonAbgleich_SendetDieOffenenVersandbestaetigungenDesKontos_UndMarktSieAlsGesendet()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1);
                if (sql.StartsWith("SELECT pf_amazon_bestellung_versand.*", StringComparison.Ordinal) && Equals(parameters["@kUser"], 7))
                    return FakeConnection.Row("kAmazonBestellungVersand", 12, "cOrderId", "302-1234567-1234567", "cOrderItemId", "4711", "nQuantity", 2,
                                              "dShipDate", new DateTime(2026, 12, 1), "cCarrierCode", "DHL", "cCarrierName", "", "cTrackingNumber", "00340434",
                                              "cShipFromAddressName", "Lager Nord", "cShipFromAddressCity", "Hamburg", "cShipFromCountrycode", "DE");
                return null;
            });
            var factory = prireTec.DB.DatabaseConnectionFactory;
            using (var dienst = new AmazonDienst("<response><Result>SUCCESS</Result></response>"))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<IDatabaseConnection>();
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    int result = new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 0);

                    Assert.That(result, Is.EqualTo(0));
                    Assert.That(dienst.Anfragen.Select(a => a.Split('|')[0]), Is.EqualTo(new[] { "/init.php", "/setzeFeed.php" }));
                    StringAssert.Contains("SHIPPING_AB_099785", dienst.Anfragen[1]);
                    byte[] body = dienst.Rohdaten[1];
                    int start = Enumerable.Range(0, body.Length - 1).First(i => body[i] == 0x1f && body[i + 1] == 0x8b);
                    string feed;
                    using (var gzip = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(body, start, body.Length - start), System.IO.Compression.CompressionMode.Decompress))
                    using (var reader = new System.IO.StreamReader(gzip))
                        feed = reader.ReadToEnd();
                    string[] zeilen = feed.Split('\n');
                    StringAssert.StartsWith("order-id\torder-item-id\tquantity\tship-date\tcarrier-code", zeilen[0]);
                    Assert.That(zeilen[1], Is.EqualTo("302-1234567-1234567\t4711\t2\t2026-12-01\tDHL\t\t00340434\t\t\tLager Nord\t\t\t\tHamburg\t\t\t\tDE"));
                    Assert.That(fake.Statements.Select(s => s.Key),
                                Has.Member("UPDATE pf_amazon_bestellung_versand SET dBearbeitet=GETDATE() WHERE kAmazonBestellungVersand IN (12)"));
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }
    }
}
