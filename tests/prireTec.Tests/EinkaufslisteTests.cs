using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace prireTec.Tests
{
    /// <summary>
    /// A purchase-list row (tArtikelEinkaufsliste) written back: the purchasing window's list changes a quantity or a note
    /// by the article alone, the purchase-list dialog changes the stored row it merges into; only what changed is written.
    /// </summary>
    [TestFixture]
    public class EinkaufslisteTests
    {
        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
        }

        [Test]
        public void UpdateInDB_WritesOnlyTheChangedColumns_ToTheRowOfItsKeyOrElseOfTheArticle()
        {
            var fake = new FakeConnection((sql, parameters) => sql == "SELECT TOP 0 * FROM tArtikelEinkaufsliste"
                ? FakeConnection.Row("kArtikelEinkaufsliste", 0, "kArtikel", 0, "kWarenlager", 0, "kLieferant", 0, "fAnzahl", 0.0, "cHinweis", "", "kBenutzer", 0)
                : null);
            DB.Verbindung = () => fake;

            // As the list's quantity edit (EinkaufslisteController.SetBestellmenge): the article and its quantity only.
            var oMenge = new jallaZaeinkaufsliste { kArtikel = 5, fAnzahl = 3 };
            oMenge.FilledFromDB = true;
            oMenge.MarkAnzahlDirty();
            oMenge.updateInDB();
            // As the dialog's merge (ArtikelEinkaufslisteAddMultiArtikel): the stored row, its quantity raised.
            var oZeile = new jallaZaeinkaufsliste();
            oZeile.fillFromDataRow(FakeConnection.Row("kArtikelEinkaufsliste", 12, "kArtikel", 5, "kWarenlager", 3, "kLieferant", 7, "fAnzahl", 1.0, "cHinweis", "AU-4", "kBenutzer", 2).Rows[0]);
            oZeile.fAnzahl += 4;
            oZeile.updateInDB();

            var lGeschrieben = fake.Statements.Where(s => s.Key.StartsWith("UPDATE ")).ToList();
            Assert.That(lGeschrieben.Select(s => s.Key), Is.EqualTo(new[]
            {
                "UPDATE tArtikelEinkaufsliste SET [fAnzahl] = @p0 WHERE [kArtikel] = @pk0",
                "UPDATE tArtikelEinkaufsliste SET [fAnzahl] = @p0 WHERE [kArtikelEinkaufsliste] = @pk0",
            }));
            Assert.That(lGeschrieben.Select(s => new[] { s.Value["@p0"], s.Value["@pk0"] }), Is.EqualTo(new[] { new object[] { 3.0, 5 }, new object[] { 5.0, 12 } }));
        }

        [Test]
        public void FillFromDB_TakesTheArticle_AsThePurchaseSuggestionsAndTheListPassIt_SoTheUpdateHitsThatArticlesRow()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql == "SELECT TOP 0 * FROM tArtikelEinkaufsliste")
                    return FakeConnection.Row("kArtikelEinkaufsliste", 0, "kArtikel", 0, "kLieferant", 0, "fAnzahl", 0.0);
                if (sql.StartsWith("SELECT * FROM tArtikelEinkaufsliste WHERE kArtikel = @kArtikel") && parameters["@kArtikel"].Equals(5))
                    return FakeConnection.Row("kArtikelEinkaufsliste", 12, "kArtikel", 5, "kLieferant", 7, "fAnzahl", 1.0);
                // The row whose own key is 5 holds another article.
                if (sql.Contains("[kArtikelEinkaufsliste] = @pk0"))
                    return FakeConnection.Row("kArtikelEinkaufsliste", 5, "kArtikel", 9, "kLieferant", 2, "fAnzahl", 8.0);
                return null;
            });
            DB.Verbindung = () => fake;

            // As the purchase suggestions do for an article already on the list (WarenLagerBestellVorschlaegeALT).
            var oVorhanden = new jallaZaeinkaufsliste();
            oVorhanden.fillFromDB(5);
            oVorhanden.fAnzahl = 6;
            oVorhanden.updateInDB();

            var oGeschrieben = fake.Statements.Single(s => s.Key.StartsWith("UPDATE "));
            Assert.That(oGeschrieben.Key, Is.EqualTo("UPDATE tArtikelEinkaufsliste SET [fAnzahl] = @p0 WHERE [kArtikelEinkaufsliste] = @pk0"));
            Assert.That(new[] { oGeschrieben.Value["@p0"], oGeschrieben.Value["@pk0"] }, Is.EqualTo(new object[] { 6.0, 12 }));
        }
    }
}
