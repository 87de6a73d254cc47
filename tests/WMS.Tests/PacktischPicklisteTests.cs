/*
 * Tests pick list lookups at the packing station. Each test installs its own faked connection, and
 * TearDown restores the real factory. In the article-scan test the fake behaves like the query: it
 * keeps only pick lists that hold every @cArtikel value it receives. The other tests check four
 * things: a pick list yields its order only when one row comes back; receipts are read by pick
 * list and order key; the packing view's position query carries the chosen values; and the weight
 * update spares parcels that already have a weight.
 */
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
    /// The packing station finds the pick list to pack by a scan: by an article whose earlier scans narrow the lists, and the
    /// order of a pick list that holds only one, and the receipts of an order taken off the list (prireTec, as EazyShipping2
    /// calls it; faked connection).
    /// </summary>
    [TestFixture]
    public class PacktischPicklisteTests
    {
        [TearDown]
        public void Reset()
        {
            DB.Verbindung = DB.ConnectionFactory;
        }

        [Test]
        public void AnArticleScan_FindsOnlyThePickListsThatHoldEveryArticleScannedSoFar()
        {
            // Pick list 1 holds A and B, 2 only A, 3 only B.
            var lInhalt = new Dictionary<int, string[]> { { 1, new[] { "A", "B" } }, { 2, new[] { "A" } }, { 3, new[] { "B" } } };
            // The fake filters lInhalt by all parameters whose name starts with @cArtikel. The
            // result therefore shows which scanned articles the method actually sent.
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (!sql.StartsWith("SELECT * FROM tPickliste", System.StringComparison.Ordinal))
                    return null;
                var lGescannt = parameters.Where(p => p.Key.StartsWith("@cArtikel")).Select(p => (string)p.Value).ToList();
                var table = new DataTable();
                table.Columns.Add("kPickliste", typeof(int));
                // The first scan sends only A and keeps pick lists 1 and 2. The second sends A and
                // B and keeps only 1.
                foreach (var oPickliste in lInhalt.Where(p => lGescannt.All(p.Value.Contains)))
                    table.Rows.Add(oPickliste.Key);
                return table;
            });
            DB.Verbindung = () => fake;

            var lErsterScan = cylatroPicklisteList.GetAllWithArtikel("A", 5, new List<string>());
            // The third argument holds the earlier scans. Passing A here means both A and B must
            // reach the query.
            var lZweiterScan = cylatroPicklisteList.GetAllWithArtikel("B", 5, new List<string> { "A" });

            Assert.That(lErsterScan.Select(p => p.kPickliste), Is.EqualTo(new[] { 1, 2 }));
            Assert.That(lZweiterScan.Select(p => p.kPickliste), Is.EqualTo(new[] { 1 }));
            // The last query still filters by warehouse 5.
            Assert.That(fake.Sent("SELECT * FROM tPickliste").Last()["@kWarenLager"], Is.EqualTo(5));
        }

        [Test]
        public void ThePickListsOrder_IsFoundOnlyWhenItHoldsOneOpenOrder()
        {
            // The fake always returns order 70, and adds 71 when the pick list key is 2. Pick list
            // 2 therefore holds two orders.
            var fake = new FakeConnection((sql, parameters) =>
            {
                var table = new DataTable();
                table.Columns.Add("kBestellung", typeof(int));
                table.Rows.Add(70);
                if ((int)parameters["@kPickliste"] == 2)
                    table.Rows.Add(71);
                return table;
            });
            DB.Verbindung = () => fake;

            // The key arrives as text, and " 1 " with spaces is read as pick list 1. One row gives
            // order 70, while two rows give 0.
            Assert.That(cylatroPicklisteList.GetBestellungCountFromAktivPickliste(" 1 "), Is.EqualTo(70));
            Assert.That(cylatroPicklisteList.GetBestellungCountFromAktivPickliste("2"), Is.EqualTo(0));
            Assert.That(cylatroPicklisteList.GetBestellungCountFromAktivPickliste("Auftrag 7"), Is.EqualTo(0));
            // Three calls produce only two statements, so the text that is not a number sends no
            // query.
            Assert.That(fake.Statements.Count, Is.EqualTo(2));
        }

        [Test]
        public void AnOrderTakenOffThePickList_GivesBackTheReceiptsItsPicksReserved()
        {
            // The fake answers only for pick list 2 together with order 70. Getting one receipt
            // back proves that both keys were sent as parameters.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT Eingang.*, Reserviert.ReservierteMenge", System.StringComparison.Ordinal)
                && (int)parameters["@kPickliste"] == 2 && (int)parameters["@kBestellung"] == 70
                    ? FakeConnection.Row("kWarenLagerEingang", 8, "kArtikel", 5, "kWarenLagerPlatz", 3, "ReservierteMenge", 2.0m, "cArtNr", "A-5")
                    : null);
            DB.Verbindung = () => fake;

            var lEingaenge = new cylatroWarenlagereingangList();
            lEingaenge.fillByPicklisteAndAuftrag(2, 70);

            Assert.That(lEingaenge.Select(e => new { e.kWarenLagerPlatz, e.ReservierteMenge }), Is.EqualTo(new[] { new { kWarenLagerPlatz = 3, ReservierteMenge = 2.0m } }));
        }

        [Test]
        public void AfterPacking_TheViewListsTheOpenPositionsOfTheChosenStandAndWeighsOnlyTheParcelsWithoutWeight()
        {
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT Pos.*", System.StringComparison.Ordinal) ? FakeConnection.Row("kPicklistePos", 4, "kArtikel", 9, "cArtNr", "A-9", "nStatus", 20) : null);
            DB.Verbindung = () => fake;

            var lPositionen = new cylatroPicklisteposList();
            // The arguments 3, "0" and true are expected to reach the query as @kPickliste 3,
            // @bPacktisch 1 and @nStatus 0.
            lPositionen.fillListAllPickpos(3, "0", true);
            cylatroVersandList.UpdateGewichtFromStammdaten(8);

            var oAbfrage = fake.Sent("SELECT Pos.*").Single();
            Assert.That(new[] { oAbfrage["@kPickliste"], oAbfrage["@bPacktisch"], oAbfrage["@nStatus"] }, Is.EqualTo(new object[] { 3, 1, 0 }));
            Assert.That(lPositionen.Single().GetStringOrDefault("cArtNr"), Is.EqualTo("A-9"));
            var oGewicht = fake.Statements.Single(s => s.Key.StartsWith("UPDATE tVersand", System.StringComparison.Ordinal));
            // The weight update for delivery note 8 ends with the zero-or-null weight condition,
            // so parcels that already carry a weight keep it.
            Assert.That(oGewicht.Key, Does.EndWith("AND ISNULL(tVersand.fGewicht, 0) = 0"));
            Assert.That(oGewicht.Value["@kLieferschein"], Is.EqualTo(8));
        }
    }
}
