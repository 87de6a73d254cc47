using System;
using System.Data;
using System.Linq;
using drariLin.Tests;
using melveFen.Classes.Retouren.Business;
using NUnit.Framework;
using prireTec;
using WMS.Retouren;

namespace WMS.Tests
{
    /// <summary>
    /// The invoice correction of a return, as its dialog computes it: the returned positions (the WMS's returns repository)
    /// at their order prices, with the orders' shipping costs and the bills of materials in whole where chosen, read through
    /// the first commit's RetourePositionQueries (faked connection).
    /// </summary>
    [TestFixture]
    public class RetourePreisTests
    {
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT tRMRetourePos.fAnzahl", StringComparison.Ordinal))
                {
                    // Two units at 10.00, and a component of a bill of materials at 0.
                    var table = new DataTable();
                    foreach (string spalte in new[] { "fAnzahl", "fVKPreis", "kLieferscheinPos", "kArtikel" })
                        table.Columns.Add(spalte, spalte.StartsWith("f") ? typeof(decimal) : typeof(int));
                    table.Rows.Add(2m, 10m, 71, 5);
                    table.Rows.Add(1m, 0m, 72, 6);
                    return table;
                }
                // Delivery note 5 of order 9: line 70 is the head (order position 100, 1 x 25.00 net + 20 % VAT) of the bill of
                // materials whose component (position 101) line 72 is, line 71 the article (position 102); 103 is the
                // order's shipping (4.90, no VAT). Lines 71 and 72 come back.
                if (sql.Contains("FROM dbo.tLieferscheinPos") && sql.Contains("UNION"))
                    return Lieferscheinpositionen(new[] { 71, 102 }, new[] { 72, 101 });
                if (sql.StartsWith("SELECT * FROM tLieferscheinPos WHERE kLieferschein", StringComparison.Ordinal))
                    return Lieferscheinpositionen(new[] { 70, 100 }, new[] { 71, 102 }, new[] { 72, 101 });
                if (sql.StartsWith("SELECT * FROM tLieferschein WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferschein", 5, "kBestellung", 9);
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE [kAuftragPosition]", StringComparison.Ordinal))
                    return Auftragspositionen((int)parameters["@pk0"]);
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag", StringComparison.Ordinal))
                    return Auftragspositionen(100, 101, 102, 103);
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kAuftrag", 9);
                return null;
            });
            DB.Verbindung = () => fake;
        }

        private static DataTable Lieferscheinpositionen(params int[][] zeilen)
        {
            var table = new DataTable();
            foreach (string spalte in new[] { "kLieferscheinPos", "kLieferschein", "kBestellPos" })
                table.Columns.Add(spalte, typeof(int));
            foreach (var zeile in zeilen)
                table.Rows.Add(zeile[0], 5, zeile[1]);
            return table;
        }

        /// <summary>The order's positions: key, type, bill of materials head, quantity, net price, VAT.</summary>
        private static DataTable Auftragspositionen(params int[] schluessel)
        {
            var table = new DataTable();
            foreach (string spalte in new[] { "kAuftragPosition", "kAuftrag", "nType", "kAuftragStueckliste", "kArtikel" })
                table.Columns.Add(spalte, typeof(int));
            foreach (string spalte in new[] { "fAnzahl", "fVkNetto", "fMwSt", "fRabatt" })
                table.Columns.Add(spalte, typeof(decimal));
            var alle = new object[][]
            {
                new object[] { 100, 9, 22, 100, 6, 1m, 25m, 20m, 0m },
                new object[] { 101, 9, 1, 100, 6, 1m, 0m, 20m, 0m },
                new object[] { 102, 9, 1, 0, 5, 2m, 10m, 0m, 0m },
                new object[] { 103, 9, 2, 0, 0, 1m, 4.90m, 0m, 0m }
            };
            foreach (var zeile in alle.Where(zeile => schluessel.Contains((int)zeile[0])))
                table.Rows.Add(zeile);
            return table;
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = DB.ConnectionFactory;
        }

        [Test]
        public void TheCredit_IsTheReturnedGoods_PlusShippingAndWholeBillsOfMaterials_AsChosen()
        {
            var positionen = new RetourenRepository().GetRetourenRechnungskorrekturInfos(8);
            var rechner = new RetourePreisCalculator(positionen);

            Assert.That(rechner.GetGesamtpreis(new RetourePreisCalculatorOptions(false, false)).Gesamtpreis, Is.EqualTo(20m));
            Assert.That(rechner.GetGesamtpreis(new RetourePreisCalculatorOptions(true, false)).Gesamtpreis, Is.EqualTo(24.90m));
            Assert.That(rechner.GetGesamtpreis(new RetourePreisCalculatorOptions(true, true)).Gesamtpreis, Is.EqualTo(54.90m));
            // The delivery note lines are read for the returned lines only.
            Assert.That(fake.Statements.First(s => s.Key.Contains("UNION")).Value.Values, Is.EquivalentTo(new object[] { 71, 72 }));
        }
    }
}
