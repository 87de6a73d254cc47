/*
 * Tests packing one order of pick list 2 against a FakeConnection whose Answer returns a canned
 * table chosen by the start or content of each SQL text. SetUp installs the fake and loads
 * warehouse 1 through it, and TearDown restores the real connection factory. Each test builds its
 * pick positions with Position, which Answer hands back for the position query. Only then does it
 * construct BestellungsPackListe and check its items, weights and scan results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using WMS.Core;
using WMS.Views.WA;

namespace WMS.Tests
{
    /// <summary>
    /// Packing an order of a pick list (the packing views): the next order to pack and what of it is to be packed come from the
    /// record layer (faked connection); positions of one article are packed as one, and a scan counts by article number, an
    /// active pack unit or supplier number, never beyond what is open.
    /// </summary>
    [TestFixture]
    public class BestellungsPackListeTests
    {
        /// <summary>
        /// Made anew before each test, so the statements read back with Sent belong to that test
        /// alone.
        /// </summary>
        private FakeConnection fake;
        /// <summary>
        /// Pick positions returned by Answer for the position query. SetUp clears it and Position
        /// fills it, so a test must add its rows before it constructs the list.
        /// </summary>
        private DataTable positionen;

        [SetUp]
        public void Database()
        {
            // Cleared so rows from an earlier test never reach the next test's position query.
            positionen = null;
            fake = new FakeConnection(Answer);
            // The record layer is set through its type and stays that way across tests, so
            // TearDown must put the connection factory back.
            prireTec.DB.Verbindung = () => fake;
            // The warehouse is loaded only after the fake is in place, so its options and name are
            // read through Answer.
            GlobalWMS.Instance.AktivApplication = cyteVo.Applikation.WMS;
            GlobalWMS.Instance.LoadWarenlager(1);
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// The checks run in order and the first match wins. Any statement that matches none of
        /// them gets null.
        /// </summary>
        private DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            // Warehouse options for warehouse 1, with nMHD and nChargen at 0.
            if (sql.Contains("tWarenLagerOptionen") && sql.StartsWith("SELECT * FROM", StringComparison.Ordinal))
                return FakeConnection.Row("kWarenLager", 1, "nMHD", 0, "nChargen", 0);
            if (sql.Contains("FROM tWarenLager "))
                return FakeConnection.Row("kWarenLager", 1, "cName", "Lager");
            // The next order of the pick list is always order 7, and the position query must then
            // receive that as @kBestellung.
            if (sql.StartsWith("SELECT TOP 1 Pos.kBestellung FROM tPicklistePos", StringComparison.Ordinal))
                return FakeConnection.Row("kBestellung", 7);
            // Returns whatever Position built, or null if the test added no position.
            if (sql.StartsWith("SELECT Pos.kPicklistePos, Pos.kPickliste, Pos.kBestellung", StringComparison.Ordinal))
                return positionen;
            // Article 5 has an entry with cNummer 4006 and nAktiv 1, the same value as the pack
            // unit EAN given to position 11 in the first test.
            if (sql.StartsWith("SELECT tArtikelSpeicher.*", StringComparison.Ordinal))
                return FakeConnection.Row("kArtikel", 5, "nID", 5, "cNummer", "4006", "nAktiv", 1);
            // Shipping method 3 adds 0.5 to the weight. The first test checks this as the step
            // from 1.0 to 1.5.
            if (sql.Contains("FROM tVersandArt WHERE"))
                return FakeConnection.Row("kVersandArt", 3, "cName", "Paket", "fZusatzGewicht", 0.5);
            if (sql.Contains("FROM tBestellung WHERE"))
                return FakeConnection.Row("kBestellung", 7, "cBestellNr", "AU-7");
            return null;
        }

        /// <summary>A pick position of order 7 with its article and the order's values.</summary>
        private void Position(int kPicklistePos, int kArtikel, string cArtNr, decimal fAnzahl, string cGebindeEAN)
        {
            // Every row belongs to order 7 on pick list 2, and kBestellPos is 70 plus the position
            // key. cBarcode is "400" plus the article key, so article 5 gets 4005. kGebinde is 1
            // only when an EAN is given, with a pack size of 2.0, and each piece weighs 0.25.
            var row = FakeConnection.Row("kPicklistePos", kPicklistePos, "kPickliste", 2, "kBestellung", 7, "kBestellPos", 70 + kPicklistePos,
                "kArtikel", kArtikel, "fAnzahl", fAnzahl, "nHatPickposBestand", 1, "nIstVariation", 0, "nArtChargeMand", 0, "nArtMhdMand", 0,
                "nChargeCnt", 0, "nMHDCnt", 0, "cArtNr", cArtNr, "cArtName", cArtNr, "cBarcode", "400" + kArtikel, "cISBN", "", "cHAN", "",
                "cUPC", "", "cASIN", "", "cTeilbar", "N", "cLagerArtikel", "Y", "fGewicht", 0.25, "cArtAnmerkung", "", "cUnique", "",
                "kKonfigitem", 0, "nIsKonfiArt", 0, "nSeriennummernVerfolgung", 0, "cLiefArtNr", "", "kGebinde", cGebindeEAN == "" ? 0 : 1,
                "fGebAnzahl", 2.0, "cGebindeEAN", cGebindeEAN, "cGebindeUPC", "", "tBestellung_kBestellung", 7, "kVersandArt", 3,
                "bestellungwmsfreigabeSperre", 0, "bBestellungNichtBezahlt", 0, "fGesamtAnzahlFuerAuftrag", 4m, "nMengeNotInPickliste", 0,
                "nPLStatus", 20, "nBestellungen", 1, "nDirektVerpacken", 0, "nTeillieferungErlaubt", 0, "cKundenkommentar", "",
                "kUmlagerung", 0, "fZusatzGewicht", 0.5m, "cBestellHinweis", "", "cBestellAnmerkung", "");
            // The first row's table becomes the table. Later rows are imported into it and take
            // its columns.
            if (positionen == null)
                positionen = row;
            else
                positionen.ImportRow(row.Rows[0]);
        }

        [Test]
        public void BestellungsPackListe_LoadsTheNextOrderOfThePickListAndChecksScans()
        {
            // Article 5 is picked twice, 2 pieces and then 1, and article 6 once. Only position 11
            // carries a pack unit.
            Position(11, 5, "A-1", 2, "4006");
            Position(12, 5, "A-1", 1, "");
            Position(13, 6, "B-1", 1, "");

            var liste = new BestellungsPackListe(2, false, "");

            // The position query must be sent once, for the order that the next-order query
            // returned.
            Assert.That(fake.Sent("SELECT Pos.kPicklistePos, Pos.kPickliste, Pos.kBestellung").Single()["@kBestellung"], Is.EqualTo(7));
            // Positions 11 and 12 share article 5 and fold into one item.
            Assert.That(liste.lBestellungsPackItems.Select(i => i.oArtikel.cArtNr), Is.EqualTo(new[] { "A-1", "B-1" }), "one item an article");
            // The open count of 3 comes from 2 + 1.
            Assert.That(liste.lBestellungsPackItems[0].fMaxAnzahl, Is.EqualTo(3));
            // The weight of 1.0 is 4 pieces (2 + 1 + 1) times 0.25.
            Assert.That(liste.fGesammtgewicht, Is.EqualTo(1.0));
            Assert.That(liste.fGesammtGewichtAuftrag, Is.EqualTo(1.5), "with the shipping method's extra weight");

            // A lower-case article number with the full 3 is accepted.
            Assert.That(liste.CheckArtikel("a-1", 3), Is.EqualTo(BestellungsPackListe.eCheckArtikelErrors.KeineFehler));
            // One scan of the pack unit counts 2, which is within the 3 open. The 3 from the check
            // before has not used them up.
            Assert.That(liste.CheckArtikel("4006", 1), Is.EqualTo(BestellungsPackListe.eCheckArtikelErrors.KeineFehler), "the active pack unit of two");
            // Two pack units count 2 × 2 = 4, which is more than the 3 open.
            Assert.That(liste.CheckArtikel("4006", 2), Is.EqualTo(BestellungsPackListe.eCheckArtikelErrors.MengeZuGroß), "four of three open");
            // 4005 is article 5's cBarcode in Position, yet it is rejected.
            Assert.That(liste.CheckArtikel("4005", 1), Is.EqualTo(BestellungsPackListe.eCheckArtikelErrors.WrongArtikel),
                "a barcode counts only where the article has an active external number");
        }

        [Test]
        public void BestellungsPackListe_LoadsAnOrderWithoutSupplierNumberOrHint()
        {
            // Switches on the warehouse option nVerpackenBestellhinweis for the hint check below.
            GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenBestellhinweis = 1;
            Position(11, 5, "A-1", 1, "");
            // A supplier number and an order hint of DBNull must neither stop the load nor count
            // as a hint.
            positionen.Rows[0]["cLiefArtNr"] = DBNull.Value;
            positionen.Rows[0]["cBestellHinweis"] = DBNull.Value;

            var liste = new BestellungsPackListe(2, false, "");

            Assert.That(liste.lBestellungsPackItems.Select(i => i.oArtikel.cArtNr), Is.EqualTo(new[] { "A-1" }));
            Assert.That(liste.HasHints(), Is.False);
        }
    }
}
