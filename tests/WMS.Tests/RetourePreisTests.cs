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
    /// at their order prices, with the orders' shipping costs and the bills of materials in whole where chosen (faked connection).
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
                if (sql.Contains("WHERE tbestellpos.nType = 2"))
                    return FakeConnection.Row("fBetrag", 4.90m);
                if (sql.Contains("FROM tbestellpos Kopf"))
                    return FakeConnection.Row("fBetrag", 30m);
                return null;
            });
            DB.Verbindung = () => fake;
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
            Assert.That(fake.Sent("SELECT ISNULL(SUM(Kopf.nAnzahl").Single().Values, Is.EquivalentTo(new object[] { 71, 72 }));
        }
    }
}
