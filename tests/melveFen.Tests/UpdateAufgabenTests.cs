/*
 * Tests the program's update tasks on their own. UpdateTaskService picks pre-, post- and inline
 * tasks by the version range an update passes, and the tests unwrap the adapters to find a given
 * task. Layout tasks rewrite users' grid layouts stored as JSON, and one migration turns XML
 * layouts into that JSON. The data tasks run on a FakeConnection that records every statement with
 * its parameters. Each database test points prireTec.DB.Verbindung at the fake and sets it back to
 * DB.ConnectionFactory in finally. Tests that touch tArtikel also clear the record layer's column
 * cache before and after.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using melveFen.Classes.Update.Tasks.NachdemUpdate;
using melveFen.Classes.Update.Tasks.NachdemUpdate.LayoutMigration;
using Newtonsoft.Json;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The program's update tasks on their own: the users' grid layouts that a task rewrites, and the notices' texts.
    /// </summary>
    [TestFixture]
    public class UpdateAufgabenTests
    {
        /// <summary>
        /// Builds an article-list layout with an EbayPreis column titled by the argument and a Name
        /// column. The rename test checks these values after migration: visible index 3, a NaN
        /// width and Name's sort order 1.
        /// </summary>
        private static cylatroUserlayout Layout(string header)
        {
            var columns = new Dictionary<string, GridLayoutColumn>
            {
                { "EbayPreis", new GridLayoutColumn(header, true, 3, true, null, null, double.NaN, -1, 0, "EbayPreis") },
                { "Name", new GridLayoutColumn("Name", true, 0, true, null, null, 120, 0, 1) }
            };
            return new cylatroUserlayout { cName = "ArtikelVerwaltungArtikelliste", cWert = JsonConvert.SerializeObject(new GridLayout(columns, "")) };
        }

        [Test]
        public void AusgabeSettingsKorrektur_RunsInTheUpdateThatPassesItsVersion_AndNotAgainAfterIt()
        {
            var service = new melveFen.Classes.Update.Services.UpdateTaskService();
            // Returns the names of the post-update tasks for an update from 1.4.vonPatch to
            // 1.4.bisPatch, unwrapping each adapter to its task.
            string[] Aufgaben(int vonPatch, int bisPatch) => service
                .GetPostUpdateTasks(false, new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 4, vonPatch, 0)), new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 4, bisPatch, 0)))
                .Select(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task.GetType().Name).ToArray();

            // The range 1.4.20 to 1.4.21 passes the task's version, but 1.4.21 to 1.4.30 starts at
            // or after it, so the task is picked only once.
            Assert.That(Aufgaben(20, 21), Does.Contain(nameof(AusgabeSettingsKorrektur)));
            Assert.That(Aufgaben(21, 30), Does.Not.Contain(nameof(AusgabeSettingsKorrektur)));
            // With the first argument true, the service returns no post-update tasks even for the
            // range that includes this one.
            Assert.That(service.GetPostUpdateTasks(true, new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 4, 20, 0)), new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 4, 21, 0))), Is.Empty);
        }

        [Test]
        public void LayoutMigration_RenamesTheColumnsHeader_UnlessTheUserRenamedIt()
        {
            // One layout keeps the default header and the other has a header the user chose.
            var layouts = new cylatroUserlayoutList { Layout("EbayPreis"), Layout("Mein eBay-Preis") };

            new RenameEbayPreisUndAmazonPreisInArtikellisteTask().RenameColumns(layouts);

            var standard = JsonConvert.DeserializeObject<GridLayout>(layouts[0].cWert).Columns;
            var umbenannt = JsonConvert.DeserializeObject<GridLayout>(layouts[1].cWert).Columns;
            // The default header takes the new name, while a user's header stays and only
            // OriginalHeader is updated.
            Assert.That((standard["EbayPreis"].Header, standard["EbayPreis"].OriginalHeader), Is.EqualTo(("EbayVerkaufspreis", "EbayVerkaufspreis")));
            Assert.That((umbenannt["EbayPreis"].Header, umbenannt["EbayPreis"].OriginalHeader), Is.EqualTo(("Mein eBay-Preis", "EbayVerkaufspreis")));
            // The other column properties survive the JSON round trip, NaN width included.
            Assert.That((standard["EbayPreis"].VisibleIndex, double.IsNaN(standard["EbayPreis"].Width), standard["Name"].SortOrder), Is.EqualTo((3, true, 1)));
        }

        [Test]
        public void LayoutMigration_SkipsALayoutThatTheXmlMigrationLeftEmpty()
        {
            // An empty cWert is skipped and left empty, and processing goes on to the next layout.
            // This task leaves EbayPreis and Name as they are.
            var layouts = new cylatroUserlayoutList { new cylatroUserlayout { cName = "ArtikelVerwaltungArtikelliste", cWert = "" }, Layout("EbayPreis") };

            new RenameIstMindestbestandInArtikellisteTask().RenameColumns(layouts);

            Assert.That(layouts[0].cWert, Is.Empty);
            Assert.That(JsonConvert.DeserializeObject<GridLayout>(layouts[1].cWert).Columns.Keys, Is.EquivalentTo(new[] { "EbayPreis", "Name" }));
        }

        [Test]
        public void LayoutMigration_1_6_27_1_MovesTheArticleListsColumnsToTheirNewKeys_AndTheFormatsWithThem()
        {
            // The old keys FaLastChange and BIsPicklist also appear in the Formats expression,
            // which must be rewritten with them.
            var columns = new Dictionary<string, GridLayoutColumn>
            {
                { "FaLastChange", new GridLayoutColumn("FaLastChange", true, 2, true, null, null, 80, -1, 0, "FaLastChange") },
                { "BIsPicklist", new GridLayoutColumn("Pickliste?", true, 3, true, null, null, 40, -1, 0, "BIsPicklist") },
                { "Name", new GridLayoutColumn("Name", true, 0, true, null, null, 120, 0, 1, "Name") }
            };
            var gespeichert = JsonConvert.SerializeObject(new GridLayout(columns, "[FaLastChange] > '2020-01-01'"));
            // The fake reports one layout and serves it as row 7.
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT COUNT(*) FROM tUserLayout", System.StringComparison.Ordinal)
                ? FakeConnection.Row("nAnzahl", 1)
                : sql.Contains(" * FROM tUserLayout")
                    ? FakeConnection.Row("kUserLayout", 7, "cName", "ArtikelVerwaltungArtikelliste", "cWert", gespeichert)
                    : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                new UserLayoutMigration_1_6_27_1().Run(Substitute.For<melveFen.Classes.Update.Interface.IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }

            // The task writes one UPDATE; the layout is found among its parameters as the only
            // string that starts with "{".
            var update = fake.Statements.Single(s => s.Key.StartsWith("UPDATE tUserLayout", System.StringComparison.Ordinal)).Value;
            var layout = JsonConvert.DeserializeObject<GridLayout>(update.Values.OfType<string>().Single(wert => wert.StartsWith("{")));
            Assert.That(layout.Columns.Keys, Is.EquivalentTo(new[] { "DatumVonLetzterArtikelbearbeitung", "ArtikelIstPickliste", "Name" }));
            // A header equal to the old key is renamed with the key, while the custom header
            // "Pickliste?" is kept.
            Assert.That(layout.Columns["DatumVonLetzterArtikelbearbeitung"].Header, Is.EqualTo("DatumVonLetzterArtikelbearbeitung"));
            Assert.That(layout.Columns["ArtikelIstPickliste"].Header, Is.EqualTo("Pickliste?"));
            Assert.That(layout.Formats, Is.EqualTo("[DatumVonLetzterArtikelbearbeitung] > '2020-01-01'"));
        }

        [Test]
        public void LayoutMigration_1_4_9_0_RewritesTheUsersXmlLayoutsAsGridLayouts_WithoutTheColumnsThatHaveNoKey()
        {
            // One column has a Key and one has only a Caption, so the migration should keep just
            // the first.
            const string xml = "<UserLayout><Columns>"
                               + "<Column><Value type=\"Key\">Name</Value><Value type=\"Caption\">Artikelname</Value><Value type=\"Visible\">false</Value><Value type=\"FixedWidth\">120</Value></Column>"
                               + "<Column><Value type=\"Caption\">ohne Schlüssel</Value></Column>"
                               + "</Columns></UserLayout>";
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT COUNT(*) FROM tUserLayout", System.StringComparison.Ordinal)
                ? FakeConnection.Row("nAnzahl", 1)
                : sql.Contains(" * FROM ")
                    ? FakeConnection.Row("kUserLayout", 3, "cName", "ArtikelVerwaltungArtikelliste", "cWert", xml)
                    : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                new UserLayoutMigration_1_4_9_0().Run(System.IntPtr.Zero);
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }

            // The layouts are read for exactly the names in DefinedListViewLayoutKeys, sent as the
            // query's parameters.
            Assert.That(fake.Sent("SELECT * FROM dbo.tUserLayout").Single().Values, Is.EquivalentTo(new CYLATRO.Data.Contracts.Keys.DefinedListViewLayoutKeys().Select(key => key.Name)));
            var update = fake.Statements.Single(s => s.Key.StartsWith("UPDATE tUserLayout", System.StringComparison.Ordinal)).Value;
            var layout = JsonConvert.DeserializeObject<GridLayout>(update.Values.OfType<string>().Single(wert => wert.StartsWith("{")));
            Assert.That(layout.Columns.Keys, Is.EqualTo(new[] { "Name" }));
            // Caption becomes Header, Visible false stays false and FixedWidth 120 becomes a Width
            // of 120.
            Assert.That((layout.Columns["Name"].Header, layout.Columns["Name"].Visible, layout.Columns["Name"].Width), Is.EqualTo(("Artikelname", false, 120d)));
            // A layout without columns yields an empty string.
            Assert.That(UserLayoutMigration_1_4_9_0.MigrateLayoutToNewFormat("<UserLayout/>"), Is.Empty);
        }

        [Test]
        public void MigrateAsins_1_6_0_0_IsAnInlineTaskOfItsVersion_AndWithoutArticlesWithAsinWritesNothing()
        {
            // The task is found among the inline update tasks and carries version 1.6.0.0.
            var aufgabe = new melveFen.Classes.Update.Services.UpdateTaskService().GetUpdateTasks<IInlineUpdateTask>()
                .OfType<melveFen.Classes.Update.Tasks.WaehrendDesUpdates.MigrateAsins_1_6_0_0>().Single();
            Assert.That(aufgabe.Version, Is.EqualTo(new System.Version(1, 6, 0, 0)));
            var fake = new FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                aufgabe.Run();
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }

            // The fake returns null for every query, so the task sends only its ASIN select and
            // writes nothing.
            Assert.That(fake.Statements.Select(s => s.Key), Is.EqualTo(new[] { "SELECT * FROM tArtikel WHERE ISNULL(cASIN, '') <> ''" }));
        }

        [Test]
        public void ZahlungsabgleichFinTsTransaktionsIdKorrektur_RunsAfterTheUpdateThatPasses1_5_25_AsAVersionedTask()
        {
            var service = new melveFen.Classes.Update.Services.UpdateTaskService();
            // Keeps only this correction among the post-update tasks for an update from
            // 1.5.vonPatch to 1.5.bisPatch.
            IPostUpdateTask[] Aufgaben(int vonPatch, int bisPatch) => service
                .GetPostUpdateTasks(false, new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 5, vonPatch, 0)), new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 5, bisPatch, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is ZahlungsabgleichFinTsTransaktionsIdKorrektur_1_5_25_0).ToArray();

            // Passing 1.5.25 includes the task as a versioned task with StartVersion 1.5.25. A
            // range starting at 1.5.25 leaves it out.
            Assert.That(Aufgaben(24, 25).OfType<IPostVersionedUpdateTask>().Single().StartVersion, Is.EqualTo(new System.Version(1, 5, 25, 0)));
            Assert.That(Aufgaben(25, 30), Is.Empty);
        }

        [Test]
        public void HinweisKeinLagerbestandMehrInVariationen_RunsBeforeTheUpdateThatPasses1_6_0_AsAVersionedTask()
        {
            var service = new melveFen.Classes.Update.Services.UpdateTaskService();
            // Same check for pre-update tasks, varying the minor version so that 1.5 to 1.6 passes
            // 1.6.0.0.
            IPreUpdateTask[] Aufgaben(int vonMinor, int bisMinor) => service
                .GetPreUpdateTasks(false, new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, vonMinor, 0, 0)), new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, bisMinor, 0, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PreUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.VordemUpdate.HinweisKeinLagerbestandMehrInVariationen_1_6_0_0).ToArray();

            Assert.That(Aufgaben(5, 6).OfType<IPreVersionedUpdateTask>().Single().StartVersion, Is.EqualTo(new System.Version(1, 6, 0, 0)));
            Assert.That(Aufgaben(6, 7), Is.Empty);
            // The notice's query picks variation values with stock other than 0.
            Assert.That(melveFen.Classes.Update.Resources.DatabaseUpdateMessages.HinweisKeinLagerbestandMehrInVariationen_Select_Query, Does.Contain("teigenschaftwert.fLagerbestand <> 0"));
        }

        [Test]
        public void ZahlungsabgleichHbciTransaktionsIdErsetzen_GivesTheHbciModulesTurnoversTheHashOfTheirFieldsAsTransactionId()
        {
            var service = new melveFen.Classes.Update.Services.UpdateTaskService();
            // The task is selected from the range 1.3.15 to 1.3.16.
            var aufgabe = service
                .GetPostUpdateTasks(false, new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 3, 15, 0)), new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 3, 16, 0)))
                .OfType<IPostVersionedUpdateTask>().Single(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is ZahlungsabgleichHbciTransaktionsIdErsetzen);
            // One HBCI turnover with an empty account suffix and the old transaction id "alt".
            var umsatz = FakeConnection.Row("kZahlungsabgleichUmsatz", 11, "kZahlungsabgleichModul", 3, "cKonto", "DE02120300000000202051", "cKontozusatz", "",
                "cName", "Muster GmbH", "dBuchungsdatum", new System.DateTime(2024, 3, 1), "fBetrag", 10m, "cWaehrungISO", "EUR", "cVerwendungszweck", "RE-1001", "cTransaktionID", "alt");
            // The fake resolves the module id "Hbci" to key 3, reports one turnover and returns
            // it.
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM dbo.tZahlungsabgleichModul WHERE cModulID") ? FakeConnection.Row("kZahlungsabgleichModul", 3, "cModulID", "Hbci")
                : sql.StartsWith("SELECT COUNT(*) FROM dbo.tZahlungsabgleichUmsatz", System.StringComparison.Ordinal) ? FakeConnection.Row("nAnzahl", 1)
                : sql.Contains("FROM dbo.tZahlungsabgleichUmsatz") ? umsatz
                : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                aufgabe.Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }

            Assert.That(fake.Sent("SELECT * FROM dbo.tZahlungsabgleichModul").Single()["@cModulID"], Is.EqualTo("Hbci"));
            // Turnovers are read by module key through an IN list whose first parameter is 3.
            Assert.That(fake.Sent("SELECT * FROM dbo.tZahlungsabgleichUmsatz WHERE kZahlungsabgleichModul IN").Single()["@k0"], Is.EqualTo(3));
            // The new id is the hash of the account, name, booking date, amount 10, currency and
            // purpose joined without separators; the empty suffix adds nothing.
            Assert.That(fake.Updated("dbo.tZahlungsabgleichUmsatz", "cTransaktionID"),
                Is.EqualTo(lanvaFen.HashFactory.GetHash("DE02120300000000202051Muster GmbH03/01/2024 00:00:0010EURRE-1001")));
        }

        [Test]
        public void EbayMemberMessageOutUserHydrator_GivesAMessageWithoutAccountTheAccountOfItsListing_IfThatAccountExists()
        {
            var aufgabe = new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 5, 31, 0)), new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 5, 32, 0)))
                .OfType<IPostVersionedUpdateTask>().Single(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is EbayMemberMessageOutUserHydrator);
            // Two messages without an account (kEbayuser 0), for the items 110 and 220.
            var nachrichten = FakeConnection.Row("kMemberMessageOut", 1, "kEbayuser", 0, "ItemID", "110");
            nachrichten.Rows.Add(2, 0, "220");
            // Item 110's listing belongs to account 5 and any other item's to 9. Only account 5
            // exists in ebay_user, so message 2 should keep 0.
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM ebay_data_membermessage_out") ? nachrichten
                : sql.Contains("FROM dbo.ebay_item WHERE") ? FakeConnection.Row("kItem", 7, "kEbayuser", (string)parameters["@ItemID"] == "110" ? 5 : 9)
                : sql.Contains("FROM ebay_user WHERE") && (int)parameters["@pk0"] == 5 ? FakeConnection.Row("kEbayUser", 5)
                : null);
            // The connection string is replaced for the run and restored in finally.
            string conString = prireTec.DB.conString;
            prireTec.DB.conString = "Data Source=localhost;Initial Catalog=Test";
            prireTec.DB.Verbindung = () => fake;
            try
            {
                aufgabe.Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                prireTec.DB.conString = conString;
            }

            // Maps each updated message's key @pk0 to its new account. The account is found
            // through [kEbayuser]'s position in the SET list, which gives the parameter @p plus
            // that index.
            var konten = fake.Statements.Where(s => s.Key.StartsWith("UPDATE ebay_data_membermessage_out SET ", System.StringComparison.Ordinal))
                .ToDictionary(s => s.Value["@pk0"], s => s.Value["@p" + s.Key.Split(new[] { " SET " }, System.StringSplitOptions.None)[1]
                    .Split(new[] { ", " }, System.StringSplitOptions.None).ToList().FindIndex(a => a.StartsWith("[kEbayuser]", System.StringComparison.Ordinal))]);
            Assert.That(konten, Is.EqualTo(new Dictionary<object, object> { { 1, 5 }, { 2, 0 } }));
        }

        [Test]
        public void EpidVonArtikelAufMarktplaetzeVerteilen_GivesEachEbaySiteTheArticlesTrimmedEpid_AndClearsItOnTheArticle()
        {
            var aufgabe = new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 3, 18, 0)), new CYLATRO.Shared.Versioning.NugetVersion(new System.Version(1, 3, 19, 0)))
                .OfType<IPostVersionedUpdateTask>().Single(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is EpidVonArtikelAufMarktplaetzeVerteilen);
            // Two eBay sites, 3 and 77, so article 7 should get one EPID row per site.
            var seiten = FakeConnection.Row("SiteID", 3);
            seiten.Rows.Add(77);
            // The TOP 0 queries give the tables' columns. Article 7 has the EPID " 123 ", no
            // tArtikelEpid rows exist yet, and the sites query returns 3 and 77.
            var fake = new FakeConnection((sql, parameters) => sql == "SELECT TOP 0 * FROM tArtikelEpid" ? FakeConnection.Row("kArtikel", 0, "kSiteId", 0, "cEpid", "")
                : sql.Contains("FROM tArtikel WHERE ISNULL(cEPID, '') <> ''") || sql == "SELECT TOP 0 * FROM tArtikel" ? FakeConnection.Row("kArtikel", 7, "cEPID", " 123 ")
                : sql.StartsWith("SELECT COUNT(*) FROM tArtikelEpid", System.StringComparison.Ordinal) ? FakeConnection.Row("n", 0)
                : sql.StartsWith("SELECT COUNT(*) FROM tArtikel", System.StringComparison.Ordinal) ? FakeConnection.Row("n", 1)
                : sql.Contains("FROM ebay_xx_sites") ? seiten
                : null);
            VergissSpalten();
            prireTec.DB.Verbindung = () => fake;
            try
            {
                aufgabe.Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                VergissSpalten();
            }

            var epids = fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO tArtikelEpid (", System.StringComparison.Ordinal)).Select(s =>
            {
                // Reads the INSERT's column list and takes each value from @p plus that column's
                // index.
                var spalten = s.Key.Split('(', ')')[1].Split(new[] { ", " }, System.StringSplitOptions.None).ToList();
                return (s.Value["@p" + spalten.IndexOf("[kArtikel]")], s.Value["@p" + spalten.IndexOf("[kSiteId]")], s.Value["@p" + spalten.IndexOf("[cEpid]")]);
            });
            // Each site gets the trimmed "123" for article 7.
            Assert.That(epids, Is.EquivalentTo(new[] { ((object)7, (object)3, (object)"123"), (7, 77, "123") }));
            // The article's own EPID is cleared to DBNull.
            Assert.That(fake.Updated("tArtikel", "cEPID"), Is.EqualTo(System.DBNull.Value));
        }

        [Test]
        public void EpidVonArtikelAufMarktplaetzeVerteilen_WithoutEbaySites_KeepsTheArticlesEpid()
        {
            // The sites query is not answered here, so the task finds no sites.
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM tArtikel WHERE ISNULL(cEPID, '') <> ''") || sql == "SELECT TOP 0 * FROM tArtikel" ? FakeConnection.Row("kArtikel", 7, "cEPID", " 123 ")
                : sql.StartsWith("SELECT COUNT(*) FROM tArtikel", System.StringComparison.Ordinal) ? FakeConnection.Row("n", 1)
                : null);
            VergissSpalten();
            prireTec.DB.Verbindung = () => fake;
            try
            {
                new EpidVonArtikelAufMarktplaetzeVerteilen().Run(Substitute.For<melveFen.Classes.Update.Interface.IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                VergissSpalten();
            }

            Assert.That(fake.Statements.Select(s => s.Key), Has.None.StartsWith("UPDATE tArtikel"));
        }

        /// <summary>The record layer reads a table's columns once; the test's tables have columns of their own.</summary>
        private static void VergissSpalten()
        {
            // Reads the record layer's private static cache of columns per table through
            // reflection. The dictionary is locked while the test tables' entries are removed, so
            // the next read loads their columns again.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
            {
                spalten.Remove("tArtikel");
                spalten.Remove("tArtikelEpid");
            }
        }

        [Test]
        public void NoticeTask_ReadsItsTextsFromTheUpdatesResources()
        {
            var meldungen = Substitute.For<IMeldungsFramework>();

            new MobileAppUmstellungMajorVersion().Run(Substitute.For<melveFen.Classes.Update.Interface.IUpdateProgress>(), meldungen);

            // Expects one notice built from the resource names given here and an empty last
            // argument.
            meldungen.Received(1).SetMessageWithStandardHtmlTemplate("MobileAppUmstellungMajorVersion_UpdateMessage_Produkt/Bereich",
                "MobileAppUmstellungMajorVersion_UpdateMessage_HeadLine", "MobileAppUmstellungMajorVersion_UpdateMessage_Text", string.Empty);
        }
    }
}
