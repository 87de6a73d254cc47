/*
 * Tests the stocktaking log against a FakeConnection answered by one lambda. The empty column
 * query gives tWMSInventurLog's columns, an existing count is found only for batch A1, an insert
 * returns key 8, and the sum query returns 8 and -2. A count of 2 for A1 must update the found row
 * and one for B2 must insert a new one. The booking totals are then read for stocktaking 3.
 */
using System.Data;
using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// Stocktaking (Inventur_Details_NeuPos counts, Inventur_Details books): a count adds to the bin's count of the same
    /// article, batch and best-before date, another batch is counted apart, and the booking asks with the stocktaking's
    /// counted total and difference, through the record layer (faked connection).
    /// </summary>
    [TestFixture]
    public class InventurTests
    {
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            // The conditions are checked in order, and statements that match none get null.
            fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT TOP 0 * FROM tWMSInventurLog") ? Spalten("kWMSInventurLog", "kWmsInventur", "kWarenlagerPlatz", "kArtikel", "cCharge", "fAnzahl", "nTyp")
                : sql.StartsWith("SELECT * FROM tWmsInventurlog WHERE") && (string)parameters["@cCharge"] == "A1"
                    ? FakeConnection.Row("kWMSInventurLog", 7, "kWmsInventur", 3, "kWarenlagerPlatz", 31, "kArtikel", 5, "cCharge", "A1", "fAnzahl", 3.0, "nTyp", 0)
                : sql.StartsWith("INSERT INTO tWMSInventurLog") ? FakeConnection.Row("kWMSInventurLog", 8)
                : sql.StartsWith("SELECT ISNULL(SUM(fAnzahl), 0)") ? FakeConnection.Row("fAnzahl", 8.0, "fDifferenz", -2.0) : null);
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// Builds an empty table with the given columns. Columns added by name alone are of type
        /// string.
        /// </summary>
        private static DataTable Spalten(params string[] spalten)
        {
            var table = new DataTable();
            foreach (string spalte in spalten)
                table.Columns.Add(spalte);
            return table;
        }

        private static cylatroWmsinventurlog Zaehlung(string cCharge)
        {
            // Both counts are on stocktaking 3, bin 31 and article 5, with 2 pieces each.
            return new cylatroWmsinventurlog { kWmsInventur = 3, kWarenlagerPlatz = 31, kArtikel = 5, cCharge = cCharge, fAnzahl = 2, nTyp = 0 };
        }

        [Test]
        public void ACount_AddsToTheSameBatchsCount_AnotherBatchIsCountedApart_AndTheBookingAsksWithTheTotals()
        {
            Assert.That(Zaehlung("A1").createNewLog(1, false, false, false), Is.True);
            Assert.That(Zaehlung("B2").createNewLog(1, false, false, false), Is.True);

            // The update carries the new total 5.0, that is 3 + 2, and the key 7 of the found row.
            Assert.That(fake.Sent("UPDATE tWMSInventurLog SET").Single().Values, Does.Contain(5.0).And.Contains(7));
            // B2 had no earlier count, so it is inserted.
            Assert.That(fake.Inserted("tWMSInventurLog", "cCharge"), Is.EqualTo("B2"));
            // The counted total and the difference come back in that order.
            Assert.That(cylatroWmsinventur.getInventurBuchMengen(3), Is.EqualTo(new[] { 8.0, -2.0 }));
        }
    }
}
