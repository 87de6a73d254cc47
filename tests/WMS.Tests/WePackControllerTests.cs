/*
 * Drives WE_Pack_Controller.CheckeArtikelInLHM, which checks a received article against the orders
 * waiting for it, against a scripted database. SetUp runs the core start-up and loads warehouse 1.
 * Each test then adds order rows with Auftrag. Answer hands these out together with a receipt of
 * five pieces, a free box 9, and fixed keys for every pick-list, pick-position and status insert.
 * Assertions read what the controller wrote from the recorded statements, using
 * FakeConnection.Inserted for the column-listed pick-list inserts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec.classes.solsaTec;
using WMS.Core;
using WMS.Core.Controller;

namespace WMS.Tests
{
    /// <summary>
    /// Goods-in straight into shipping (the goods-in views): a received article goes to the oldest order waiting for it, on a
    /// pick list of its own, to direct shipping or into a shipping box, through the record layer (faked connection).
    /// </summary>
    [TestFixture]
    public class WePackControllerTests
    {
        private FakeConnection fake;
        /// <summary>
        /// Rows of waiting orders. The field stays null until Auftrag adds a row, and until then
        /// Answer's null becomes an empty table.
        /// </summary>
        private DataTable orders;
        /// <summary>
        /// The nVorkommissionieren value is copied into each order row when Auftrag builds it, so
        /// it must be set before that call.
        /// </summary>
        private int vorkommissionieren;

        [SetUp]
        public void Database()
        {
            // As App.OnStartup: the core's modules hold the licence service, whose stand-in refuses.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            orders = null;
            vorkommissionieren = 0;
            fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
            // Loading warehouse 1 already sends queries, so the connection must be swapped before
            // this call.
            GlobalWMS.Instance.LoadWarenlager(1);
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// The order of checks matters. The transactional UPDATE of tWarenLagerEingang is matched
        /// before the plain FROM tWarenLagerEingang WHERE, and SELECT TOP 1 tLHM.* before FROM tLHM
        /// WHERE. Unmatched statements get null, which becomes an empty table.
        /// </summary>
        private DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            // Key 41 returned here is what the box test later finds as @kNeu.
            if (sql.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; UPDATE tWarenLagerEingang", StringComparison.Ordinal))
                return FakeConnection.Row("k", 41);
            if (sql.Contains("tWarenLagerOptionen"))
                return FakeConnection.Row("kWarenLager", 1, "nWADirektAusWE", 1, "nWADirektAusWE1Artikel", 1, "nWADirektAusWEAuchLeereBoxenBelegen", 0);
            if (sql.Contains("FROM tWarenLager "))
                return FakeConnection.Row("kWarenLager", 1, "cName", "Lager");
            // The prefix is 20 characters long, so Substring(20) is the table name, and Spalten
            // returns that table's empty schema.
            if (sql.StartsWith("SELECT TOP 0 * FROM ", StringComparison.Ordinal))
                return Spalten(sql.Substring(20));
            if (sql.StartsWith("SELECT tBestellung.*, Offen.kBestellPos", StringComparison.Ordinal))
                return orders;
            if (sql.Contains("select SUM(nAnzahl)"))
                return FakeConnection.Row("nAnzahl", 1m);
            // Box 9 on bin 4 with 5 of 10 free, returned for the top-one box query.
            if (sql.StartsWith("SELECT TOP 1 tLHM.*", StringComparison.Ordinal))
                return FakeConnection.Row("kLHM", 9, "cLHMId", "BOX-9", "kWarenlager", 1, "kWarenLagerPlatz", 4, "kLHMStatus", 0, "nSperre", 0,
                    "nLhmGesammt", 10m, "nLhmFrei", 5m);
            // Any other select on tLHM returns box 9 with status 12.
            if (sql.Contains("FROM tLHM WHERE"))
                return FakeConnection.Row("kLHM", 9, "cLHMId", "BOX-9", "kWarenlager", 1, "kWarenLagerPlatz", 4, "kLHMStatus", 12);
            // Receipt 40 of article 5 with five pieces and nothing reserved.
            if (sql.Contains("FROM tWarenLagerEingang WHERE"))
                return FakeConnection.Row("kWarenLagerEingang", 40, "kArtikel", 5, "kWarenLagerPlatz", 2, "fAnzahlAktuell", 5.0, "fAnzahlReserviertPickpos", 0.0);
            if (sql.StartsWith("SELECT * FROM tPicklisteStatus", StringComparison.Ordinal))
                return FakeConnection.Row("kPicklisteStatus", 55, "kPickliste", 31, "nStatus", 10);
            // Pick list 31 and pick position 32 are the keys returned for these inserts.
            if (sql.StartsWith("INSERT INTO tPickliste (", StringComparison.Ordinal))
                return FakeConnection.Row("k", 31);
            if (sql.StartsWith("INSERT INTO tPicklistePos (", StringComparison.Ordinal))
                return FakeConnection.Row("k", 32);
            if (sql.StartsWith("INSERT INTO tLHMStatus", StringComparison.Ordinal))
                return FakeConnection.Row("k", 13);
            if (sql.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kStatus", StringComparison.Ordinal))
                return FakeConnection.Row("k", 77);
            return null;
        }

        /// <summary>
        /// Empty schemas: tPickliste for that name and tPicklistePos for any other. Columns added
        /// without a type are string columns.
        /// </summary>
        private static DataTable Spalten(string tabelle)
        {
            var table = new DataTable();
            string[] spalten = tabelle == "tPickliste"
                ? new[] { "kPickliste", "kWarenLager", "kPicklistenVorlage", "kPicklisteStatusAngelegt", "nStatus" }
                : new[] { "kPicklistePos", "kPickliste", "kWarenLager", "kWarenlagereingang", "kBestellPos", "kArtikel", "kBestellung", "kWarenLagerPlatz", "fAnzahl" };
            foreach (string spalte in spalten)
                table.Columns.Add(spalte);
            return table;
        }

        /// <summary>An order waiting for the article: its position's open quantity and the quantity of the whole order.</summary>
        private void Auftrag(int kBestellung, decimal fAnzahlOffen, decimal fGesamtAnzahl, int nBoxExistiert)
        {
            // The position key is the order key times 10, e.g. 70 for order 7.
            var row = FakeConnection.Row("kBestellung", kBestellung, "kBestellPos", kBestellung * 10, "fAnzahlOffen", fAnzahlOffen,
                "fGesamtAnzahl", fGesamtAnzahl, "nBoxExistiert", nBoxExistiert, "nVorkommissionieren", vorkommissionieren);
            // ImportRow copies the new row into the first table; this works because every row
            // built here has the same columns and types.
            if (orders == null)
                orders = row;
            else
                orders.ImportRow(row.Rows[0]);
        }

        private static jallaZa Artikel()
        {
            return new jallaZa { kArtikel = 5 };
        }

        [Test]
        public void CheckeArtikelInLHM_ASingleItemOrderGoesToDirectShippingOnAPickListOfItsOwn()
        {
            Auftrag(7, 1, 1, 0);
            var controller = new WE_Pack_Controller();

            var ergebnis = controller.CheckeArtikelInLHM(Artikel(), 3, 40, 2, new cylatroBestellungList());

            Assert.That(ergebnis, Is.EqualTo(WE_Pack_Controller.Ergebnis_WE_Pack_Controller.EazyShippingDurchfuehren));
            // A pick list of its own shows as template -1, with one piece from receipt 40, status
            // 10 and status key 55.
            Assert.That(fake.Inserted("tPickliste", "kPicklistenVorlage"), Is.EqualTo(-1));
            Assert.That(fake.Inserted("tPicklistePos", "fAnzahl"), Is.EqualTo(1.0));
            Assert.That(fake.Inserted("tPicklistePos", "kWarenlagereingang"), Is.EqualTo(40));
            Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kStatus").Single()["@nStatus"], Is.EqualTo(10));
            Assert.That(controller.oPickliste.kPicklisteStatusAngelegt, Is.EqualTo(55));
            Assert.That(controller.oBestellung.kBestellung, Is.EqualTo(7));
        }

        [Test]
        public void CheckeArtikelInLHM_WithoutTheWmsLicenceAnOrderWithABoxGetsNothing()
        {
            // An order of 3 with 2 open that already has a box. Per SetUp the licence service
            // refuses, and the test expects no order found and no pick list inserted.
            Auftrag(7, 2, 3, 1);

            var ergebnis = new WE_Pack_Controller().CheckeArtikelInLHM(Artikel(), 5, 40, 2, new cylatroBestellungList());

            Assert.That(ergebnis, Is.EqualTo(WE_Pack_Controller.Ergebnis_WE_Pack_Controller.KeinAuftragGefunden));
            Assert.That(fake.Sent("INSERT INTO tPickliste"), Is.Empty);
        }

        [Test]
        public void CheckeArtikelInLHM_APrePickedOrderTakesAFreeShippingBoxAndTheQuantityGoesIntoIt()
        {
            // Set before Auftrag so both order rows carry it.
            vorkommissionieren = 1;
            Auftrag(7, 1, 1, 0);
            Auftrag(8, 2, 3, 0);
            // Order 7 is excluded, so order 8, with 2 open, is the one that takes box 9.
            var ausgeschlossen = new cylatroBestellungList { new cylatroBestellung { kBestellung = 7 } };
            var controller = new WE_Pack_Controller();

            var ergebnis = controller.CheckeArtikelInLHM(Artikel(), 5, 40, 2, ausgeschlossen);

            Assert.That(ergebnis, Is.EqualTo(WE_Pack_Controller.Ergebnis_WE_Pack_Controller.VersandboxenDurchfuehren));
            var bindung = fake.Sent("INSERT INTO tLHMStatus").Single();
            Assert.That(bindung["@kLHM"], Is.EqualTo(9));
            Assert.That(bindung["@kBestellung"], Is.EqualTo(8));
            // Template -2 marks the box path, where the first test expected -1 for a pick list of
            // its own.
            Assert.That(fake.Inserted("tPickliste", "kPicklistenVorlage"), Is.EqualTo(-2));
            Assert.That(fake.Inserted("tPicklistePos", "fAnzahl"), Is.EqualTo(2.0), "the order's open two of the five received");

            // Putting the position into the box updates the receipt with box 9, moves batch data
            // to receipt 41 created by that update, ends at status 30 and deletes nothing.
            Assert.That(controller.aktuellePickposInBoxLegen(), Is.True);

            Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; UPDATE tWarenLagerEingang").Single()["@kLHM"], Is.EqualTo(9));
            Assert.That(fake.Sent("UPDATE tWarenLagerEingang SET cChargenNr").Single()["@kNeu"], Is.EqualTo(41));
            Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kStatus").Last()["@nStatus"], Is.EqualTo(30));
            Assert.That(fake.Sent("DELETE"), Is.Empty);
        }
    }
}
