using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using melveFen.Classes.Ebay.EbayLeecher;
using melveFen.Classes.Ebay.EbayLeecher.SuchStrings;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The eBay listing import (036 CYLATRO_EbayLeecher → EbayLeecherController, README 001 eBay): the extraction of the
    /// article descriptions from the listings' HTML, through the search texts the first commit's
    /// EbayLeecherSuchstringTools derive from the text the user marks.
    /// </summary>
    [TestFixture]
    public class EbayAngebotsimportTests
    {
        [Test]
        public void ArtikelbeschreibungExtrahieren_DieSuchtexteUmDieMarkierteBeschreibung_SchneidenSieAusJedemAngebotDerselbenVorlage()
        {
            var ausgewaehlt = new cylatroEbay_mapitem { ItemID = "110" };
            var gleicheVorlage = new cylatroEbay_mapitem { ItemID = "111" };
            var andereVorlage = new cylatroEbay_mapitem { ItemID = "112" };
            var beschreibungen = new Dictionary<cylatroEbay_mapitem, string>
            {
                [ausgewaehlt] = "<div id=\"kopf\">Shop</div><div id=\"text\">Tasse blau</div><div id=\"fuss\">AGB</div>",
                [gleicheVorlage] = "<div id=\"kopf\">Shop</div><div id=\"text\">Teller rot, 4 Stück</div><div id=\"fuss\">AGB</div>",
                [andereVorlage] = "<p>Anderes Layout</p>",
            };
            string beschreibung = beschreibungen[ausgewaehlt];

            // As the plain preview does (EbayLeecherController.ArtikelBeschreibungExtrahierenVorschauPlain): the user marked
            // "Tasse" as the description's start and "blau" as its end; 20 characters before and after are the first guess.
            var anfang = EbayLeecherSuchstringTools.MaximizeSuchStringAnfang(
                EbayLeecherSuchstringTools.GetSuchStringAnfang(beschreibung, "Tasse", 1, 20), beschreibungen.Keys, m => beschreibungen[m]);
            var ende = EbayLeecherSuchstringTools.MaximizeSuchStringEnde(
                EbayLeecherSuchstringTools.GetSuchStringEnde(beschreibung, "blau", 1, 20), beschreibungen.Keys, m => beschreibungen[m]);

            Assert.AreEqual("/div><div id=\"text\">", anfang.SuchString);
            Assert.AreEqual("</div><div id=\"fuss\"", ende.SuchString);
            var getroffen = anfang.EbayMapitems.Intersect(ende.EbayMapitems).ToList();
            CollectionAssert.AreEquivalent(new[] { ausgewaehlt, gleicheVorlage }, getroffen);
            Assert.AreEqual("Teller rot, 4 Stück", beschreibungen[gleicheVorlage].GetSubStringSafe(anfang.SuchString, ende.SuchString));
            // An end text that stands only before the start text gives no description.
            Assert.AreEqual("", beschreibung.GetSubStringSafe(ende.SuchString, "<div id=\"kopf\">"));
        }

        [Test]
        public void ZuordnungPerCsv_DerKopfDerErstenSpalteSagtDenSchluessel_UndDieDateiHatGenauZweiSpalten()
        {
            string datei = Path.GetTempFileName();
            try
            {
                File.WriteAllText(datei, "SKU;Artikelnummer\nTB-300; A-1 \nTR-4;A-2\n");
                using (var reader = new EbayLeecherCsvReader(datei))
                {
                    Assert.AreEqual(MappingType.Sku, reader.MappingType);
                    Assert.IsTrue(reader.ReadNextRecord());
                    Assert.AreEqual("TB-300", reader.CurrentEbayValue);
                    Assert.AreEqual("A-1", reader.CurrentArtikelNummerWawi);
                    Assert.IsTrue(reader.ReadNextRecord());
                    Assert.IsFalse(reader.ReadNextRecord());
                }

                File.WriteAllText(datei, "ItemID,Artikelnummer\n110,A-1\n");
                using (var reader = new EbayLeecherCsvReader(datei))
                    Assert.AreEqual(MappingType.ItemId, reader.MappingType);

                File.WriteAllText(datei, "ItemID;SKU;Artikelnummer\n110;TB-300;A-1\n");
                var fehler = Assert.Throws<Exception>(() => new EbayLeecherCsvReader(datei));
                StringAssert.Contains("3", fehler.Message);
            }
            finally
            {
                File.Delete(datei);
            }
        }
    }
}
