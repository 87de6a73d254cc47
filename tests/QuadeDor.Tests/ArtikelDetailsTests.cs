using System;
using System.Linq;
using System.Windows.Forms;
using drariLin.Tests;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails;
using NUnit.Framework;
using privaNix;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The article details as the main program opens them (CYLATRO_ArtikelDetails): the dialog shows the article and its
    /// categories from the database, and saving writes the edited article back.
    /// </summary>
    [TestFixture]
    public class ArtikelDetailsTests
    {
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void ArtikelDetails_ShowsTheArticleAndItsCategory_SavingWritesTheNewName()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kArtikel", 7, "cArtNr", "A-1", "cName", "Tasse", "cAktiv", "Y", "cLagerArtikel", "N");
                if (sql.StartsWith("SELECT TOP 0 * FROM tArtikel", StringComparison.Ordinal))
                    return FakeConnection.Row("kArtikel", 0, "cArtNr", "", "cName", "", "cAktiv", "");
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 1);
                if (sql.StartsWith("SELECT * FROM tKategorieArtikel WHERE kArtikel", StringComparison.Ordinal))
                    return FakeConnection.Row("kKategorieArtikel", 4, "kArtikel", 7, "kKategorie", 3);
                if (sql.StartsWith("SELECT * FROM tKategorie WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kKategorie", 3, "cName", "Geschirr", "kOberKategorie", 0);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string cBezeichnung = null;
            string[] aKategorien = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<ArtikelDetailsForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= idle;
                var bezeichnung = dialog.Controls.Find("tx_Bezeichnung", true).Single();
                cBezeichnung = bezeichnung.Text;
                aKategorien = dialog.KategorieArtikel.Select(k => k.ToString()).ToArray();
                bezeichnung.Text = "Becher";
                ((cylatroDialogFooter)dialog.Controls.Find("pnlFooter", true).Single()).getButton(cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                int result = new CQuadeDor().CYLATRO_ArtikelDetails("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, 0);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(cBezeichnung, Is.EqualTo("Tasse"));
                Assert.That(aKategorien, Is.EqualTo(new[] { "Geschirr" }));
                var update = fake.Sent("UPDATE tArtikel").Single();
                Assert.That(update.Values, Has.Member("Becher"));
                Assert.That(update.Values, Has.Member(7));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }
    }
}
