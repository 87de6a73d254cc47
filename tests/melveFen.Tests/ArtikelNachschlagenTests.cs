using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using melveFen.WawiKern;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The article lookup as the core's container hands it to the marketplace window's "assign article" action: the
    /// article picker starts with the offer's SKU as its search and gives back the article chosen with OK.
    /// </summary>
    [TestFixture]
    public class ArtikelNachschlagenTests
    {
        [Test]
        public void ShowDialogForMarktplatzverwaltung_SearchesTheSku_AndGivesBackTheChosenArticle()
        {
            var verbindung = DB.Verbindung;
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT TOP (@nMax) tArtikel.*", System.StringComparison.Ordinal)
                    ? FakeConnection.Row("kArtikel", 3, "cArtNr", "SKU-1", "nIstVater", 0, "cName", "Tisch")
                    : null);
            DB.Verbindung = () => fake;
            System.EventHandler idle = (sender, e) =>
            {
                var browser = Application.OpenForms.OfType<melveFen.Forms.Browser.BrowserGen>().FirstOrDefault(f => f.Visible);
                var treffer = (ListView)browser?.Controls.Find("lvErgebnis", true).Single();
                if (treffer == null || treffer.Items.Count == 0)
                    return;
                treffer.Items[0].Selected = true;
                ((privaNix.cylatroDialogFooter)browser.Controls.Find("dialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick();
            };
            // Bound: a picker still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.Browser.BrowserGen>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                WawiKernStartup.Run(0, false);

                var ergebnis = DiContainer.Instance.GetInstance<IArtikelNachschlagenService>()
                    .ShowDialogForMarktplatzverwaltung(new ArtikelNachschlagenOptions("SKU-1"));

                Assert.That(fake.Statements.First().Value["@cSuche"], Is.EqualTo("%SKU-1%"));
                Assert.That(ergebnis.DialogConfirmed, Is.True);
                Assert.That(ergebnis.SelectedArtikel.Single().ArtikelKey.kArtikel, Is.EqualTo(3));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
                DB.Verbindung = verbindung;
            }
        }
    }
}
