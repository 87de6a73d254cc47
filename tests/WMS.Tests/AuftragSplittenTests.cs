/*
 * Tests cylatroBestellung.splitBestellung for box 3 of order 9 against a FakeConnection whose
 * Answer method picks tables by the start of each SQL text. The box holds 2 of position 101 (5
 * ordered) and all of position 102. The test checks for a new order AU-9-1 linked to 9, a new
 * position of 2 for 101 with 101 reduced to 3, position 102 moved whole, and the pick rows pointed
 * at their new positions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// Splitting an order at the box overview and the shipping of a box: what lies in the box goes into a new order split from
    /// it, a whole position with its picks, of another a new position with the box's quantity (faked connection).
    /// </summary>
    [TestFixture]
    public class AuftragSplittenTests
    {
        /// <summary>
        /// Created anew in SetUp, so each test's statement log starts empty.
        /// </summary>
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            fake = new FakeConnection(Answer);
            DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            // Restores the record layer's own factory.
            DB.Verbindung = DB.ConnectionFactory;
        }

        /// <summary>
        /// Ordinal prefix matches decide the answer, and any statement that matches none, such as
        /// every UPDATE, gets null.
        /// </summary>
        private static DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            // The TOP 0 queries return only column names, giving the schemas of tBestellung and
            // tbestellpos.
            if (sql.StartsWith("SELECT TOP 0 * FROM tBestellung", StringComparison.Ordinal))
                return Spalten("kBestellung", "cBestellNr", "tRechnung_kRechnung", "kSplitBestellung");
            if (sql.StartsWith("SELECT TOP 0 * FROM tbestellpos", StringComparison.Ordinal))
                return Spalten("kBestellPos", "tBestellung_kBestellung", "nAnzahl", "tArtikel_kArtikel");
            if (sql.StartsWith("SELECT Pick.kBestellPos", StringComparison.Ordinal))
            {
                // In the box: 2 of position 101 (5 ordered) and all of position 102.
                var table = new DataTable();
                table.Columns.Add("kBestellPos", typeof(int));
                table.Columns.Add("fAnzahl", typeof(decimal));
                table.Rows.Add(101, 2m);
                table.Rows.Add(102, 1m);
                return table;
            }
            if (sql.StartsWith("SELECT * FROM tBestellung WHERE [kBestellung]", StringComparison.Ordinal))
                return FakeConnection.Row("kBestellung", 9, "cBestellNr", "AU-9", "tRechnung_kRechnung", 0, "kSplitBestellung", 0);
            if (sql.StartsWith("SELECT * FROM tbestellpos WHERE [kBestellPos]", StringComparison.Ordinal))
            {
                // The key comes from @pk0: position 101 has nAnzahl 5 and any other has 1; all
                // belong to order 9 and article 7.
                int kBestellPos = Convert.ToInt32(parameters["@pk0"]);
                return FakeConnection.Row("kBestellPos", kBestellPos, "tBestellung_kBestellung", 9, "nAnzahl", kBestellPos == 101 ? 5.0 : 1.0, "tArtikel_kArtikel", 7);
            }
            // The order has no invoice rows.
            if (sql.StartsWith("SELECT COUNT(*) FROM tRechnung", StringComparison.Ordinal))
                return FakeConnection.Row("n", 0);
            // The INSERTs return the new keys, 50 for the order and 201 for the position.
            if (sql.StartsWith("INSERT INTO tBestellung", StringComparison.Ordinal))
                return FakeConnection.Row("kBestellung", 50);
            if (sql.StartsWith("INSERT INTO tbestellpos", StringComparison.Ordinal))
                return FakeConnection.Row("kBestellPos", 201);
            return null;
        }

        [Test]
        public void TheBoxsPart_GoesIntoANewOrderSplitFromIt()
        {
            // 3 is the box key passed in, and 9 is the order being split.
            int kNeu = new cylatroBestellung { kBestellung = 9 }.splitBestellung(3);

            Assert.That(kNeu, Is.EqualTo(50));
            // The new order refers back to 9, and its number gets -1 appended.
            Assert.That(fake.Inserted("tBestellung", "kSplitBestellung"), Is.EqualTo(9));
            Assert.That(fake.Inserted("tBestellung", "cBestellNr"), Is.EqualTo("AU-9-1"));
            // The box's 2 of position 101 go into the new position, leaving 5 - 2 = 3 in the old
            // one, which the UPDATE below checks.
            Assert.That(fake.Inserted("tbestellpos", "nAnzahl"), Is.EqualTo(2.0));
            Assert.That(fake.Sent("UPDATE tbestellpos SET [").Single().Values, Does.Contain(3.0));
            // Position 102 lies wholly in the box, so its row moves to the new order instead of
            // being copied.
            Assert.That(fake.Sent("UPDATE tbestellpos SET tBestellung_kBestellung").Single()["@kBestellPos"], Is.EqualTo(102));
            // The picks of 101 point to the new position 201 and those of 102 stay with 102, both
            // for box 3.
            Assert.That(fake.Sent("UPDATE tPicklistePos").Select(p => new[] { p["@kBestellPos"], p["@kNeuePosition"], p["@kTeil"] }),
                Is.EqualTo(new[] { new object[] { 101, 201, 3 }, new object[] { 102, 102, 3 } }));
        }

        /// <summary>
        /// An empty table with untyped columns, the shape a TOP 0 query returns.
        /// </summary>
        private static DataTable Spalten(params string[] spalten)
        {
            var table = new DataTable();
            foreach (string spalte in spalten)
                table.Columns.Add(spalte);
            return table;
        }
    }
}
