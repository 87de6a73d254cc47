/*
 * Tests that entry methods of CQuadeDor, given a server, database, user and password, either open
 * the expected settings window filled from the fake's answers or store export templates through
 * inserts. Each test installs one fake through Datenbank, which answers SQL by matching its text
 * and returns null for anything else. Zeigt runs the entry method while capturing the dialogs it
 * opens, reads the window, and checks for return code 0 and exactly one dialog of the expected
 * type. SetUp saves the connection factory and TearDown restores it along with the record layer's
 * connection and the saved state, so fakes cannot carry over into the next test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Database;
using melveFen.WawiKern;
using NUnit.Framework;
using Fake = drariLin.Tests.FakeConnection;

namespace QuadeDor.Tests
{
    /// <summary>
    /// Settings windows that the main program opens (the tax classes, the tax keys, the currencies, the web shops'
    /// assortment) with what they show, read from the logged-in database, and the carriers' fixed export templates that
    /// it stores; the record layer and the connections of the logged-in database are fakes.
    /// </summary>
    [TestFixture]
    public class VerwaltungEinsprungTests
    {
        /// <summary>
        /// State snapshot taken for each test and reset in TearDown.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;
        /// <summary>
        /// Connection factory as it was before the test, put back in TearDown.
        /// </summary>
        private Func<string, System.Data.Common.DbConnection> _verbindungen;
        /// <summary>
        /// Kept so the store tests can inspect the statements and parameters sent after the entry
        /// method returns.
        /// </summary>
        private Fake _fake;
        /// <summary>
        /// Catalog of the last connection string opened, letting tests check that the database
        /// passed in is the one used.
        /// </summary>
        private string _datenbank;

        [SetUp]
        public void SetUp()
        {
            WawiKernStartup.Run(0, false);
            _stand = new melveFen.Tests.Verbindungsstand();
            _verbindungen = DbConnectionManager.ConnectionFactory;
        }

        [TearDown]
        public void TearDown()
        {
            // Restoring in this order undoes both redirections made by Datenbank.
            DbConnectionManager.ConnectionFactory = _verbindungen;
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        /// <summary>Both the record layer and the connections of the logged-in database answer from the fake.</summary>
        private void Datenbank(Func<string, IDictionary<string, object>, DataTable> antwort)
        {
            // One fake serves both routes, so statements sent through either the record layer or a
            // new connection are recorded together.
            _fake = new Fake(antwort);
            prireTec.DB.Verbindung = () => _fake;
            DbConnectionManager.ConnectionFactory = verbindung =>
            {
                // The database argument of the entry method ends up as InitialCatalog; passing
                // "Mandant2" yields "Mandant2" here.
                _datenbank = new System.Data.SqlClient.SqlConnectionStringBuilder(verbindung).InitialCatalog;
                return _fake;
            };
        }

        /// <summary>Reads the window of type T that <paramref name="oeffnen"/> opens, then closes it.</summary>
        private static List<string> Zeigt<T>(Func<int> oeffnen, Func<T, IEnumerable<string>> lesen) where T : Form
        {
            // Starts at 1, so if oeffnen never returns normally the comparison with 0 fails.
            int result = 1;
            var gezeigt = new List<string>();
            // Every form the entry method opens is read by the caller's reader before being
            // closed; the returned list identifies each dialog by name.
            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => result = oeffnen(), form => gezeigt.AddRange(lesen((T)form)));
            // Single fails on zero or several dialogs, so the window type and the success code are
            // checked together.
            Assert.That((result, dialoge.Single()), Is.EqualTo((0, typeof(T).Name)));
            return gezeigt;
        }

        /// <summary>
        /// Searches the whole control tree for the list and reads each row's Name property by
        /// reflection, so any row type exposing Name works.
        /// </summary>
        private static IEnumerable<string> Zeilen(Form form, string liste) =>
            ((DataListView)form.Controls.Find(liste, true).Single()).Objects.Cast<object>().Select(zeile => zeile.GetType().GetProperty("Name").GetValue(zeile).ToString());

        [Test]
        public void Steuerklassenverwaltung_ShowsTheTaxClassesOfTheLoggedInDatabase()
        {
            Datenbank((sql, p) =>
            {
                // Any other statement gets null, so only the tax class query yields rows.
                if (!sql.Contains("FROM dbo.tSteuerklasse"))
                    return null;
                DataTable klassen = Fake.Row("Id", 1, "Name", "normal", "Typ", 0, "Standard", true);
                klassen.Rows.Add(2, "ermäßigt", 1, false);
                return klassen;
            });

            var zeilen = Zeigt<melveFen.Forms.Steuerverwaltung.Views.SteuerklassenverwaltungForm>(
                () => new CQuadeDor().CYLATRO_Steuerklassenverwaltung("127.0.0.1,1", "Mandant2", "sa", "x", 1), form => Zeilen(form, "lvSteuerklassen"));

            // Expected names follow the order of the rows the fake returned.
            Assert.That((zeilen, _datenbank), Is.EqualTo((new List<string> { "normal", "ermäßigt" }, "Mandant2")));
        }

        [Test]
        public void Steuerschluesselverwaltung_ShowsTheTaxKeysOfTheLoggedInDatabase()
        {
            Datenbank((sql, p) => sql.Contains("FROM dbo.tSteuerschluessel")
                ? Fake.Row("Id", 7, "Nummer", 9, "Name", "USt 19 %", "Buchungskonto", "8400", "Skontobuchungskonto", "8736", "Automatikkonto", false)
                : null);

            var zeilen = Zeigt<melveFen.Forms.Steuerverwaltung.Views.SteuerschluesselverwaltungForm>(
                () => new CQuadeDor().CYLATRO_Steuerschluesselverwaltung("127.0.0.1,1", "Mandant2", "sa", "x", 1), form => Zeilen(form, "lvSteuerschluessel"));

            Assert.That((zeilen, _datenbank), Is.EqualTo((new List<string> { "USt 19 %" }, "Mandant2")));
        }

        /// <summary>Without the worker flag the currency update opens the currency management.</summary>
        [Test]
        public void WaehrungsUpdate_WithoutWorker_OpensTheCurrencyManagementWithTheCurrencies()
        {
            Datenbank((sql, p) =>
            {
                // Matching is by prefix, so the ISO query and the currency query below are told
                // apart by their exact text.
                if (sql.StartsWith("SELECT * FROM tWaehrungIso"))
                {
                    DataTable isos = Fake.Row("cISO", "EUR");
                    isos.Rows.Add("USD");
                    return isos;
                }
                if (!sql.StartsWith("SELECT * FROM tWaehrung ORDER BY nStandard DESC"))
                    return null;
                DataTable waehrungen = Fake.Row("kWaehrung", 1, "cName", "Euro", "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
                // Rows arrive already ordered as the query's nStandard DESC would order them: the
                // default Euro first, then US-Dollar at factor 1.08.
                waehrungen.Rows.Add(2, "US-Dollar", "USD", 1.08, 0);
                return waehrungen;
            });

            var zeilen = Zeigt<melveFen.Forms.Einstellungen.Waehrungen.WaehrungsverwaltungForm>(
                () => new CQuadeDor().CYLATRO_WaehrungsUpdate("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 0),
                form => ((ListBox)form.Controls.Find("lbWaehrungen", true).Single()).Items.Cast<prireTec.classes.solsaTec.cylatroWaehrung>().Select(w => w.cName));

            Assert.That(zeilen, Is.EqualTo(new[] { "Euro", "US-Dollar" }));
        }

        /// <summary>A shop takes the assortment of the other shops, and the pictures of those and of the eBay accounts.</summary>
        [Test]
        public void WebShopSortimentverwaltung_ShowsTheShops_AndForOneWhereItsAssortmentAndPicturesCanComeFrom()
        {
            Datenbank((sql, p) =>
            {
                if (sql.StartsWith("SELECT kEbayuser, Name FROM dbo.ebay_user"))
                    return Fake.Row("kEbayuser", 3, "Name", "haendler");
                if (!sql.StartsWith("SELECT kShop, cName FROM dbo.tShop"))
                    return null;
                DataTable shops = Fake.Row("kShop", 1, "cName", "Hauptshop");
                shops.Rows.Add(2, "Outlet");
                return shops;
            });

            var gezeigt = Zeigt<melveFen.ControllerClasses.WebShop.Sortimentverwaltung.WebShopSortimentVerwaltungForm>(
                () => new CQuadeDor().CYLATRO_WebShopSortimentverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1), form =>
                {
                    var shops = (ListBox)form.Controls.Find("lbWebShops", true).Single();
                    var liste = shops.Items.Cast<object>().Select(shop => shop.ToString()).ToList();
                    // Selecting the second shop, Outlet, fills the two combo boxes read below.
                    shops.SelectedIndex = 1;
                    // The separator "|" splits the shop list from the combo box entries in the
                    // single returned list.
                    return liste.Concat(new[] { "|" }).Concat(new[] { "cbSortimentVon", "cbBilderVon" }
                        .SelectMany(box => ((ComboBox)form.Controls.Find(box, true).Single()).Items.Cast<object>().Select(o => o.ToString())));
                });

            // Outlet is offered Hauptshop for its assortment and Hauptshop plus the marketplace
            // account for pictures; Outlet itself does not appear in either box.
            Assert.That(gezeigt, Is.EqualTo(new[] { "Hauptshop", "Outlet", "|", "Hauptshop", "Hauptshop", "eBay: haendler" }));
        }

        /// <summary>The iloxx template: its fields, keyed to the stored template, in one transaction.</summary>
        [Test]
        public void VersanddatenImportIloxx_StoresTheIloxxTemplateWithItsFields()
        {
            // The template insert answers with key 77, which the field inserts must then carry.
            Datenbank((sql, p) => sql.StartsWith("INSERT INTO dbo.tAdressExportVorlage (") ? Fake.Row("kAdressExportVorlage", 77) : null);

            Assert.That(new CQuadeDor().CYLATRO_VersanddatenImportIloxx("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));

            // The stored template's name and its semicolon separator as reported by the fake for
            // that table.
            Assert.That((_fake.Inserted("dbo.tAdressExportVorlage", "cName"), _fake.Inserted("dbo.tAdressExportVorlage", "cTrennzeichen")), Is.EqualTo(("iloxx AG CSV Export", ";")));
            // Fourteen field inserts, each with the template key 77 as its first parameter.
            Assert.That(_fake.Sent("INSERT INTO dbo.tAdressExportFelder (").Select(p => p["@p0"]), Is.EqualTo(Enumerable.Repeat(77, 14)));
            Assert.That(_fake.Inserted("dbo.tAdressExportFelder", "cWert"), Is.EqualTo("$#Auftrag_Nachnahmebetrag#$"));
        }

        /// <summary>The two Intraship templates, the domestic one and the one for cash on delivery, each with its fields.</summary>
        [Test]
        public void VersanddatenImportIntraship_StoresTheDomesticAndTheCashOnDeliveryTemplate()
        {
            // Pre-incremented in the answer below, so the first template gets key 81 and the
            // second gets 82.
            int kVorlage = 80;
            Datenbank((sql, p) => sql.StartsWith("INSERT INTO dbo.tAdressExportVorlage (") ? Fake.Row("kAdressExportVorlage", ++kVorlage) : null);

            Assert.That(new CQuadeDor().CYLATRO_VersanddatenImportIntraship("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));

            // Both templates are inserted in this order, the domestic one before the cash on
            // delivery one.
            Assert.That(_fake.Sent("INSERT INTO dbo.tAdressExportVorlage (").Select(p => p["@p0"]), Is.EqualTo(new[] { "Intraship 5.7 Inland", "Intraship 5.7 Inland Nachnahme" }));
            // Grouping the field inserts by their key parameter shows 183 fields for each of the
            // two templates.
            Assert.That(_fake.Sent("INSERT INTO dbo.tAdressExportFelder (").GroupBy(p => p["@p0"]).Select(g => (g.Key, g.Count())),
                Is.EqualTo(new[] { ((object)81, 183), (82, 183) }));
        }
    }
}
