/*
 * Checks two packing-table lookups against a faked connection. One is the number scan, which the
 * fake answers only for "RE-77". The other is the SQL built for the pick lists offered to a scan.
 * SetUp points the connection factory at the fake, and TearDown restores the real one.
 */
using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// The packing table's scan: an order or invoice number opens the order that the warehouse can pack; the lists of the
    /// packing table and the pick lists read their values as parameters (faked connection).
    /// </summary>
    [TestFixture]
    public class PacktischAuftragTests
    {
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            // Any number other than RE-77 gets null, and the lookup turns that into 0.
            fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT TOP 1 Auftrag.kBestellung") && (string)parameters["@cNummer"] == "RE-77"
                ? FakeConnection.Row("kBestellung", 77)
                : null);
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void AScannedOrderOrInvoiceNumber_FindsTheOrderTheWarehouseCanPack_ElseNone()
        {
            Assert.That(cylatroBestellungList.GetFirstBestellungFromBestellNrOrRechnung("RE-77", 3), Is.EqualTo(77));
            Assert.That(cylatroBestellungList.GetFirstBestellungFromBestellNrOrRechnung("AU-1", 3), Is.EqualTo(0));
            // Every lookup passes warehouse 3 as @kWarenLager, whether it finds an order or not.
            Assert.That(fake.Sent("SELECT TOP 1 Auftrag.kBestellung").Select(p => p["@kWarenLager"]), Is.All.EqualTo(3));
        }

        [Test]
        public void PickListsOfferedForAScan_AreEachAParameterOfTheListsQuery()
        {
            var lGefunden = new cylatroPicklisteList { new cylatroPickliste { kPickliste = 12 }, new cylatroPickliste { kPickliste = 15 } };

            var abfrage = cylatroPicklisteList.GetWithOpenPLEingeschraenktSql(3, lGefunden);

            // The IN list starts with a literal 0, followed by one parameter per found pick list,
            // numbered from 1.
            Assert.That(abfrage.cSQL, Does.EndWith("tPickliste.kPickliste IN (0, @kPickliste1, @kPickliste2)"));
            // The parameters are, in order: warehouse 3, a value 40 that the method adds itself,
            // then pick list keys 12 and 15.
            Assert.That(abfrage.Parameter.Select(p => p.Wert), Is.EqualTo(new object[] { 3, 40, 12, 15 }));
        }
    }
}
