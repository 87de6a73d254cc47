/*
 * Tests filling shipping boxes from a pick list against a FakeConnection that answers each SQL
 * text with one canned row. The first test reads the picked position for a scan, then the box of
 * that position's order, then how much of the article may go into the box. The second loads box
 * BOX-9 by a scanned id with its status and quantities. SetUp installs the fake and TearDown
 * restores the real connection factory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// Filling shipping boxes from a pick list (the box view WAScanInBox): a scan finds the picked position of the article, the
    /// box of its order, and how much may go into the box; through the record layer (faked connection).
    /// </summary>
    [TestFixture]
    public class BoxFuellenTests
    {
        /// <summary>
        /// Records each statement with its parameters, so the tests can check both the SQL text and
        /// the values it carried.
        /// </summary>
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// The nstatus box query must be tested before the plain "SELECT TOP 1 tLHM.*" one, because
        /// the plain text is a prefix of it and would catch it first.
        /// </summary>
        private static DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            // Position 11 of pick list 2 holds 3 pieces of article 5 for order 7 in warehouse 1.
            // These are the values the box query is then expected to carry.
            if (sql.StartsWith("SELECT TOP 1 Pos.*", StringComparison.Ordinal))
                return FakeConnection.Row("kPicklistePos", 11, "kPickliste", 2, "kArtikel", 5, "kBestellung", 7, "tBestellung_kBestellung", 7,
                    "kWarenLager", 1, "fAnzahl", 3.0, "nChargeCnt", 2, "fGebAnzahl", 0m);
            // Box BOX-9 as the scan-in view loads it, with status 30 and 3 in the box against 3
            // ordered.
            if (sql.StartsWith("SELECT TOP 1 tLHM.*, ISNULL(tLHMStatus.nStatus, 0) AS nstatus", StringComparison.Ordinal))
                return FakeConnection.Row("kLHM", 9, "cLHMId", "BOX-9", "nstatus", 30, "kBestellung", 7, "MengeBox", 3m, "MengeBestellPos", 3m);
            if (sql.StartsWith("SELECT TOP 1 tLHM.*", StringComparison.Ordinal))
                return FakeConnection.Row("kLHM", 9, "cLHMId", "BOX-9", "kWarenlager", 1, "kWarenLagerPlatz", 4);
            // The sum that GetMaxMengeOfArtikelToPutInBox is expected to return.
            if (sql.StartsWith("SELECT ISNULL(SUM(Pos.fAnzahl), 0)", StringComparison.Ordinal))
                return FakeConnection.Row("f", 3m);
            return null;
        }

        [Test]
        public void Scan_FindsThePickedPositionAndTheBoxOfItsOrder()
        {
            var position = new cylatroPicklistepos();

            // The scan gives batch CH-1 and an empty value next to it. The query must therefore
            // filter by batch and carry no @dMhd condition.
            Assert.That(position.getPicklistePosDataForPick(false, true, 2, "CH-1", "", "4001", 1), Is.True);
            // The box is looked up from the position just loaded, so the position must be read
            // first.
            cylatroLhm box = position.getVersandBox();

            // Key is the SQL text and Value the parameters of the first position query sent.
            var scan = fake.Statements.First(s => s.Key.StartsWith("SELECT TOP 1 Pos.*", StringComparison.Ordinal));
            Assert.That(scan.Key, Does.Contain("AND Eingang.cChargenNr = @cCharge"));
            Assert.That(scan.Key, Does.Not.Contain("@dMhd "));
            Assert.That(scan.Value["@cArtikel"], Is.EqualTo("4001"));
            Assert.That(box.cLHMId, Is.EqualTo("BOX-9"));
            var boxQuery = fake.Sent("SELECT TOP 1 tLHM.*").Single();
            // Order 7 and warehouse 1 come from the position row, not from the test.
            Assert.That(boxQuery["@kBestellung"], Is.EqualTo(7));
            Assert.That(boxQuery["@kWarenLager"], Is.EqualTo(1));
            // Equals the 3 from the sum query in Answer.
            Assert.That(cylatroPickliste.GetMaxMengeOfArtikelToPutInBox(2, 5, 1, "", "CH-1", 7), Is.EqualTo(3m));
        }

        [Test]
        public void ShippingABox_LoadsItByItsScannedIdWithItsOrderAndWhatIsStillMissing()
        {
            var box = new cylatroLhm();

            // The scanned id comes with spaces around it, and the query below must receive it
            // trimmed.
            Assert.That(box.fillByLhmIdForWMSScanInBox(" BOX-9 ", 1), Is.True);

            var query = fake.Sent("SELECT TOP 1 tLHM.*, ISNULL(tLHMStatus.nStatus, 0) AS nstatus").Single();
            Assert.That(query["@cLhmId"], Is.EqualTo("BOX-9"));
            Assert.That(query["@kWarenLager"], Is.EqualTo(1));
            // The status comes back as the text "30".
            Assert.That(box.GetStringOrDefault("nstatus"), Is.EqualTo("30"));
            Assert.That(box.GetDecimalOrDefault("MengeBestellPos"), Is.EqualTo(box.GetDecimalOrDefault("MengeBox")));
        }
    }
}
