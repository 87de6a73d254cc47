/*
 * Tests cylatroSonderpreise.saveInDB on a FakeConnection where the count query answers 1 only for
 * kShop values in a set. saveInDB sends an UPDATE for a stored key and an INSERT for a new one.
 * TearDown puts the connection factory back.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace prireTec.Tests
{
    /// <summary>
    /// Saving the prices of a special price (SonderpreisEditieren's SaveAll) on the record layer's faked connection: the
    /// key of tSonderpreise has three columns, and kShop 0 (the Wawi) is one of its values.
    /// </summary>
    [TestFixture]
    public class SonderpreiseTests
    {
        [TearDown]
        public void Reset()
        {
            DB.Verbindung = DB.ConnectionFactory;
        }

        [Test]
        public void SaveInDB_UpdatesTheStoredWawiPrice_AndInsertsAPriceNotYetStored()
        {
            // Only the Wawi's price (kShop 0) counts as stored; @pk2 carries the third key column,
            // kShop.
            var vorhanden = new HashSet<int> { 0 };
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT COUNT(*) FROM tSonderpreise"))
                    return FakeConnection.Row("n", vorhanden.Contains((int)parameters["@pk2"]) ? 1 : 0);
                if (sql.StartsWith("SELECT TOP 0 * FROM tSonderpreise"))
                {
                    var spalten = new DataTable();
                    foreach (string spalte in new[] { "kArtikelSonderpreis", "kKundenGruppe", "kShop", "fNettoPreis" })
                        spalten.Columns.Add(spalte);
                    return spalten;
                }
                return null;
            });
            DB.Verbindung = () => fake;

            // kShop 0 is found by the count, so this save updates the stored price.
            new cylatroSonderpreise { kArtikelSonderpreis = 5, kKundenGruppe = 1, kShop = 0, fNettoPreis = 7.5 }.saveInDB();
            // kShop 2 is not in the set, so this save inserts a new row.
            new cylatroSonderpreise { kArtikelSonderpreis = 5, kKundenGruppe = 1, kShop = 2, fNettoPreis = 9 }.saveInDB();

            var geaendert = fake.Sent("UPDATE tSonderpreise SET").Single();
            // @p0 holds the new net price and @pk2 the key value 0; the Wawi's 0 travels as a real
            // key value.
            Assert.That(new[] { geaendert["@p0"], geaendert["@pk2"] }, Is.EqualTo(new object[] { 7.5, 0 }));
            Assert.That(fake.Inserted("tSonderpreise", "kShop"), Is.EqualTo(2));
        }
    }
}
