/*
 * Tests packing one shipping box. BoxPackListe loads the box's rows by their id through a
 * FakeConnection, merges rows of the same order position into one item, and counts each scan
 * against the items until CanPack. Answer returns the warehouse options with nVersandboxenScan at
 * 1, the warehouse name, and the rows built by Zeile for the box query. SetUp clears the rows, so
 * each test must add its own before it constructs the list.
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
    /// Packing a shipping box (the shipping mask): what lies in the box comes from the record layer (faked connection), the
    /// scans count against it, by article number, pack unit or supplier number, and the box may be packed once all is scanned
    /// where the warehouse asks for the scan.
    /// </summary>
    [TestFixture]
    public class BoxPackListeTests
    {
        private FakeConnection fake;
        /// <summary>
        /// Rows that Answer returns for the box query. Null until Zeile adds one.
        /// </summary>
        private DataTable box;

        [SetUp]
        public void Database()
        {
            // Cleared so the rows of one test never reach the next.
            box = null;
            fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
            // Loaded after the fake is in place, so nVersandboxenScan is read from Answer.
            GlobalWMS.Instance.LoadWarenlager(1);
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// Any statement naming tWarenLagerOptionen is caught first. Statements that match no check
        /// get null.
        /// </summary>
        private DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            if (sql.Contains("tWarenLagerOptionen"))
                return FakeConnection.Row("kWarenLager", 1, "nVersandboxenScan", 1);
            if (sql.Contains("FROM tWarenLager "))
                return FakeConnection.Row("kWarenLager", 1, "cName", "Lager");
            if (sql.StartsWith("SELECT tBestellpos.tBestellung_kBestellung", StringComparison.Ordinal))
                return box;
            return null;
        }

        /// <summary>One row of the box: order position, article, quantity, a pack unit and a supplier number.</summary>
        private void Zeile(int kBestellpos, string cArtNr, double fMenge, string cGebindeEAN, decimal fGebAnzahl, string cLiefArtNr)
        {
            // Every row belongs to order 7, and the article key is 100 plus kBestellpos. kGebinde
            // is 1 only when an EAN is given.
            var row = FakeConnection.Row("tBestellung_kBestellung", 7, "kBestellpos", kBestellpos, "kBestellstueckliste", 0, "kKonfigitem", 0,
                "cUnique", "", "kArtikel", 100 + kBestellpos, "cArtNr", cArtNr, "cName", cArtNr, "Menge", fMenge, "nFreiPosTyp", -1,
                "nIsVater", 0, "nCheckVisible", 1, "nIsChecked", 0, "cBarcode", "", "cISBN", "", "cHAN", "", "cUPC", "", "cASIN", "",
                "cAnmerkung", "", "nIsKonfiArt", 0, "kGebinde", cGebindeEAN == "" ? 0 : 1, "fGebAnzahl", fGebAnzahl,
                "cGebindeEAN", cGebindeEAN, "cLiefArtNr", cLiefArtNr);
            // The first row's table becomes the table, and later rows are imported into it.
            if (box == null)
                box = row;
            else
                box.ImportRow(row.Rows[0]);
        }

        [Test]
        public void BoxPackListe_ScansTheBoxContentsUntilItMayBePacked()
        {
            // Order position 1 has two rows of 12 each: one with pack unit SIXPACK of 6 and
            // supplier L-1, one with supplier L-2. Position 2 has 1 piece.
            Zeile(1, "A-1", 12, "SIXPACK", 6, "L-1");
            Zeile(1, "A-1", 12, "", 0, "L-2");
            Zeile(2, "B-1", 1, "", 0, "");

            var liste = new BoxPackListe("BOX-5");

            Assert.That(fake.Sent("SELECT tBestellpos.tBestellung_kBestellung").Single()["@cLHMId"], Is.EqualTo("BOX-5"));
            Assert.That(liste.kBestellung, Is.EqualTo(7));
            // The two rows of position 1 give a single item.
            Assert.That(liste.lBoxPackItems.Select(i => i.kBestellpos), Is.EqualTo(new[] { 1, 2 }));
            // The total is 13, that is 12 + 1, so the second row of position 1 is not counted
            // again.
            Assert.That(liste.GetGesammtMenge(), Is.EqualTo(13));

            // One scan of SIXPACK counts 6 of position 1's 12.
            Assert.That(liste.CheckAndAddArtikel("SIXPACK", 1), Is.True, "the first row's pack unit: six at once");
            // The second row's supplier number adds the other 6, which closes position 1.
            Assert.That(liste.CheckAndAddArtikel("L-2", 6), Is.True, "the second row's supplier number");
            Assert.That(liste.CanPack(), Is.False, "B-1 is still open");
            // An article that is not in the box is refused.
            Assert.That(liste.CheckAndAddArtikel("C-9", 1), Is.False);
            Assert.That(liste.CheckAndAddArtikel("b-1", 1), Is.True, "article numbers ignore case");
            Assert.That(liste.CanPack(), Is.True);
        }

        [Test]
        public void CheckAndAddArtikel_SpreadsAScanOverThePositionsOfTheArticleAndSkipsFullOnes()
        {
            // A-1 appears in two positions, with 2 and 3 open.
            Zeile(1, "A-1", 2, "", 0, "");
            Zeile(3, "A-1", 3, "", 0, "");
            var liste = new BoxPackListe("BOX-5");

            // The 4 fill position 1 with 2 and put the other 2 into position 3, leaving 1 open
            // there.
            Assert.That(liste.CheckAndAddArtikel("A-1", 4), Is.True);

            Assert.That(liste.lBoxPackItems.Select(i => i.GetOffeneMenge()), Is.EqualTo(new[] { 0m, 1m }));
            Assert.That(liste.CheckAndAddArtikel("A-1", 1), Is.True);
            // Both positions of A-1 are full now, so another piece is refused.
            Assert.That(liste.CheckAndAddArtikel("A-1", 1), Is.False, "nothing of A-1 is open any more");
        }
    }
}
