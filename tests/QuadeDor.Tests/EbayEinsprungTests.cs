/*
 * Drives CQuadeDor's eBay entry points against a fake record layer and checks what they send.
 * SetUp keeps the connection state and the settings connection factory, and TearDown puts both
 * back and clears the eBay calls' address, so each test starts from the same state. Datenbank
 * routes every record-layer connection to one fake that answers by SQL text and keeps the
 * statements in sent order. Dienst makes the settings connection answer the version query, and
 * answer the service base path with the local listener's address. Each test calls one entry point,
 * then checks the order and parameters of the statements and the requests the listener received.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Ebay.CopyEbayItem;
using NSubstitute;
using NUnit.Framework;
using privaNix;
using Fake = drariLin.Tests.FakeConnection;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The eBay entry points as the main program calls them: the sync under the eBay session, the metadata and item
    /// specifics fetched from the eBay service (a local listener that the setting EazyauctionApiEbayBasepath points at), and
    /// the templates made from the global ones. The record layer is a fake.
    /// </summary>
    [TestFixture]
    public class EbayEinsprungTests
    {
        /// <summary>
        /// Created in every SetUp and reset in TearDown, so connection changes made by an entry
        /// point do not reach the next test.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;
        /// <summary>
        /// The settings connection factory as it was before the test; Dienst replaces it, and
        /// TearDown restores it from here.
        /// </summary>
        private Func<string, CYLATRO.Database.IDatabaseConnection> _einstellungen;

        [SetUp]
        public void SetUp()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            _einstellungen = prireTec.DB.DatabaseConnectionFactory;
        }

        [TearDown]
        public void TearDown()
        {
            // Undoes Datenbank, so later tests get the record layer's own connections again.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            prireTec.DB.DatabaseConnectionFactory = _einstellungen;
            _stand.Zuruecksetzen();
            // Clears the address the eBay calls use, so no address from this test's listener is
            // left for the next one.
            melveFen.Classes.Ebay.EbayCalls.EazyauctionUrl = null;
        }

        /// <summary>
        /// Every record-layer connection opened during the test is this one fake, so all statements
        /// land in one list in sent order; antwort maps SQL text and parameters to the rows
        /// returned, and null means no rows.
        /// </summary>
        private static Fake Datenbank(Func<string, System.Collections.Generic.IDictionary<string, object>, System.Data.DataTable> antwort)
        {
            var fake = new Fake(antwort);
            prireTec.DB.Verbindung = () => fake;
            return fake;
        }

        /// <summary>The settings (tOptions) point the eBay calls at the local service; the calls send the database's version.</summary>
        private static void Dienst(melveFen.Tests.EbayDienst dienst)
        {
            // A substitute settings connection that only answers ExecuteScalar<string>.
            var einstellungen = Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // The version query gets a fixed version; a call whose parameter object has a cKey
            // property equal to "EazyauctionApiEbayBasepath" gets the listener's address; any
            // other call gets null.
            einstellungen.ExecuteScalar<string>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
                call.ArgAt<string>(0).StartsWith("SELECT cVersion FROM dbo.tversion") ? "1.5.4.6045"
                : Equals(call.ArgAt<object>(1)?.GetType().GetProperty("cKey")?.GetValue(call.ArgAt<object>(1)), "EazyauctionApiEbayBasepath") ? dienst.Address : null);
            // Whatever connection string is asked for, the same substitute is handed out.
            prireTec.DB.DatabaseConnectionFactory = _ => einstellungen;
        }

        [Test]
        public void EbayAbgleich_SyncsTheUnlockedAccountsUnderTheEbaySession_UnlessAnotherClientHoldsIt()
        {
            // Decides whether the session MERGE returns a row: true gives kSession 1 (the session
            // was taken), false gives null, as if another client already held it.
            bool frei = true;
            var fake = Datenbank((sql, p) => sql.Contains("MERGE dbo.tUniqueSession") && frei ? Fake.Row("kSession", 1) : null);

            // Both runs return 0; only cRetValue and the statements tell them apart.
            Assert.That(new CQuadeDor().CYLATRO_EbayAbgleich("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 0, out string cRetValue, 0), Is.EqualTo(0));

            Assert.That(cRetValue, Is.EqualTo("---------- WORKER beendet"));
            // Statement texts in sent order, trimmed so StartsWith ignores leading whitespace.
            var sql = fake.Statements.Select(s => s.Key.Trim()).ToList();
            int sitzung = sql.FindIndex(s => s.Contains("MERGE dbo.tUniqueSession"));
            int konten = sql.FindIndex(s => s.StartsWith("SELECT * FROM dbo.ebay_user WHERE ebay_user.nGesperrt = 0"));
            // The MERGE must be the very first statement, the query for unlocked accounts must
            // come after it, and the last session DELETE after that; the sync therefore runs
            // entirely while the session is held.
            Assert.That((sitzung, konten > sitzung, sql.FindLastIndex(s => s.StartsWith("DELETE FROM dbo.tUniqueSession")) > konten), Is.EqualTo((0, true, true)));
            // The session statement names the context and the calling entry point.
            Assert.That((fake.Statements[0].Value["@cContext"], fake.Statements[0].Value["@cInfo"]), Is.EqualTo(("EbayAbgleich", "CYLATRO_EbayAbgleich")));

            // Second run: the MERGE now returns no row.
            frei = false;
            // Cleared so that only the second run's statements are checked.
            fake.Statements.Clear();
            Assert.That(new CQuadeDor().CYLATRO_EbayAbgleich("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 0, out cRetValue, 0), Is.EqualTo(0));
            Assert.That(cRetValue, Is.EqualTo("Der eBay-Abgleich läuft bereits auf einem anderen Client."));
            // Without the session, no account is read at all.
            Assert.That(fake.Sent("SELECT * FROM dbo.ebay_user"), Is.Empty);
        }

        [Test]
        public void EbayGetCategorySpecifics_PutsTheNamesThatEbayRecommendsForTheCategoryInPlace()
        {
            // Every path gets status 200 and a SUCCESS body whose oData holds the name
            // recommendations as a JSON string inside the JSON: one name, "Marke", with MaxValues
            // 1.
            using var dienst = new melveFen.Tests.EbayDienst(path =>
                (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"oNameRecommendation_arr\":\"[{\\\"Name\\\":\\\"Marke\\\",\\\"MaxValues\\\":1}]\"}}"));
            Dienst(dienst);
            var fake = Datenbank((sql, p) =>
            {
                // The account row echoes the requested kEbayuser and carries SiteId 77, which the
                // request must pass on.
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user"))
                    return Fake.Row("kEbayuser", p["@kEbayuser"], "Login", "haendler", "Passwort", "geheim", "SiteId", 77);
                // Every name lookup returns kName 8.
                return sql.StartsWith("SELECT kName FROM dbo.ebay_xx_isglobalname") ? Fake.Row("kName", 8) : null;
            });

            Assert.That(new CQuadeDor().CYLATRO_EbayGetCategorySpecifics("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 3, 9355), Is.EqualTo(0));

            // The account is read exactly once, with the key 3 that was passed in.
            Assert.That(fake.Sent("SELECT * FROM dbo.ebay_user").Single()["@kEbayuser"], Is.EqualTo(3));
            // One multipart POST, with CategoryID 9355 from the call and SiteID 77 from the
            // account row.
            Assert.That(dienst.Requests.Single(), Does.StartWith("POST /ebay/getcategoryspecifics\n").And.Contain("name=\"CategoryID\";\r\n\r\n9355").And.Contain("name=\"SiteID\";\r\n\r\n77"));
            // The category's old rows are deleted once, for category 9355.
            Assert.That(fake.Sent("DELETE FROM dbo.ebay_xx_is WHERE").Single()["@CategoryId"], Is.EqualTo(9355));
            // One row is inserted, pairing kName 8 from the lookup with MaxValues 1 from the
            // service.
            Assert.That(fake.Sent("INSERT INTO dbo.ebay_xx_is (").Select(p => (p["@kName"], p["@nMaxValues"])), Is.EqualTo(new[] { ((object)8, (object)1) }));
        }

        [Test]
        public void EbayXXMetadatenUpdate_FetchesEachSitesMetadataOnceThroughItsFirstAccount_AndPutsThemInPlace()
        {
            // Every request gets version 112 and the single category 20081.
            using var dienst = new melveFen.Tests.EbayDienst(path =>
                (200, "{\"cResult\":\"SUCCESS\",\"oData\":{\"nVersion\":112,\"oCategory_arr\":\"[{\\\"CategoryID\\\":20081,\\\"CategoryName\\\":\\\"Antiquitäten\\\"}]\"}}"));
            Dienst(dienst);
            // Drops this table's cached columns, so the record layer reads them from the TOP 0
            // answer below.
            VergissSpalten("ebay_xx_categories");
            var fake = Datenbank((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM dbo.ebay_user"))
                {
                    // Three accounts; the extra rows follow the column order kEbayuser, Login,
                    // Passwort, SiteId, nGesperrt: accounts 3 and 4 on site 77, account 5 on site
                    // 3.
                    var konten = Fake.Row("kEbayuser", 3, "Login", "a", "Passwort", "x", "SiteId", 77, "nGesperrt", 0);
                    konten.Rows.Add(4, "b", "x", 77, 0);
                    konten.Rows.Add(5, "c", "x", 3, 0);
                    return konten;
                }
                // Inserting a category returns its new key.
                if (sql.StartsWith("INSERT INTO ebay_xx_categories"))
                    return Fake.Row("kCategory", 1);
                // The TOP 0 query yields the table's columns for the record layer.
                return sql == "SELECT TOP 0 * FROM ebay_xx_categories" ? Fake.Row("kCategory", 0, "CategoryID", 0, "CategoryName", "", "SiteID", 0) : null;
            });

            Assert.That(new CQuadeDor().CYLATRO_EbayXXMetadatenUpdate("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));

            // Each request is reduced to its first line plus the euser form field; account b is
            // absent because site 77 was already fetched through a, and c fetches site 3.
            Assert.That(dienst.Requests.Select(r => r.Split('\n')[0] + " " + r.Split(new[] { "name=\"euser\";\r\n\r\n" }, StringSplitOptions.None)[1].Split('\r')[0]),
                Is.EqualTo(new[] { "POST /ebay/getsitemetas a", "POST /ebay/getsitemetas c" }));
            // The old categories are deleted once per site, in the order 77 then 3.
            Assert.That(fake.Sent("DELETE FROM dbo.ebay_xx_categories").Select(p => p["@SiteID"]), Is.EqualTo(new object[] { 77, 3 }));
            // The inserted category carries the service's name and site 3.
            Assert.That((fake.Inserted("ebay_xx_categories", "CategoryName"), fake.Inserted("ebay_xx_categories", "SiteID")), Is.EqualTo(("Antiquitäten", 3)));
            // Each site's version is set to the 112 the service reported.
            Assert.That(fake.Sent("UPDATE dbo.ebay_xx_sites SET nVersion").Select(p => (p["@SiteID"], p["@nVersion"])), Is.EqualTo(new[] { ((object)77, (object)112), (3, 112) }));
        }

        /// <summary>
        /// …UndKategorie takes the category's articles, …UndArtikelList the listed ones: each gets a template from every
        /// global one, in the tax zone of the user, with the settings asked once.
        /// </summary>
        [Test]
        public void ErstelleEbayVorlageAusGlobal_CopiesEveryGlobalTemplateOntoTheCategorysOrTheListedArticles()
        {
            var fake = Datenbank((sql, p) =>
            {
                // The user's tax zone is 2; every copy must carry it.
                if (sql.StartsWith("SELECT TOP 1 tSteuerzone.*"))
                    return Fake.Row("kSteuerzone", 2, "kFirma", 1, "cName", "Deutschland");
                // Only category 5 contains an article, article 12.
                if (sql.StartsWith("SELECT kArtikel FROM dbo.tKategorieArtikel") && (int)p["@kKategorie"] == 5)
                    return Fake.Row("kArtikel", 12);
                // Each copy returns its new item key.
                if (sql.StartsWith("DECLARE @kItemNeu"))
                    return Fake.Row("kItemNeu", 50);
                if (!sql.StartsWith("SELECT kItem FROM dbo.ebay_item WHERE Type = 'G'"))
                    return null;
                // Two global templates, 3 and 4.
                var vorlagen = Fake.Row("kItem", 3);
                vorlagen.Rows.Add(4);
                return vorlagen;
            });
            // Runs both calls and hands every dialog they open to the second lambda; the result
            // lists the dialog names in the order they appeared.
            var dialoge = LagerEinsprungTests.SchliesseDialoge(() =>
            {
                // Copies onto the articles of category 5.
                Assert.That(new CQuadeDor().CYLATRO_ErstelleEbayVorlageAusGlobalUndKategorie("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5), Is.EqualTo(0));
                // Copies onto articles 13 and 14, given as a semicolon-separated list.
                Assert.That(new CQuadeDor().CYLATRO_ErstelleEbayVorlageAusGlobalUndArtikelList("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "13;14"), Is.EqualTo(0));
            }, dialog =>
            {
                ((CheckBox)dialog.Controls.Find("cbCopyAutoUpload", true).Single()).Checked = true;
                // Ticks cbCopyAutoUpload and confirms with the footer's Custom button.
                dialog.Controls.OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.Custom).PerformClick();
            });

            // Exactly one dialog per call, so each call asks its settings once and not once per
            // article or template.
            Assert.That(dialoge, Is.EqualTo(new[] { nameof(CopyEbayItemForm), nameof(CopyEbayItemForm) }));
            // Each article is copied from each template, article by article, then template by
            // template: 3 articles times 2 templates gives 6 copies, all in tax zone 2.
            Assert.That(fake.Sent("DECLARE @kItemNeu").Select(p => ((int)p["@kItem"], (int)p["@kArtikel"], (int)p["@kSteuerzone"])),
                Is.EqualTo(new[] { (3, 12, 2), (4, 12, 2), (3, 13, 2), (4, 13, 2), (3, 14, 2), (4, 14, 2) }));
        }

        /// <summary>The record layer keeps a table's columns for the whole run: the table here has the columns of this fake.</summary>
        private static void VergissSpalten(string tabelle)
        {
            // Reads the record layer's private static column cache by reflection.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // Without the removal, columns cached for this table by an earlier test would be used
            // instead of the fake's.
            lock (spalten)
                spalten.Remove(tabelle);
        }
    }
}
