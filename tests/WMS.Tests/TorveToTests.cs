using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using WMS.Core.Hilfsklassen;

namespace WMS.Tests
{
    /// <summary>
    /// The fulfilment network's stock update after the views' stock bookings (TorveTo): it asks once for the booked articles
    /// that a fulfilment supplier delivers, and without one it starts no sync (faked connection, the core's start run).
    /// </summary>
    [TestFixture]
    public class TorveToTests
    {
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            fake = new FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void AStockUpdate_AsksOnceForTheDistinctArticlesOfAFulfilmentSupplier_AndWithoutOneSendsNothing()
        {
            TorveTo.Instance.SendStockupdate(new[] { 5, 6, 5 });

            var abfrage = fake.Statements.Single();
            StringAssert.Contains("Lieferant.nCylatroFulfillment = 1", abfrage.Key);
            Assert.That(abfrage.Value.Values, Is.EquivalentTo(new object[] { 5, 6 }));
        }
    }
}
