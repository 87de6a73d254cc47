/*
 * Checks which UPDATE statements KomplettabgleichController.Speichern sends for two shops, one
 * with three kinds and one with none, and what count it returns. The statements and their
 * parameters are read from the connection's record afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.ControllerClasses.Connector.Komplettabgleich;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The complete sync's marks (KomplettabgleichController.Speichern); the job itself is tested through 036's
    /// CYLATRO_Komplettabgleich (QuadeDor.Tests).
    /// </summary>
    [TestFixture]
    public class KomplettabgleichTests
    {
        /// <summary>
        /// Each test replaces the static prireTec.DB.Verbindung, so the program's own factory is
        /// put back afterwards.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void Speichern_MarksTheArticleOnceForPricesAndStock_BothSpecificPictureLinks_AndNothingForAShopWithoutKinds()
        {
            // Answers every query with null and records each statement with its parameters in
            // Statements.
            var fake = new FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
            var shops = new List<KomplettabgleichShop>
            {
                new KomplettabgleichShop(4, "Connectorshop") { Arten = KomplettabgleichArt.Preise | KomplettabgleichArt.Bestaende | KomplettabgleichArt.Merkmalbilder },
                new KomplettabgleichShop(5, "Anderer Connector")
            };

            // Speichern is expected to return 1 here; of the two shops only shop 4 has kinds.
            Assert.That(KomplettabgleichController.Speichern(shops), Is.EqualTo(1));

            // Prices and stock together send a single tArtikelShop update, and the picture kind
            // sends both picture link updates; EqualTo also checks this order.
            Assert.That(fake.Statements.Select(s => s.Key), Is.EqualTo(new[]
            {
                "UPDATE dbo.tArtikelShop SET cInet = 'Y' WHERE kShop = @kShop",
                "UPDATE dbo.tMerkmalBildPlattform SET nInet = 1 WHERE kShop = @kShop AND kPlattform = @kPlattform",
                "UPDATE dbo.tMerkmalwertBildPlattform SET nInet = 1 WHERE kShop = @kShop AND kPlattform = @kPlattform"
            }));
            // Every statement carries shop 4's key, so shop 5 sent none.
            Assert.That(fake.Statements.Select(s => s.Value["@kShop"]), Is.All.EqualTo(4));
        }
    }
}
