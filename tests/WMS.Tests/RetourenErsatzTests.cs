using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// The replacement for a return (RetourenErsatz) starts from the order positions that the return brings back, with the
    /// returned quantity and whether the article is divisible (prireTec cylatroBestellposList.GetAllFromRetoure; faked connection).
    /// </summary>
    [TestFixture]
    public class RetourenErsatzTests
    {
        [TearDown]
        public void Reset()
        {
            DB.Verbindung = DB.ConnectionFactory;
        }

        [Test]
        public void TheReturnsOrderPositions_CarryTheReturnedQuantity()
        {
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM tRMRetourePos") && (int)parameters["@kRMRetoure"] == 4
                ? FakeConnection.Row("kBestellPos", 31, "kArtikel", 5, "cArtNr", "A-5", "fAnzahl", 1.0, "fVKPreis", 10.0, "cTeilbar", "N")
                : null);
            DB.Verbindung = () => fake;

            var lPositionen = cylatroBestellposList.GetAllFromRetoure(4);

            Assert.That(lPositionen.Select(p => new { k = p.GetInt32OrDefault("kBestellPos"), f = p.GetDoubleOrDefault("fAnzahl") }),
                Is.EqualTo(new[] { new { k = 31, f = 1.0 } }));
        }
    }
}
