using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The change of an article's average purchase price (CYLATRO_ArtikelGLDAendern): the dialog shows the article's
    /// current price, and the price confirmed with OK goes back to the caller.
    /// </summary>
    [TestFixture]
    public class ArtikelGLDAendernTests
    {
        [Test]
        public void ArtikelGLDAendern_ShowsTheCurrentPrice_AndHandsBackTheOneConfirmed()
        {
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT cArtNr, fEKNetto FROM dbo.tArtikel", StringComparison.Ordinal)
                ? FakeConnection.Row("cArtNr", "A-5", "fEKNetto", 2.5)
                : null);
            prireTec.DB.Verbindung = () => fake;
            decimal angezeigt = -1;
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<melveFen.Forms.ArtikelVerwaltung.ArtikelGLDAendern>().FirstOrDefault(f => f.Visible);
                if (dialog == null || angezeigt >= 0)
                    return;
                var preis = (NumericUpDown)dialog.Controls.Find("nudGLD", true).Single();
                angezeigt = preis.Value;
                preis.Value = 3.75m;
                ((privaNix.cylatroDialogFooter)dialog.Controls.Find("dialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick();
            };
            // Bound: a dialog still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.ArtikelVerwaltung.ArtikelGLDAendern>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                int result = new CQuadeDor().CYLATRO_ArtikelGLDAendern("127.0.0.1,1", "Wawi", "sa", "x", 5, 1, out double nGLDNeu);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(angezeigt, Is.EqualTo(2.5m));
                Assert.That(nGLDNeu, Is.EqualTo(3.75));
                Assert.That(fake.Sent("SELECT cArtNr, fEKNetto FROM dbo.tArtikel").Single()["@kArtikel"], Is.EqualTo(5));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
