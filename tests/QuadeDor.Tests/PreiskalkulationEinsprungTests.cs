using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;
using melveFen.Forms.Preiskalkulation;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The price calculation as the main program opens it for the chosen articles (CYLATRO_Preiskalkulation_Wawi). Its window
    /// stops under mono while it fills its choices (mono's ListView refuses Items.Clear on a virtual list, where Windows
    /// clears nothing), after it has taken the articles: the test runs the window's preview calculation on them with the
    /// choices a user makes, on a faked record layer.
    /// </summary>
    [TestFixture]
    public class PreiskalkulationEinsprungTests
    {
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            PreiskalkSettings.Init(PreiskalkulationModus.Normal, null);
        }

        [Test]
        public void Preiskalkulation_ThePreviewOfTheArticlesTheMainProgramHandsOver_CalculatesTheNewPriceAndTheShopsGraduatedPrice()
        {
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT TOP 1 cISO FROM tWaehrung", StringComparison.Ordinal))
                    return FakeConnection.Row("cISO", "EUR");
                if (sql.StartsWith("SELECT kArtikel, cArtNr", StringComparison.Ordinal))
                    return Equals(p["@kArtikel"], 5)
                        ? FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Brett", "fVKNetto", 8m, "fUVP", 0m, "fEKNetto", 6m, "fAmazonVK", 0m, "fEbayPreis", 0m, "kSteuerklasse", 1)
                        : null;
                if (sql.StartsWith("SELECT TOP 1 fSteuersatz FROM tSteuersatz", StringComparison.Ordinal))
                    return FakeConnection.Row("fSteuersatz", 19m);
                if (sql.StartsWith("SELECT MIN(fEKNetto) AS fEKNetto FROM tLiefArtikel", StringComparison.Ordinal))
                    return FakeConnection.Row("fEKNetto", 4m);
                if (sql.StartsWith("SELECT TOP 1 tPreisDetail.kPreisDetail", StringComparison.Ordinal))
                    return FakeConnection.Row("kPreisDetail", 11, "kPreis", 12, "fNettoPreis", 20m);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;

            // Article 8 is not in the database; the window takes both.
            LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_Preiskalkulation_Wawi("127.0.0.1,1", "eazybusiness", "sa", "x", "5,8", 3));
            Assert.That(PreiskalkSettings.cArtikel, Is.EqualTo("5,8"));

            // The user's choices: from the cheapest net purchase price of the suppliers to the gross sales price, doubled and
            // smoothed to .99 below 10; the web shop 2's graduated price from 10 pieces, doubled and not smoothed.
            PreiskalkSettings.cPreisAlt = "EK_Lief_1";
            PreiskalkSettings.cPreisNeu = "Wawi_0";
            PreiskalkSettings.cPreisNeuShop = "2";
            PreiskalkSettings.PreisBis10 = 1;
            var modifikatoren = new ListView();
            modifikatoren.Items.Add(new ListViewItem(new[] { "0", "X", "2" }));
            PreiskalkSettings.InitModifikatoren(modifikatoren);
            var staffeln = new PreiskalkulationStaffelpreisModel();
            staffeln.StaffelpreisValues.Add(new PreiskalkulationStaffelpreisSelectorModel { Ab = 10 });

            var zeilen = PreiskalkulationWAWI.KalkulierePreisAusWawi(staffeln).ToList();

            // 4.00 net at 19 % is 4.76 gross, doubled 9.52, smoothed 9.99; the graduated price 20.00 doubled is 40.00.
            Assert.That(zeilen, Has.Count.EqualTo(1));
            Assert.That(zeilen[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).Where((text, i) => i != 2 && i != 4),
                Is.EqualTo(new[] { "A-5", "Brett", "4.00", "9.99", "+5.99", "EUR", "40.00" }));
            Assert.That(fake.Sent("SELECT kArtikel, cArtNr").Select(p => p["@kArtikel"]), Is.EqualTo(new object[] { 5, 8 }));
            Assert.That(fake.Sent("SELECT MIN(fEKNetto) AS fEKNetto FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel").Single()["@kArtikel"], Is.EqualTo(5));
            Assert.That(fake.Sent("SELECT TOP 1 fSteuersatz FROM tSteuersatz").Single()["@kSteuerklasse"], Is.EqualTo(1));
            var staffel = fake.Sent("SELECT TOP 1 tPreisDetail.kPreisDetail").Single();
            Assert.That(new[] { staffel["@kArtikel"], staffel["@kShop"], staffel["@nAnzahlAb"] }, Is.EqualTo(new object[] { 5, 2, 10 }));
            // What the save writes later: the graduated price detail with its new net price.
            var detail = PreiskalkulationWAWI.StaffelPreisDetails.Single();
            Assert.That(new object[] { detail.kPreis, detail.nAnzahlAb, detail.fNettoPreis }, Is.EqualTo(new object[] { 12, 10, 40.0 }));
        }
    }
}
