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
    /// Amazon service whose address the settings give, and its pending cancellations are read for the feed.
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
    }
}
