/*
 * Tests booking picked quantities back from a pick list position, against one faked connection
 * whose answers depend on positionStatus. Position 11 is loaded with fillFromDB, then either
 * booked out of its reserved receipt or moved to another bin. The assertions read the UPDATE and
 * INSERT statements and their parameters. A position with status 30, or a quantity larger than the
 * one picked, must send no UPDATE. Two list queries are also checked: the status comparison
 * operator and the filters of the problem resolution.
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
    /// Resetting a pick list (the pick lists view): the positions already picked, but in no box yet, go back to stock out of
    /// the receipt reserved for them, through the record layer (faked connection); the problem resolution of a pick lists the
    /// positions it books back.
    /// </summary>
    [TestFixture]
    public class PickBackToStockTests
    {
        private FakeConnection fake;
        /// <summary>
        /// This is the status the fake reports for position 11. It is 20 by default, and one test
        /// case sets 30.
        /// </summary>
        private int positionStatus;

        [SetUp]
        public void Database()
        {
            positionStatus = 20;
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
            // Position 11 of pick list 2 holds 3 units of article 5, reserved on receipt 7.
            if (sql.StartsWith("SELECT * FROM tPicklistePos", StringComparison.Ordinal))
                return FakeConnection.Row("kPicklistePos", 11, "kPickliste", 2, "kArtikel", 5, "fAnzahl", 3.0, "nStatus", positionStatus, "kWarenlagereingang", 7);
            // Any SELECT touching tWarenLagerEingang gets receipt 7 on bin 3, holding 5 units of
            // which 3 are reserved for picks.
            if (sql.StartsWith("SELECT", StringComparison.Ordinal) && sql.Contains("tWarenLagerEingang"))
                return FakeConnection.Row("kWarenLagerEingang", 7, "kArtikel", 5, "kWarenLagerPlatz", 3, "fAnzahlAktuell", 5.0,
                    "fAnzahlReserviertPickpos", 3.0, "cChargenNr", "", "fEKEinzel", 1.0);
            // Statements that output their inserted key all get key 1.
            if (sql.Contains("OUTPUT INSERTED"))
                return FakeConnection.Row("k", 1);
            return null;
        }

        private cylatroPicklistepos Position()
        {
            var position = new cylatroPicklistepos();
            position.fillFromDB(11);
            return position;
        }

        [Test]
        public void PickBackToStockAusbuchen_BooksThePickedQuantityOutOfTheReservedReceipt()
        {
            // Booking out 3 lowers the receipt's pick reservation by 3, lowers receipt 7's current
            // quantity by 3, and lowers position 11's quantity.
            Assert.That(Position().PickBackToStockAusbuchen("PickBackToStock", 3m), Is.True);

            Assert.That(fake.Sent("UPDATE tWarenLagerEingang SET fAnzahlReserviertPickpos").Single()["@fMenge"], Is.EqualTo(3m));
            var ausgang = fake.Sent("UPDATE tWarenLagerEingang SET fAnzahlAktuell = fAnzahlAktuell - @fAnzahl").Single();
            Assert.That(ausgang["@kWarenLagerEingang"], Is.EqualTo(7));
            Assert.That(ausgang["@fAnzahl"], Is.EqualTo(3.0));
            Assert.That(fake.Sent("UPDATE tPicklistePos SET fAnzahl = fAnzahl - @fMenge").Single()["@kPicklistePos"], Is.EqualTo(11));
        }

        [Test]
        public void PickBackToStockUmlagern_PutsTheQuantityOnTheChosenBin()
        {
            // Moving 2 units to bin 9 takes 2 off receipt 7 and inserts a new receipt of 2 on bin
            // 9.
            Assert.That(Position().PickBackToStockUmlagern(9, "PickBackToStock", 2m), Is.True);

            Assert.That(fake.Sent("UPDATE tWarenLagerEingang SET fAnzahlAktuell = fAnzahlAktuell - @fAnzahl").Single()["@fAnzahl"], Is.EqualTo(2.0));
            var eingang = fake.Sent("INSERT INTO tWarenLagerEingang").Single();
            Assert.That(eingang["@kWarenLagerPlatz"], Is.EqualTo(9));
            Assert.That(eingang["@fAnzahl"], Is.EqualTo(2.0));
        }

        /// <summary>
        /// Status 30 with 3 units, and status 20 with 4 units (more than the 3 picked), both return
        /// false and send no UPDATE.
        /// </summary>
        [TestCase(30, 3)]
        [TestCase(20, 4)]
        public void PickBackToStock_PositionInABoxOrTooSmall_BooksNothing(int status, int menge)
        {
            positionStatus = status;

            Assert.That(Position().PickBackToStockAusbuchen("PickBackToStock", menge), Is.False);

            Assert.That(fake.Statements.Where(s => s.Key.StartsWith("UPDATE", StringComparison.Ordinal)), Is.Empty);
        }

        [Test]
        public void FillByStatus_TakesOnlyAComparison()
        {
            var positionen = new cylatroPicklisteposList();
            positionen.fillByStatus(2, 10, "=");
            Assert.That(positionen.Count, Is.EqualTo(1));

            // Text beyond a comparison operator is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => positionen.fillByStatus(2, 10, "= 10 OR 1 ="));
        }

        [Test]
        public void TheProblemResolution_ListsThePicksOfItsBoxAndBatch_OnlyWhereGiven()
        {
            // The first call gives box 9 and batch CH-7 with an empty date text, so @dMHD is
            // DBNull and the bin is 0. The second gives a date and bin 3, and leaves box and batch
            // at 0 and "".
            new cylatroPicklisteposList().fillListPickBackToStock(2, 1, 5, 30, 40, 9, "", "CH-7", 0);
            new cylatroPicklisteposList().fillListPickBackToStock(2, 1, 5, 20, 40, 0, new DateTime(2027, 12, 31).ToString(), "", 3);

            var lAbfragen = fake.Sent("SELECT Pos.*, tArtikel.cArtNr");
            Assert.That(lAbfragen.Count, Is.EqualTo(2));
            Assert.That(new[] { lAbfragen[0]["@kLHM"], lAbfragen[0]["@cChargenNr"], lAbfragen[0]["@dMHD"], lAbfragen[0]["@kWarenLagerPlatz"] },
                Is.EqualTo(new object[] { 9, "CH-7", DBNull.Value, 0 }));
            Assert.That(new[] { lAbfragen[1]["@kLHM"], lAbfragen[1]["@cChargenNr"], lAbfragen[1]["@dMHD"], lAbfragen[1]["@kWarenLagerPlatz"] },
                Is.EqualTo(new object[] { 0, "", new DateTime(2027, 12, 31), 3 }));
        }
    }
}
