/*
 * Drives three stock-transfer operations of the record layer against one fake connection, whose
 * answers come from Answer, and then inspects the statements that were sent to it. SetUp builds a
 * fresh fake and a fresh Verbindungsstand for each test and routes every connection to the fake.
 * TearDown resets the stand and restores the connection factory, so this shared static state does
 * not reach other fixtures. The standardPlatz flag, varied by one test case pair, decides whether
 * the transit warehouse answers with a standard bin.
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
    /// Packing a stock transfer (the packing views): its delivery note's goods go into the transfer's transit warehouse, from which
    /// the supplier order in the target warehouse books them out; through the record layer (faked connection).
    /// </summary>
    [TestFixture]
    public class UmlagerungVersandTests
    {
        private FakeConnection fake;
        /// <summary>
        /// When this is false, Answer returns null for the standard-bin query, and no goods-in
        /// booking is expected.
        /// </summary>
        private bool standardPlatz;

        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void Database()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            standardPlatz = true;
            fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            _stand.Zuruecksetzen();
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// The branches are checked from top to bottom. So a SELECT that names both
        /// tLieferantenBestellungPos and tWarenLagerEingang gets the position row, not the goods-in
        /// row. A statement that matches no branch gets null.
        /// </summary>
        private DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            if (sql.StartsWith("SELECT * FROM tUmlagerung", StringComparison.Ordinal))
                return FakeConnection.Row("kUmlagerung", 4, "kBestellung", 7, "kStreckenLager", 3, "nStatus", 0);
            // Stock transfer 4 has transit warehouse 3, and the standard bin of warehouse 3 is 30;
            // the assertions below expect these keys.
            if (sql.StartsWith("SELECT TOP 1 * FROM tWarenLagerPlatz", StringComparison.Ordinal) && standardPlatz)
                return FakeConnection.Row("kWarenLagerPlatz", 30, "kWarenLager", 3);
            if (sql.Contains("FROM tLieferantenBestellungPos"))
                return FakeConnection.Row("kLieferantenBestellungPos", 9, "kLieferantenBestellung", 8);
            if (sql.StartsWith("SELECT", StringComparison.Ordinal) && sql.Contains("tWarenLagerEingang"))
                return FakeConnection.Row("kWarenLagerEingang", 70, "kArtikel", 5, "kWarenLagerPlatz", 30, "fAnzahlAktuell", 5.0, "dErstellt", new DateTime(2024, 1, 2));
            return null;
        }

        [Test]
        public void GoodsInOnASupplierOrder_BooksWhatCameInOutOfTheTransitWarehouse_OnlyForItsOwnPositions()
        {
            var eingaenge = new cylatroWarenlagereingangList();
            // Only position 9 is known to the fake. The entry with position 0 must not be booked
            // out, so exactly one UPDATE is expected.
            foreach (int kPosition in new[] { 9, 0 })
            {
                var eingang = new cylatroWarenlagereingang { kArtikel = 5, fAnzahl = 2 };
                eingang.AddVirtualProperty("kLieferantenBestellungPos", kPosition);
                eingaenge.Add(eingang);
            }

            // Supplier order 8 must reach the transit query, and goods-in row 70, which holds 5,
            // must be reduced by the 2 that came in.
            cylatroUmlagerung.ArtikelAusStreckenlagerAusbuchen(8, eingaenge);

            var transit = fake.Sent("SELECT tWarenLagerEingang.* FROM tUmlagerung").Single();
            Assert.That(transit["@kLieferantenBestellung"], Is.EqualTo(8));
            var ausbuchung = fake.Sent("UPDATE tWarenLagerEingang SET fAnzahlAktuell = fAnzahlAktuell - @fAnzahl").Single();
            Assert.That(ausbuchung["@kWarenLagerEingang"], Is.EqualTo(70));
            Assert.That(ausbuchung["@fAnzahl"], Is.EqualTo(2.0));
        }

        [Test]
        public void TheStockMoveViewsBar_ShowsTheUsersLastMovesIntoThisWarehouse_NewestFirst()
        {
            // The history query filters by the logged-in user, so a user is set here to be seen
            // again as @kBenutzer.
            prireTec.DB.kAngemeldeterBenutzer = 6;
            var historien = new cylatroWarenlagereinganghistorieList();

            historien.getWarenlagerEingaengeForWMSUmlagerung(2);

            var abfrage = fake.Sent("SELECT TOP 20 tWarenlagereinganghistorie.*").Single();
            Assert.That(abfrage["@kWarenLager"], Is.EqualTo(2));
            Assert.That(abfrage["@kBenutzer"], Is.EqualTo(6));
        }

        [TestCase(true, 1)]
        [TestCase(false, 0)]
        public void UmlagerungAusQuelleAusbuchen_PutsTheDeliveryNoteIntoTheTransitWarehousesStandardBin(bool mitStandardPlatz, int buchungen)
        {
            // With the standard bin, delivery note 12 is booked once into bin 30 for transfer 4.
            // Without it, the bin query still runs with warehouse 3, but nothing is inserted.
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
