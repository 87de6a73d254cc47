using System.Collections.Generic;
using System.Linq;
using melveFen.WawiKern;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The main program's start and stop of the eBay and Amazon syncs (CYLATRO_StartStopEbayAmazonShopSync): a start takes
    /// the sync's session in dbo.tUniqueSession through the sync session services of the core's container, which one
    /// client at a time holds; a stop gives it back and tells the running sync to stop, which the main program's watchdog
    /// (CYLATRO_AbgleichWatchdog) asks for. The database is a fake that keeps the sessions held.
    /// </summary>
    [TestFixture]
    public class SyncSitzungTests
    {
        private static int StartStop(int ebayAmazonShop, int startStop)
        {
            Assert.That(new CQuadeDor().CYLATRO_StartStopEbayAmazonShopSync("127.0.0.1,1", "eazybusiness", "sa", "x", 1, ebayAmazonShop, startStop, "manuell", out int canStart), Is.EqualTo(0));
            return canStart;
        }

        /// <summary>The main program's watchdog asks whether the running sync should end (CYLATRO_AbgleichWatchdog).</summary>
        private static int SollteBeendetWerden()
        {
            Assert.That(new CQuadeDor().CYLATRO_AbgleichWatchdog("127.0.0.1,1", "eazybusiness", "sa", "x", 1, out int nSollteBeendetWerden), Is.EqualTo(0));
            return nSollteBeendetWerden;
        }

        [Test]
        public void StartStopSync_TakesTheSessionOfTheSync_WhileNoOtherClientHoldsIt_AndGivesItBackOnStop()
        {
            WawiKernStartup.Run(0, false);
            var gehalten = new HashSet<string> { "AmazonAbgleich" };
            var fake = new FakeConnection((sql, p) =>
            {
                string context = p.TryGetValue("@cContext", out object c) ? (string)c : null;
                if (sql.Contains("MERGE dbo.tUniqueSession") && gehalten.Add(context))
                    return FakeConnection.Row("kSession", 5);
                if (sql.Contains("DELETE FROM dbo.tUniqueSession"))
                    gehalten.Remove(context);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                Assert.That(StartStop(0, 1), Is.EqualTo(1));
                Assert.That(StartStop(1, 1), Is.EqualTo(0), "another client holds the Amazon sync");
                Assert.That(SollteBeendetWerden(), Is.EqualTo(0));

                Assert.That(StartStop(0, 0), Is.EqualTo(0));
                Assert.That(SollteBeendetWerden(), Is.EqualTo(1));
                Assert.That(fake.Statements.Single(s => s.Key.Contains("DELETE FROM dbo.tUniqueSession")).Value["@cContext"], Is.EqualTo("EbayAbgleich"));

                gehalten.Remove("AmazonAbgleich");
                Assert.That(StartStop(1, 1), Is.EqualTo(1));
                Assert.That(fake.Statements.Where(s => s.Key.Contains("MERGE")).Select(s => s.Value["@cInfo"]).Distinct(), Is.EqualTo(new[] { "manuell" }));
            }
            finally
            {
                StartStop(1, 0);
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
