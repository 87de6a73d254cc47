using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The purchasing entry points as the main program calls them, on a faked record layer: an article's suppliers, an article onto the
    /// purchase list.
    /// </summary>
    [TestFixture]
    public class EinkaufEinsprungTests
    {
        private FakeConnection fake;

        [SetUp]
        public void Kern()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        private void Database(Func<string, IDictionary<string, object>, DataTable> answer)
        {
            fake = new FakeConnection(answer);
            prireTec.DB.Verbindung = () => fake;
        }

        /// <summary>Hands each modal window that opens while the action runs to the look, then closes it.</summary>
        private static List<string> Dialoge(Action action, Action<Form> look)
        {
            var offen = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    offen.Add(form.GetType().Name);
                    look(form);
                    if (!form.IsDisposed)
                        form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return offen;
        }

        private static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Test]
        public void LieferantenArtikelZuordnen_AssignsTheChosenSupplierToTheArticle()
        {
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT kLieferant, cLiefNr, cFirma"))
                    return FakeConnection.Row("kLieferant", 7, "cLiefNr", "L-7", "cFirma", "Holz AG", "cLand", "Deutschland", "cISO", "DE", "cAktiv", "Y", "nDropshipping", 0);
                if (sql.StartsWith("SELECT kArtikel, cTeilbar, cName"))
                    return FakeConnection.Row("kArtikel", 5, "cTeilbar", "N", "cName", "Brett", "cArtNr", "A-5", "cLagerAktiv", "Y", "kSteuerklasse", 1);
                return null;
            });
            int result = 1;

            var dialoge = Dialoge(() => result = new CQuadeDor().CYLATRO_LieferantenArtikelZuordnen("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5), form =>
            {
                Control<Button>(form, "cylatroBtnLieferantHinzufuegen").PerformClick();
                Control<privaNix.cylatroDialogFooter>(form, "cylatroDialogFooter1").getButton(privaNix.cylatroFooterType.Save).PerformClick();
            });

            Console.WriteLine(string.Join("\n---\n", fake.Statements.Select(s => s.Key + " | " + string.Join(", ", s.Value.Select(v => v.Key + "=" + v.Value)))));
            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "LieferantenArtikelZuordnung" }));
        }
        [Test]
        public void ArtikelEinkaufsListeAddArtikel_OffersTheArticleWithItsQuantityAndStandardWarehouse()
        {
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT tArtikel.*, ISNULL(ArtikelEinkaufsliste.fAnzahl, 0) AS fAnzahl"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cHAN", "H5", "cTeilbar", "N", "nIstVater", 0, "kStueckliste", 0, "cLagerVariation", "N", "fAnzahl", 2.0);
                if (sql.StartsWith("SELECT * FROM dbo.tWarenlager WHERE nAktiv = 1"))
                    return FakeConnection.Row("kWarenLager", 3, "cName", "Lager1");
                return null;
            });
            int result = 1;
            List<object[]> zeilen = null;

            var dialoge = Dialoge(() => result = new CQuadeDor().CYLATRO_ArtikelEinkaufsListeAddArtikel("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5, 4.0), form =>
            {
                var liste = Control<talteNor.cylatroListViewEx.cylatroListViewEx>(form, "lvArtikelEinkaufsListe");
                zeilen = liste.DataObjectList.Cast<prireTec.classes.solsaTec.jallaZaeinkaufsliste>()
                    .Select(z => new object[] { z.kArtikel, z.fAnzahl, z.GetStringOrDefault("cArtNr"), z.GetInt32OrDefault("kWarenlager", -1), z.GetDoubleOrDefault("fAnzDB") }).ToList();
            });

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge, Is.EqualTo(new[] { "ArtikelEinkaufslisteAddMultiArtikel" }));
            Assert.That(zeilen, Is.EqualTo(new[] { new object[] { 5, 4.0, "A-5", 3, 2.0 } }));
        }
    }
}
