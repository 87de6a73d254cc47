/*
 * Drives goods-in through WE_Controller, ArtikelSpeicher, WarenLagerBestandsBuchung and the
 * receipt types against FakeConnection. Its Answer serves one article, one bin, one open
 * supplier-order position and numbered receipt inserts. The insert counter starts at 100 in SetUp,
 * so booking order shows in the keys. Tests check both returned values and the parameters of the
 * statements that were sent. TearDown puts the connection factory back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using melveFen.Classes.WMS_Alt;
using NUnit.Framework;
using prireTec.classes;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// Goods-in on a supplier order (the goods-in views: WEAuswahl opens it with WE_Controller): the scan finds the article, each
    /// booking goes onto the open positions and shows first in the list of this goods-in; through the record layer (faked
    /// connection).
    /// </summary>
    [TestFixture]
    public class WareneingangTests
    {
        private FakeConnection fake;
        /// <summary>
        /// Key for the next receipt. Each INSERT INTO tWarenLagerEingang takes it and counts up, so
        /// two bookings yield 100 and then 101.
        /// </summary>
        private int nextReceipt;
        /// <summary>
        /// Scan result table, kept in a field so tests can add or clear rows between calls.
        /// </summary>
        private DataTable articles;

        [SetUp]
        public void Database()
        {
            nextReceipt = 100;
            // The columns are typed int, string, string and double, so a row added later must use
            // the same types, as the scan test's row does.
            articles = FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cLagerArtikel", "N", "fEKNetto", 2.0);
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
            if (sql.StartsWith("SELECT tArtikel.* FROM vWMSArtikel tArtikel WHERE tArtikel.kArtikel IN (SELECT kArtikel FROM tArtikelSpeicher", StringComparison.Ordinal))
                return articles;
            if (sql.Contains("FROM tWarenLagerPlatz WHERE"))
                return FakeConnection.Row("kWarenLagerPlatz", 3, "kWarenLager", 1, "cName", "WE-1");
            // Supplier-order position 70 for article 5 with 10 open; the insert assertion expects
            // bookings to carry this key.
            if (sql.StartsWith("SELECT * FROM (SELECT tLieferantenBestellungPos", StringComparison.Ordinal))
                return FakeConnection.Row("kLieferantenBestellungPos", 70, "kArtikel", 5, "fOffen", 10.0, "fEKNetto", 1.5);
            if (sql.StartsWith("INSERT INTO tWarenLagerEingang", StringComparison.Ordinal))
                return FakeConnection.Row("k", nextReceipt++);
            // The answer depends on the @cCharge parameter: 0 conflicting receipts for batch A1, 1
            // for any other batch.
            if (sql.StartsWith("SELECT COUNT(*) FROM tWarenLagerEingang WHERE kArtikel = @kArtikel AND kWarenLagerPlatz", StringComparison.Ordinal))
                // The bin holds article 5 only as batch A1.
                return FakeConnection.Row("n", (string)parameters["@cCharge"] == "A1" ? 0 : 1);
            return null;
        }

        /// <summary>
        /// Supplier order 40 in warehouse 1, with delivery-note number LS-1 and a date string that
        /// the insert assertion expects back as a DateTime.
        /// </summary>
        private static WE_Controller Controller()
        {
            var bestellung = new cylatroLieferantenbestellung { kLieferantenBestellung = 40 };
            var lager = new cylatroWarenlager { kWarenLager = 1 };
            return new WE_Controller(bestellung, lager, "LS-1", "2026-03-01", false);
        }

        [Test]
        public void Booking_OnTheSupplierOrder_ShowsTheLastBookingFirstAndMarksOnlyIt()
        {
            WE_Controller controller = Controller();
            jallaZa artikel = controller.GetArtikelByScan("4001").Single();

            // The first booking of 3 must report that it may go on to the ERP.
            Assert.That(controller.TestAction(artikel, 3, "", "", 3, "", 0), Is.EqualTo(WE_Controller.BuchungsErgebnis_WE_Controller.bBuchungRechtAufErpOk));
            controller.VerbucheWarenlagerEingaenge(3, true, null);
            controller.TestAction(artikel, 2, "", "", 3, "", 0);
            controller.VerbucheWarenlagerEingaenge(2, true, null);

            Assert.That(controller.LieferantenBestellungsModus, Is.True);
            // Keys 100 and 101 come back reversed: the newest receipt heads the list, and only it
            // carries ItemState Success.
            Assert.That(controller.Wareneingaenge.Select(e => e.kWarenLagerEingang), Is.EqualTo(new[] { 101, 100 }));
            Assert.That(controller.Wareneingaenge.Select(e => e.GetStringOrDefault("ItemState")), Is.EqualTo(new[] { "Success", "" }));
            // Only the second booking's 2 pieces count as this booking.
            Assert.That(controller.WarenLagerEingaengeDieserBuchung.Single().fAnzahl, Is.EqualTo(2.0));
            // The last insert carries the open position 70 and the parsed delivery date.
            var insert = fake.Sent("INSERT INTO tWarenLagerEingang").Last();
            Assert.That(insert["@kLieferantenBestellungPos"], Is.EqualTo(70));
            Assert.That(insert["@dLieferdatum"], Is.EqualTo(new DateTime(2026, 3, 1)));
        }

        [Test]
        public void GetArtikelByScan_ChoosesOnlyWhenOneArticleHasTheNumber()
        {
            var speicher = new ArtikelSpeicher(true);
            jallaZaList liste;

            // With one matching row, the scan picks article 5.
            Assert.That(speicher.GetArtikelByScan("4001", out liste).kArtikel, Is.EqualTo(5));
            // A second row makes the scan ambiguous: no article is returned, but both candidates
            // come back in the out list. With no rows, neither comes back.
            articles.Rows.Add(6, "A-6", "N", 2.0);
            Assert.That(speicher.GetArtikelByScan("4001", out liste), Is.Null);
            Assert.That(liste.Count, Is.EqualTo(2));
            articles.Rows.Clear();
            Assert.That(speicher.GetArtikelByScan("4001", out liste), Is.Null);
            Assert.That(liste, Is.Null);
            // The scanned text reaches the query as @cScan.
            Assert.That(fake.Sent("SELECT tArtikel.* FROM vWMSArtikel").Last()["@cScan"], Is.EqualTo("4001"));
        }

        [Test]
        public void LagerPlatzUmlagern_FromABox_TakesOnlyTheReceiptsInIt()
        {
            // The last argument, 9, is expected back as @kLHM, restricting the receipt select to
            // that box.
            WarenLagerBestandsBuchung.lagerPlatzUmlagern(3, 5, 4, 1m, null, null, null, 0, 0, cylatroBuchungsartBase.Buchungsart.Umlagerung, 9);

            // Checks the SQL text itself, because the filter has to appear in the statement and
            // not only among the parameters.
            string select = fake.Statements.First(s => s.Key.StartsWith("SELECT * FROM tWarenLagerEingang WHERE kArtikel", StringComparison.Ordinal)).Key;
            Assert.That(select, Does.Contain("AND kLHM = @kLHM"));
            Assert.That(fake.Sent("SELECT * FROM tWarenLagerEingang WHERE kArtikel").Single()["@kLHM"], Is.EqualTo(9));
        }

        [Test]
        public void GoodsInWithABatch_GoesOnlyOntoABinThatHoldsTheArticleUnderNoOtherBatchOrBestBeforeDate()
        {
            string mhd = new DateTime(2027, 3, 1).ToShortDateString();

            // 0 means the bin is allowed. Batch B2 gets 203000080, because the count query answers
            // 1 for it.
            Assert.That(cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(5, 3, "A1", mhd), Is.EqualTo(0));
            Assert.That(cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(5, 3, "B2", mhd), Is.EqualTo(203000080));
            // The best-before string reaches the count query as a DateTime parameter.
            Assert.That(fake.Sent("SELECT COUNT(*) FROM tWarenLagerEingang").First()["@dMHD"], Is.EqualTo(new DateTime(2027, 3, 1)));
        }

        /// <summary>
        /// The receipts hold 3 + 2 = 5. Asking for 6 fails and sends no update; asking for 4 takes
        /// 3 from receipt 8 and then 1 from receipt 7.
        /// </summary>
        [TestCase(6, false, 0)]
        [TestCase(4, true, 2)]
        public void ReduceMenge_OfTheSessionsReceipts_TakesBackOnlyWhatIsStillThere(int menge, bool reduced, int updates)
        {
            var eingaenge = new cylatroWarenlagereingangList();
            eingaenge.Add(new cylatroWarenlagereingang { kWarenLagerEingang = 8, fAnzahlAktuell = 3 });
            eingaenge.Add(new cylatroWarenlagereingang { kWarenLagerEingang = 7, fAnzahlAktuell = 2 });

            decimal bisher;
            Assert.That(eingaenge.reduceMenge(menge, out bisher), Is.EqualTo(reduced));

            // bisher is the quantity found, 5, whether or not the reduction happens.
            Assert.That(bisher, Is.EqualTo(5m));
            // Statements are matched by the start of the UPDATE text, so the count equals the
            // number of receipts changed.
            var sent = fake.Sent("UPDATE tWarenLagerEingang SET fAnzahl = fAnzahl - @fMenge");
            Assert.That(sent.Count, Is.EqualTo(updates));
            if (reduced)
                Assert.That(sent.Select(p => p["@fMenge"]), Is.EqualTo(new object[] { 3m, 1m }));
        }
    }
}
