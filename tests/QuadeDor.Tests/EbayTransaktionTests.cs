/*
 * Writes an eBay sale through CYLATRO_EbayTransactionAnlegen, then changes it through
 * CYLATRO_EbayTransactionAendern, and checks the parameters each statement reaches the fake
 * connection with. The fake answers only the INSERT into dbo.ebay_transaction, with key 9, and the
 * test checks that this key comes back through the ref argument and is the key the change uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The eBay sales that the main program writes (CYLATRO_EbayTransactionAnlegen/-Aendern) through 001's CppConnector into
    /// dbo.ebay_transaction, on a faked record layer.
    /// </summary>
    [TestFixture]
    public class EbayTransaktionTests
    {
        /// <summary>
        /// Connection arguments passed to every entry point.
        /// </summary>
        private const string SRV = "127.0.0.1,1", DBN = "eazybusiness", DBU = "sa", DBP = "x";

        /// <summary>
        /// Built in each SetUp and collects the statements of that test.
        /// </summary>
        private FakeConnection fake;

        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            // Only the sale's INSERT returns a row: kTransaction 9; every other statement gets
            // none.
            fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("INSERT INTO dbo.ebay_transaction (", StringComparison.Ordinal) ? FakeConnection.Row("kTransaction", 9) : null);
            // Every record-layer connection during the test is this fake.
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            // Puts back the record layer's own connection factory.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        [Test]
        public void EbayTransactionAnlegenAndAendern_WriteTheSale_WithTheHostsDates_AnEmptyOneAsNull_GiveTheHostItsKey_TheChangeByItsKey()
        {
            // Starts at 0 and must hold the new key after the creation call.
            int kTransaction = 0;

            // Dates go as "yyyy.MM.dd HH:mm:ss" text; the paid time is the empty string here, so
            // the sale is unpaid.
            Assert.That(new CQuadeDor().CYLATRO_EbayTransactionAnlegen(SRV, DBN, DBU, DBP, 1, 3, 0, 25.85, 0, "", 0, 0, 0, "2026.12.01 10:30:00",
                "", "", "", "", "", "", 1.5, "", 1, "", 0, 0, "DHL Paket", 0, 5.95, 0, "Complete", "Complete", "NoPaymentFailure", "2026.12.02 08:00:00",
                "PayPal", "2001", 19.9, 0, "1001", "", 0, 0, 19, 0, "", "", 0, "", "", 77, 0, "EUR", ref kTransaction), Is.EqualTo(0));
            // Changes sale 9, now with a paid time, order 4 and checkout 1.
            Assert.That(new CQuadeDor().CYLATRO_EbayTransactionAendern(SRV, DBN, DBU, DBP, 1, 9, 3, 0, 25.85, 0, "", 0, 0, 0, "2026.12.01 10:30:00",
                "", "", "", "", "", "", 1.5, "2026.12.03 12:00:00", 1, "", 0, 0, "DHL Paket", 0, 5.95, 0, "Complete", "Complete", "NoPaymentFailure", "",
                "PayPal", "2001", 19.9, 0, "1001", "2026.12.03 12:00:00", 4, 0, 19, 1, "", "", 0, "", "", 77, 0, "EUR"), Is.EqualTo(0));

            Assert.That(kTransaction, Is.EqualTo(9));
            IDictionary<string, object> neu = fake.Sent("INSERT INTO dbo.ebay_transaction (").Single();
            // The text "2026.12.01 10:30:00" arrives as a DateTime.
            Assert.That(neu["@CreateDate"], Is.EqualTo(new DateTime(2026, 12, 1, 10, 30, 0)));
            // The double 25.85 arrives as the decimal 25.85m.
            Assert.That(neu["@AmountPaid"], Is.EqualTo(25.85m));
            Assert.That(neu["@ItemID"], Is.EqualTo("1001"));
            Assert.That(neu["@TransactionID"], Is.EqualTo("2001"));
            Assert.That(neu["@Currency"], Is.EqualTo("EUR"));
            Assert.That(neu["@PaidTime"], Is.EqualTo(DBNull.Value), "an unpaid sale's empty date goes as NULL, which SQL Server's datetime holds");
            IDictionary<string, object> geaendert = fake.Sent("UPDATE dbo.ebay_transaction SET ").Single();
            // The UPDATE targets the key the INSERT returned.
            Assert.That(geaendert["@kSchluessel"], Is.EqualTo(9));
            Assert.That(geaendert["@kBestellung"], Is.EqualTo(4));
            Assert.That(geaendert["@PaidTime"], Is.EqualTo(new DateTime(2026, 12, 3, 12, 0, 0)));
            // The checkout flag is sent as a byte.
            Assert.That(geaendert["@nCheckout"], Is.EqualTo((byte)1));
        }
    }
}
