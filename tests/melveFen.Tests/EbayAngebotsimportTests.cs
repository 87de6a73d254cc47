/*
 * Tests the eBay listing import in four areas: cutting article descriptions out of listing HTML
 * with derived search texts, reading the CSV assignment file, the dialog for marking source text,
 * and saving offers when existing ones are to be deleted and logged. The dialog and save tests
 * change process-wide state first: they start the core and load MeldungsModul into
 * DiContainer.Instance, so an NSubstitute substitute answers as the message service. The save test
 * also replaces the static prireTec.DB connection with a FakeConnection and reaches the
 * controller's private fields and method by reflection. It puts the connection and the message
 * service back in its finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using Microsoft.Extensions.DependencyInjection;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;
using melveFen.Classes.Ebay.EbayLeecher;
using melveFen.ControllerClasses.Ebay;
using melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm;
using melveFen.Forms.Modules;
using melveFen.WawiKern;
using NSubstitute;
using privaNix;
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
        /// <summary>
        /// A module whose Configure registers the given message service as a singleton, so that
        /// loading it into the container puts a test substitute in place of the real one.
        /// </summary>
        private sealed class MeldungsModul : ModuleBase
        {
            private readonly IMessageWindowService _meldungen;

            public MeldungsModul(IMessageWindowService meldungen) => _meldungen = meldungen;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_meldungen);
        }

        [Test]
        public void ArtikelbeschreibungExtrahieren_DieSuchtexteUmDieMarkierteBeschreibung_SchneidenSieAusJedemAngebotDerselbenVorlage()
        {
            // Listings 110 and 111 share the same head, text and foot divs, while 112 has another
            // layout; the search texts should match only the first two.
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

            // Both expected search texts are exactly 20 characters long, the length of the first
            // guess taken before "Tasse" and after "blau".
            Assert.AreEqual("/div><div id=\"text\">", anfang.SuchString);
            Assert.AreEqual("</div><div id=\"fuss\"", ende.SuchString);
            // A listing counts as matched only when it appears in the listings of both the start
            // and the end search text; 112 contains neither text.
            var getroffen = anfang.EbayMapitems.Intersect(ende.EbayMapitems).ToList();
            CollectionAssert.AreEquivalent(new[] { ausgewaehlt, gleicheVorlage }, getroffen);
            // Applied to the other listing of the same template, the search texts cut out its
            // whole text, with the comma and the count included.
            Assert.AreEqual("Teller rot, 4 Stück", beschreibungen[gleicheVorlage].GetSubStringSafe(anfang.SuchString, ende.SuchString));
            // An end text that stands only before the start text gives no description.
            Assert.AreEqual("", beschreibung.GetSubStringSafe(ende.SuchString, "<div id=\"kopf\">"));
        }

        [Test]
        public void ArtikelbeschreibungExtrahieren_EinEndtextDerAuchVorDemAnfangStehtEndetErstHinterDemAnfang()
        {
            string beschreibung = "<div id=\"kopf\">Shop</div><div id=\"text\">Tasse blau</div><div id=\"fuss\">AGB</div>";

            // "</div>" first appears after "Shop", before the start text; the result proves the
            // end search begins only after the start text.
            Assert.AreEqual("Tasse blau", beschreibung.GetSubStringSafe("<div id=\"text\">", "</div>"));
        }

        [Test]
        public void ZuordnungPerCsv_DerKopfDerErstenSpalteSagtDenSchluessel_UndDieDateiHatGenauZweiSpalten()
        {
            // GetTempFileName already creates the empty file, so the finally block deletes it even
            // if an assertion fails.
            string datei = Path.GetTempFileName();
            try
            {
                // This file is separated by semicolons, and its first header is "SKU", which
                // selects the Sku mapping. The value " A-1 " comes back trimmed to "A-1". There
                // are two data rows, so the third ReadNextRecord returns false.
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

                // The same reader also accepts commas as the separator, and an "ItemID" header
                // selects the ItemId mapping.
                File.WriteAllText(datei, "ItemID,Artikelnummer\n110,A-1\n");
                using (var reader = new EbayLeecherCsvReader(datei))
                    Assert.AreEqual(MappingType.ItemId, reader.MappingType);

                // A file with three columns is rejected in the constructor with an Exception whose
                // message contains the column count.
                File.WriteAllText(datei, "ItemID;SKU;Artikelnummer\n110;TB-300;A-1\n");
                var fehler = Assert.Throws<Exception>(() => new EbayLeecherCsvReader(datei));
                StringAssert.Contains("3", fehler.Message);
            }
            finally
            {
                File.Delete(datei);
            }
        }
        [Test]
        public void QuelltextMarkieren_OkNimmtDieAuswahl_OhneAuswahlSagtEsDasUndBleibtOffen()
        {
            var meldungen = Substitute.For<IMessageWindowService>();
            // The core has to be started before modules are loaded; the module then makes the
            // substitute the message service that the dialog uses.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new MeldungsModul(meldungen) });
            using (var dialog = new SelectionTextBoxDialog { TextboxText = "<div id=\"kopf\">Shop</div><div id=\"text\">Tasse blau</div>" })
            {
                dialog.Show();
                // The text box takes the focus when the dialog shows and then selects all its text: that has to be over first.
                Application.DoEvents();
                // The footer and the text box are found by their control names "df" and "tb".
                Button ok = ((cylatroDialogFooter)dialog.Controls["df"]).getButton(cylatroFooterType.OK);
                var text = (TextBox)dialog.Controls["tb"];

                // With an empty selection, OK shows the "selection empty" message exactly once and
                // leaves DialogResult at None, so the dialog stays open.
                text.Select(0, 0);
                ok.PerformClick();
                meldungen.Received(1).ShowMessage(talteNor.Properties.Resources.SelectionTextBoxDialog_SelectionTextBoxDialog_Auswahl_leer_,
                    Arg.Any<string>(), Arg.Any<MessageBoxButton>(), Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());
                Assert.AreEqual(DialogResult.None, dialog.DialogResult);

                // From index 25, past the 15-character kopf div, "Shop" and "</div>", 15
                // characters span exactly the opening div of the text.
                text.Select(25, 15);
                ok.PerformClick();
                Assert.AreEqual(DialogResult.OK, dialog.DialogResult);
                Assert.AreEqual("<div id=\"text\">", dialog.SelectedText);
            }
        }

        /// <summary>
        /// The fake connection answers only statements that start with the SELECT on dbo.ebay_item,
        /// returning kItem 5 for ItemID 110; every other statement gets null.
        /// </summary>
        [Test]
        public void AngeboteSpeichern_LoeschenUndLoggen_LaesstDasAngebotEinesAbgelaufenenImportsStehen()
        {
            // Listing 110 ended yesterday; the offer 5 stored for it is still there.
            var fake = new FakeConnection((sql, parameter) => sql.StartsWith("SELECT * FROM dbo.ebay_item", StringComparison.Ordinal)
                ? FakeConnection.Row("kItem", 5, "ItemID", "110", "Title", "Tasse") : null);
            // HandleTask is made to block on a continuation of the task. The save work therefore
            // finishes before the assertions run, and a faulted task does not throw here.
            var meldungen = Substitute.For<IMessageWindowService>();
            // The progress dialog waits for the work, as the real one does.
            meldungen.WhenForAnyArgs(m => m.HandleTask(default(Task), null, null, false, null, null, false))
                .Do(aufruf => ((Task)aufruf[0]).ContinueWith(_ => { }).Wait());
            // Created before the global connection string and connection are changed; its
            // Zuruecksetzen runs in the finally block.
            var stand = new Verbindungsstand();
            // The original connection factory is kept so that the finally block can restore it.
            var verbindung = prireTec.DB.Verbindung;
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new MeldungsModul(meldungen) });
            prireTec.DB.conString = "Data Source=fake;Initial Catalog=eazybusiness";
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var leecher = new EbayLeecherController();
                // The settings, the data source and the form field are private to the controller,
                // so they are reached by reflection. The form is built on the controller's own
                // data source list.
                var felder = BindingFlags.Instance | BindingFlags.NonPublic;
                ((melveFen.Classes.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungen)typeof(EbayLeecherController).GetField("_ebayLeecherEinstellungen", felder).GetValue(leecher))
                    .AngeboteErstellenStyle = melveFen.Classes.Ebay.EbayLeecher.Einstellungen.EbayLeecherEinstellungen.AngeboteErstellenStyles.ExistierendeLoeschenUndLoggen;
                using var fenster = new EbayLeecherForm((IList<cylatroEbay_mapitem>)typeof(EbayLeecherController).GetField("_dataSource", felder).GetValue(leecher));
                typeof(EbayLeecherController).GetField("_ebayLeecherForm", felder).SetValue(leecher, fenster);
                // The EndTime is set one day in the past, written in the sortable "s" format, so
                // this listing counts as expired.
                var abgelaufen = new cylatroEbay_mapitem { ItemID = "110", kArtikel = 7, cJSON = "{\"ItemID\":\"110\",\"ListingDetails\":{\"EndTime\":\"" + DateTime.Now.AddDays(-1).ToString("s") + "\"}}" };

                typeof(EbayLeecherController).GetMethod("ebayAngeboteSpeichern", felder).Invoke(leecher, new object[] { new List<cylatroEbay_mapitem> { abgelaufen } });

                // The save ran as exactly one task through the message service, and no DELETE on
                // dbo.ebay_item was sent for the expired listing.
                meldungen.ReceivedWithAnyArgs(1).HandleTask(default(Task), null, null, false, null, null, false);
                Assert.That(fake.Sent("DELETE FROM dbo.ebay_item"), Is.Empty);
            }
            finally
            {
                prireTec.DB.Verbindung = verbindung;
                stand.Zuruecksetzen();
                // Loads a real MessageWindowService so that later tests do not receive this test's
                // substitute.
                DiContainer.Instance.LoadModules(new[] { new MeldungsModul(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }
        }
    }
}
