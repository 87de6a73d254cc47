using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// The bin dialog's list of the bins that hold an article (<c>cylatroLagerplatz.LoadArtikelPlaetze</c>): the record
    /// layer's <c>fillArtikelPlaetze</c> in the form the list control reads page by page (faked connection).
    /// </summary>
    [TestFixture]
    public class LagerplatzAuswahlTests
    {
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT  tWarenLagerPlatz.*")
                ? FakeConnection.Row("kWarenLagerPlatz", 31, "cName", "A-01", "cLagerPlatz", "A-01", "cMenge", "4")
                : null);
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void TheArticlesBins_AreTheQueryTheListPages_WithTheValuesAsParameters()
        {
            var plaetze = new cylatroWarenlagerplatzList();

            var abfrage = plaetze.fillArtikelPlaetze(2, 5, 1, true);

            Assert.That(abfrage.cSQL, Does.Contain(" JOIN (SELECT kWarenLagerPlatz, SUM(fAnzahlAktuell)").And.Not.Contain("LEFT JOIN").And.Not.Contain("ORDER BY"));
            Assert.That(abfrage.Parameter.ToDictionary(p => p.ParameterName, p => p.Wert),
                Is.EquivalentTo(fake.Sent("SELECT  tWarenLagerPlatz.*").Single()));
            // The dialog's 1 limits nothing: the list pages every bin that holds the article.
            Assert.That(abfrage.cSQL, Does.Not.Contain("TOP"));
            Assert.That(fake.Sent("SELECT  tWarenLagerPlatz.*").Single()["@kArtikel"], Is.EqualTo(5));
            Assert.That(plaetze.Single().kWarenLagerPlatz, Is.EqualTo(31));
        }

        [Test]
        public void TheArticlesEmptyBins_AreAtMost25_AsTheDialogsHeadingSays()
        {
            new cylatroWarenlagerplatzList().fillArtikelLeerePlaetze(2, 5, 0);

            var gesendet = fake.Sent("SELECT TOP (@nAnzahl) tWarenLagerPlatz.*").Single();
            Assert.That(gesendet["@nAnzahl"], Is.EqualTo(25));
            Assert.That(gesendet["@kArtikel"], Is.EqualTo(5));
        }
    }
}
