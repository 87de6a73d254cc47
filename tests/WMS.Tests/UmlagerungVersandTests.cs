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
    /// Packing a stock transfer (the packing views): its delivery note's goods go into the transfer's transit warehouse, from which
    /// the supplier order in the target warehouse books them out; through the record layer (faked connection).
    /// </summary>
    [TestFixture]
    public class UmlagerungVersandTests
    {
        private FakeConnection fake;
        private bool standardPlatz;

        [SetUp]
        public void Database()
        {
            standardPlatz = true;
            fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        private DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            if (sql.StartsWith("SELECT * FROM tUmlagerung", StringComparison.Ordinal))
                return FakeConnection.Row("kUmlagerung", 4, "kBestellung", 7, "kStreckenLager", 3, "nStatus", 0);
            if (sql.StartsWith("SELECT TOP 1 * FROM tWarenLagerPlatz", StringComparison.Ordinal) && standardPlatz)
                return FakeConnection.Row("kWarenLagerPlatz", 30, "kWarenLager", 3);
            return null;
        }

        [TestCase(true, 1)]
        [TestCase(false, 0)]
        public void UmlagerungAusQuelleAusbuchen_PutsTheDeliveryNoteIntoTheTransitWarehousesStandardBin(bool mitStandardPlatz, int buchungen)
        {
            standardPlatz = mitStandardPlatz;

            new cylatroUmlagerung(4).UmlagerungAusQuelleAusbuchen(12);

            Assert.That(fake.Sent("SELECT TOP 1 * FROM tWarenLagerPlatz").Single()["@kWarenLager"], Is.EqualTo(3));
            var buchung = fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; INSERT INTO tWarenLagerEingang");
            Assert.That(buchung.Count, Is.EqualTo(buchungen));
            if (mitStandardPlatz)
            {
                Assert.That(buchung[0]["@kWarenLagerPlatz"], Is.EqualTo(30));
                Assert.That(buchung[0]["@kLieferschein"], Is.EqualTo(12));
                Assert.That(buchung[0]["@kUmlagerung"], Is.EqualTo(4));
            }
        }
    }
}
