/*
 * Checks that the global eBay settings on the marketplace settings page load from and save to
 * ebay_einstellungen row 1 over a faked connection. The page and EBayOptions share one options
 * object: the page edits it and EBayOptions.SyncToDatabase writes it.
 */
using System;
using System.Linq;
using System.Reflection;
using melveFen.Forms.Einstellungen.Globale.Marktplätze;
using NUnit.Framework;
using prireTec;
using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Tests
{
    /// <summary>
    /// The global eBay settings of the global settings' marketplace page (the first commit's
    /// MarktplätzeEinstellungenDataSource over EBayOptions, ebay_einstellungen row 1).
    /// </summary>
    [TestFixture]
    public class EbayGlobaleEinstellungenTests
    {
        [Test]
        public void MarktplaetzeEinstellungen_SavesTheChosenEbaySettingsIntoRowOne_AndNothingWhileUnchanged()
        {
            // Any SELECT on ebay_einstellungen returns row 1 with UseGalleryPlus 1 and every other
            // flag 0.
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT", StringComparison.Ordinal) && sql.Contains("ebay_einstellungen")
                ? FakeConnection.Row("kEbayEinstellungen", 1, "UsePremium", 0, "UseGalleryPlus", 1, "ArtikelNameNutzen", 0, "VersandartPraefixVerwenden", 0, "NichtLaufendeLoeschen", 0)
                : null);
            // Reads cylatroObject's private static column cache by reflection. Its
            // ebay_einstellungen entry is removed before the test so the columns come from the
            // fake, and removed again after so the fake's columns do not remain.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Created before the connection swap and reset in the finally block.
            var stand = new Verbindungsstand();
            DB.Verbindung = () => fake;
            lock (spalten) spalten.Remove("ebay_einstellungen");
            try
            {
                var ebayOptions = new EBayOptions();
                var seite = new MarktplätzeEinstellungenDataSource(new WawiOptions(), ebayOptions);
                Assert.That(seite.UseGalleryPlus, Is.True, "the page shows the stored settings");

                // Syncing without a change must send no UPDATE.
                ebayOptions.SyncToDatabase();
                Assert.That(fake.Statements.Any(s => s.Key.StartsWith("UPDATE ebay_einstellungen", StringComparison.Ordinal)), Is.False, "nothing changed, nothing is written");

                // The edits go through the page but are saved by ebayOptions, so the page writes
                // into that shared object.
                seite.UsePremium = true;
                seite.UseGalleryPlus = false;
                ebayOptions.SyncToDatabase();
                // A true flag is stored as 1 and a false one as 0.
                Assert.That(fake.Updated("ebay_einstellungen", "UsePremium"), Is.EqualTo(1));
                Assert.That(fake.Updated("ebay_einstellungen", "UseGalleryPlus"), Is.EqualTo(0));
            }
            finally
            {
                DB.Verbindung = DB.ConnectionFactory;
                lock (spalten) spalten.Remove("ebay_einstellungen");
                stand.Zuruecksetzen();
            }
        }
    }
}
