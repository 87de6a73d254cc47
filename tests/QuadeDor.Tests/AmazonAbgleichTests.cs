/*
 * Runs the whole Amazon sync, CYLATRO_AmazonAbgleich, against two fakes. A FakeConnection answers
 * SQL by statement prefix and parameters and records what was sent. AmazonDienst is a local
 * service that answers by path and records each request: Anfragen as "path|authorization|body",
 * Rohdaten as raw bytes and Adressen with the query. Each test points prireTec.DB.Verbindung,
 * DatabaseConnectionFactory, AmazonCalls.RenvenixDomainAmazon and sometimes
 * DbConnectionManager.ConnectionFactory at these fakes, and puts them back in finally. The order
 * of the service paths in each test shows the order of the sync steps that actually sent
 * something.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CYLATRO.Database;
using drariLin.Tests;
using melveFen.Classes.Amazon;
using melveFen.Tests;
using NSubstitute;
using NUnit.Framework;
using QuadeDor;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The Amazon sync as the host starts it (CYLATRO_AmazonAbgleich): every active Amazon account is signed in at the
    /// Amazon service whose address the settings give, its pending cancellations are read for the feed, its unsent
    /// shipping confirmations are sent and its settlements fetched.
    /// </summary>
    [TestFixture]
    public class AmazonAbgleichTests
    {
        /// <summary>
        /// Holds the connection manager's factory that SetUp replaces, so TearDown can put it back.
        /// </summary>
        private Func<string, System.Data.Common.DbConnection> _verbindungen;

        [SetUp]
        public void Kern()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The sync's document uploads read their queues on the connection manager's connection: none waits.
            _verbindungen = DbConnectionManager.ConnectionFactory;
            // A fake that answers null to everything, so upload queues read through the connection
            // manager are empty unless a test installs its own fake.
            DbConnectionManager.ConnectionFactory = _ => new FakeConnection((sql, parameters) => null);
        }

        [TearDown]
        public void Verbindungen()
        {
            DbConnectionManager.ConnectionFactory = _verbindungen;
        }

        /// <summary>A connection of the database in version 1.9.6.2, which the calls post.</summary>
        private static IDatabaseConnection Datenbank()
        {
            // Only the exact version query is configured; any other call returns the substitute's
            // default.
            var connection = Substitute.For<IDatabaseConnection>();
            connection.ExecuteScalar<string>("SELECT cVersion FROM dbo.tversion").Returns("1.9.6.2");
            return connection;
        }

        /// <summary>
        /// Compresses UTF-8 text the way the settlement endpoint answers.
        /// </summary>
        private static byte[] Gzip(string text)
        {
            using (var ziel = new System.IO.MemoryStream())
            {
                // The inner using must close the GZipStream before ToArray, because closing writes
                // the gzip trailer; without it the returned bytes would be a truncated stream.
                using (var gzip = new System.IO.Compression.GZipStream(ziel, System.IO.Compression.CompressionMode.Compress))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    gzip.Write(bytes, 0, bytes.Length);
                }

                return ziel.ToArray();
            }
        }

        [Test]
        public void CYLATRO_AmazonAbgleich_HoltDieAbrechnungenDesKontos_UndSpeichertSieMitReparierterSku()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1);
                // 41 is the last settlement message id. The position query contains
                // pf_amazon_settlementpos, gets null and so sends 0, as the kMessageId2 assertion
                // expects.
                if (sql.StartsWith("SELECT MAX(kMessageId)", StringComparison.Ordinal) && !sql.Contains("pf_amazon_settlementpos"))
                    return drariLin.Tests.FakeConnection.Row("kMessageId", 41L);
                // The TOP 0 reads give the column layout the inserts are built from.
                if (sql == "SELECT TOP 0 * FROM pf_amazon_settlement")
                    return drariLin.Tests.FakeConnection.Row("kAmazonSettlement", 0, "kMessageId", 0L, "kUser", 0, "ReportID", 0L, "SettlementID", 0L,
                        "SettlementStartDate", DateTime.Now, "SettlementEndDate", DateTime.Now, "DepositDate", DateTime.Now, "TotalAmount", 0m, "Currency", "");
                if (sql == "SELECT TOP 0 * FROM pf_amazon_settlementpos")
                    return drariLin.Tests.FakeConnection.Row("kAmazonSettlementPos", 0, "kMessageId", 0L, "kUser", 0, "SettlementID", 0L, "TransactionType", "",
                        "OrderID", "", "AmountType", "", "Amount", 0m, "SKU", "");
                // The insert returns key 1 as the new settlement's id.
                if (sql.StartsWith("INSERT INTO pf_amazon_settlement", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("k", 1);
                return null;
            });
            // One settlement and one position. The position's SKU arrives with its "ü"
            // mis-encoded, and the test expects it stored as "Grün-1".
            const string abrechnungen = "{\"cResult\":\"SUCCESS\",\"oData\":{\"nKeineWeiterenDatenVorhanden\":0,"
                + "\"oSettlement_arr\":[{\"kMessageId\":42,\"ReportID\":900,\"SettlementID\":12345,\"TotalAmount\":99.5,\"Currency\":\"EUR\"}],"
                + "\"oSettlementPos_arr\":[{\"kMessageId\":43,\"SettlementID\":12345,\"TransactionType\":\"Order\",\"OrderID\":\"302-1234567-1234567\","
                + "\"AmountType\":\"ItemPrice\",\"Amount\":19.99,\"SKU\":\"Gr\u00c3\u00bcn-1\"}]}}";
            var factory = prireTec.DB.DatabaseConnectionFactory;
            // Only the settlement path gets the gzip JSON; every other path gets the XML success
            // answer.
            using (var dienst = new AmazonDienst(pfad => pfad == "/holSettlement.php"
                ? Gzip(abrechnungen)
                : Encoding.UTF8.GetBytes("<response><Result>SUCCESS</Result></response>")))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Datenbank();
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    int result = new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // No shipping confirmations or listings are pending, so only sign-in and the
                    // settlement fetch go out.
                    Assert.That(dienst.Anfragen.Select(a => a.Split('|')[0]), Is.EqualTo(new[] { "/init.php", "/holSettlement.php" }));
                    // The settlement request carries the last stored ids, 41 for settlements and 0
                    // for positions, so only newer messages are fetched.
                    StringAssert.Contains("name=\"kMessageId\";\r\n\r\n41\r\n", dienst.Anfragen[1]);
                    StringAssert.Contains("name=\"kMessageId2\";\r\n\r\n0\r\n", dienst.Anfragen[1]);
                    // Both rows are stored under the account's kUser 7, taken from pf_user, not
                    // from the JSON.
                    Assert.That(fake.Inserted("pf_amazon_settlement", "kUser"), Is.EqualTo(7));
                    Assert.That(fake.Inserted("pf_amazon_settlement", "SettlementID"), Is.EqualTo(12345L));
                    Assert.That(fake.Inserted("pf_amazon_settlementpos", "kUser"), Is.EqualTo(7));
                    Assert.That(fake.Inserted("pf_amazon_settlementpos", "SKU"), Is.EqualTo("Grün-1"));
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_AmazonAbgleich_AbrechnungenOhneJsonAntwort_SchreibtDenFehlerInsLogbuch_UndSpeichertNichts()
        {
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal)
                ? FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1)
                : null);
            var factory = prireTec.DB.DatabaseConnectionFactory;
            // A non-JSON body stands for a service that answers with plain text.
            using (var dienst = new AmazonDienst(pfad => pfad == "/holSettlement.php"
                ? Gzip("Wartungsarbeiten")
                : Encoding.UTF8.GetBytes("<response><Result>SUCCESS</Result></response>")))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Datenbank();
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    int result = new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 0);

                    // The failure does not fail the whole sync: it still returns 0.
                    Assert.That(result, Is.EqualTo(0));
                    // The failure goes into exactly one logbook entry, whose details quote the
                    // response text.
                    var eintrag = fake.Sent("INSERT INTO pf_logbuch").Single();
                    Assert.That(eintrag["@cBereich"], Is.EqualTo("Empfange Abrechnungsdaten"));
                    Assert.That(eintrag["@cDetails"], Is.EqualTo("Exception beim Read von JSON bei Abrechnungsdaten: Die Antwort ist kein JSON: Wartungsarbeiten"));
                    Assert.That(fake.Sent("INSERT INTO pf_amazon_settlement"), Is.Empty);
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }
        [Test]
        public void CYLATRO_AmazonAbgleich_MeldetJedesAktiveKontoBeimDienstAn_UndLiestDessenStornos()
        {
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal)
                ? FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1)
                : null);
            var factory = prireTec.DB.DatabaseConnectionFactory;
            // One answer for every path: XML success, which also leaves the settlement fetch
            // without JSON.
            using (var dienst = new AmazonDienst("<response><Result>SUCCESS</Result></response>"))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Datenbank();
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    int result = new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 0);

                    Assert.That(result, Is.EqualTo(0));
                    Assert.That(dienst.Anfragen.Select(a => a.Split('|')[0]), Is.EqualTo(new[] { "/init.php", "/holSettlement.php" }));
                    // Splitting on '|' gives the path, the authorization header and the body of
                    // the first request.
                    string[] anfrage = dienst.Anfragen[0].Split('|');
                    Assert.That(anfrage[0], Is.EqualTo("/init.php"));
                    // The header is Basic authentication over "name:token" of the account row,
                    // encoded as ISO-8859-1 and then Base64.
                    Assert.That(anfrage[1], Is.EqualTo("Basic " + Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes("Konto:geheim"))));
                    StringAssert.Contains("name=\"kUser\";\r\n\r\n7", anfrage[2]);
                    // Cancellations are read once, for the signed-in account only.
                    Assert.That(fake.Sent("SELECT pf_amazon_bestellung_storno.cOrderId").Single()["@kUser"], Is.EqualTo(7));
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_AmazonAbgleich_SendetDieOffenenVersandbestaetigungenDesKontos_UndMarktSieAlsGesendet()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1);
                // The pending shipping row is returned only for @kUser 7, so the feed is built for
                // that account alone.
                if (sql.StartsWith("SELECT pf_amazon_bestellung_versand.*", StringComparison.Ordinal) && Equals(parameters["@kUser"], 7))
                    return FakeConnection.Row("kAmazonBestellungVersand", 12, "cOrderId", "302-1234567-1234567", "cOrderItemId", "4711", "nQuantity", 2,
                                              "dShipDate", new DateTime(2026, 12, 1), "cCarrierCode", "DHL", "cCarrierName", "", "cTrackingNumber", "00340434",
                                              "cShipFromAddressName", "Lager Nord", "cShipFromAddressCity", "Hamburg", "cShipFromCountrycode", "DE");
                return null;
            });
            var factory = prireTec.DB.DatabaseConnectionFactory;
            using (var dienst = new AmazonDienst("<response><Result>SUCCESS</Result></response>"))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Datenbank();
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    int result = new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // Here the shipping feed goes out before the settlement fetch.
                    Assert.That(dienst.Anfragen.Select(a => a.Split('|')[0]), Is.EqualTo(new[] { "/init.php", "/setzeFeed.php", "/holSettlement.php" }));
                    StringAssert.Contains("SHIPPING_AB_099785", dienst.Anfragen[1]);
                    byte[] body = dienst.Rohdaten[1];
                    // The feed travels gzipped inside a multipart body; the gzip header bytes 0x1f
                    // 0x8b mark where the compressed part begins.
                    int start = Enumerable.Range(0, body.Length - 1).First(i => body[i] == 0x1f && body[i + 1] == 0x8b);
                    string feed;
                    using (var gzip = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(body, start, body.Length - start), System.IO.Compression.CompressionMode.Decompress))
                    using (var reader = new System.IO.StreamReader(gzip))
                        feed = reader.ReadToEnd();
                    string[] zeilen = feed.Split('\n');
                    StringAssert.StartsWith("order-id\torder-item-id\tquantity\tship-date\tcarrier-code", zeilen[0]);
                    // One tab-separated line per shipment. The date is written as yyyy-MM-dd, the
                    // empty carrier name stays an empty column, and the unused address columns
                    // around the name, city and country stay empty.
                    Assert.That(zeilen[1], Is.EqualTo("302-1234567-1234567\t4711\t2\t2026-12-01\tDHL\t\t00340434\t\t\tLager Nord\t\t\t\tHamburg\t\t\t\tDE"));
                    // Sent rows are marked by their ids with dBearbeitet set to the server time,
                    // so they are not sent again.
                    Assert.That(fake.Statements.Select(s => s.Key),
                                Has.Member("UPDATE pf_amazon_bestellung_versand SET dBearbeitet=GETDATE() WHERE kAmazonBestellungVersand IN (12)"));
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_AmazonAbgleich_SendetDieWartendenNeuenListingsDesKontosMitIhrenBildernAlsFeed_UndMarktSieAlsGesendet()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                // nPlattform 51 links the account to the listing queries below.
                if (sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1, "nPlattform", 51);
                if (sql == "SELECT cVersion FROM dbo.tversion")
                    return FakeConnection.Row("cVersion", "1.9.6.2");
                if (sql.StartsWith("SELECT kPlattform", StringComparison.Ordinal) && sql.Contains("FROM pf_amazon_Item") && parameters.Values.Contains(7))
                    return FakeConnection.Row("kPlattform", 51);
                // Up to @nMax waiting items of platform 51; this one belongs to group 12 and
                // article 5.
                if (sql.StartsWith("SELECT TOP (@nMax) kItem, kArtikel, kUser, kGroup FROM pf_amazon_Item", StringComparison.Ordinal) && Equals(parameters["@kPlattform"], 51))
                    return FakeConnection.Row("kItem", 41, "kArtikel", 5, "kUser", 7, "kGroup", 12);
                if (sql.StartsWith("SELECT * FROM pf_amazon_group", StringComparison.Ordinal))
                    return FakeConnection.Row("kGroup", 12, "cName", "Shoes", "kPlattform", 51, "nAktiv", 1);
                if (sql.StartsWith("SELECT cVorlage FROM pf_amazon_vorlage", StringComparison.Ordinal))
                    return FakeConnection.Row("cVorlage", AmazonListingFelderTests.Vorlage());
                // The item's values are key/value pairs whose keys are the template's column
                // names; the image columns hold picture ids.
                if (sql.StartsWith("SELECT cKey, cValue FROM pf_amazon_ItemMapping", StringComparison.Ordinal) && Equals(parameters["@kItem"], 41))
                {
                    DataTable werte = FakeConnection.Row("cKey", "item_sku", "cValue", "A-5");
                    werte.Rows.Add("standard_price", "19.99");
                    werte.Rows.Add("main_image_url", "61");
                    werte.Rows.Add("other_image_url1", "62");
                    return werte;
                }
                // Image 62 holds no data any more, so only 61 goes along.
                if (sql.StartsWith("SELECT * FROM tBild WHERE", StringComparison.Ordinal) && Equals(parameters["@pk0"], 61))
                    return FakeConnection.Row("kBild", 61, "bBild", new byte[] { 0x89, 0x50, 0x4e, 0x47 });
                return null;
            });
            var factory = prireTec.DB.DatabaseConnectionFactory;
            using (var dienst = new AmazonDienst(pfad => pfad == "/holSettlement.php"
                ? Gzip("{\"cResult\":\"SUCCESS\",\"oData\":{\"nKeineWeiterenDatenVorhanden\":1,\"oSettlement_arr\":[],\"oSettlementPos_arr\":[]}}")
                : Encoding.UTF8.GetBytes("<response><Result>SUCCESS</Result></response>")))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    // Listings read through the connection manager and through a real
                    // DatabaseConnection, so both are pointed at the same fake.
                    DbConnectionManager.ConnectionFactory = _ => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    int result = new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // Here the new-listings feed goes out after the settlement fetch, unlike the
                    // shipping feed.
                    Assert.That(dienst.Anfragen.Select(a => a.Split('|')[0]), Is.EqualTo(new[] { "/init.php", "/holSettlement.php", "/setzeFeed.php" }));
                    StringAssert.Contains("CSV_KPL_NEUE_ANGEBOTE", dienst.Anfragen[2]);
                    // The feed request names the platform, 51.
                    StringAssert.Contains("name=\"nPlattform\";\r\n\r\n51\r\n", dienst.Anfragen[2]);
                    byte[] body = dienst.Rohdaten[2];
                    int start = Enumerable.Range(0, body.Length - 1).First(i => body[i] == 0x1f && body[i + 1] == 0x8b);
                    string feed;
                    using (var gzip = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(body, start, body.Length - start), System.IO.Compression.CompressionMode.Decompress))
                    using (var reader = new System.IO.StreamReader(gzip))
                        feed = reader.ReadToEnd();
                    // A column with no value, such as other_image_url2, stays empty. Lines end in
                    // CRLF, and the image cells keep their ids, even 62, whose picture is not
                    // sent.
                    Assert.That(feed, Is.EqualTo("item_sku\tmain_image_url\tother_image_url1\tother_image_url2\tstandard_price\r\nA-5\t61\t62\t\t19.99\r\n"));
                    string anfrage = Encoding.UTF8.GetString(body);
                    // Each picture is its own multipart part named by its id. Reading the body as
                    // ISO-8859-1 maps every byte to one character, so the raw PNG bytes can be
                    // matched as text.
                    StringAssert.Contains("name=\"61\"; filename=\"61\"\r\nContent-Type: application/octet-stream\r\n\r\n\u0089PNG", Encoding.GetEncoding("ISO-8859-1").GetString(body));
                    StringAssert.DoesNotContain("filename=\"62\"", anfrage);
                    // Sent items get nStatus=2 and their transmission time, again by id list.
                    Assert.That(fake.Statements.Select(s => s.Key), Has.Member("UPDATE pf_amazon_Item SET nStatus=2,dLastTransmission = GETDATE() WHERE kItem IN (41)"));
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    // Removes the CYLATRO\Amazon folder under the temp path if it exists, so files
                    // from this run do not stay behind.
                    string ordner = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "CYLATRO", "Amazon");
                    if (System.IO.Directory.Exists(ordner))
                        System.IO.Directory.Delete(ordner, true);
                }
            }
        }
        /// <summary>
        /// A fake of the database with the account and one return of order 11 (two pieces of SKU-1) that has no credit
        /// note yet; the order's positions are <paramref name="positionen"/>, its invoice 71.
        /// </summary>
        private static drariLin.Tests.FakeConnection RetourenDatenbank(params DataTable[] positionen)
        {
            // The return is not yet credited (nGutschriftStatus 0), and the mapping count below is
            // 0 as well.
            DataTable retoure = drariLin.Tests.FakeConnection.Row("kAmazonRetourPos", 31, "kBestellung", 11, "cOrderId", "302-7654321-7654321", "cSellerSKU", "SKU-1",
                                                   "nMenge", 2, "nGutschriftStatus", 0, "kBenutzer", 5, "kZahlungsart", 4, "nFulfillmentStatus", 0);
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1);
                if (sql.StartsWith("SELECT * FROM Amazon.vRetouren", StringComparison.Ordinal))
                    return retoure;
                if (sql.StartsWith("SELECT * FROM tBenutzer", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kBenutzer", 5);
                if (sql.StartsWith("SELECT COUNT(*) FROM Amazon.tRetourPosGutschriftMapping", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 0);
                if (sql.StartsWith("SELECT * FROM tbestellpos WHERE tBestellung_kBestellung", StringComparison.Ordinal) && Equals(parameters["@kBestellung"], 11)
                    && Equals(parameters["@cArtNr"], "SKU-1"))
                {
                    // The given positions are merged into one table by cloning the first one's
                    // schema and importing each first row. With none, the result is an empty table
                    // without columns, so the SKU has no order position.
                    DataTable tabelle = positionen.Length == 0 ? new DataTable() : positionen[0].Clone();
                    foreach (DataTable position in positionen)
                        tabelle.ImportRow(position.Rows[0]);
                    return tabelle;
                }
                // The order's invoice supplies the customer, the company and the currency of the
                // credit note.
                if (sql.StartsWith("SELECT tRechnung.* FROM tRechnung", StringComparison.Ordinal) && Equals(parameters["@kAuftrag"], 11))
                    return drariLin.Tests.FakeConnection.Row("kRechnung", 71, "tKunde_kKunde", 81, "kFirma", 1, "cWaehrung", "EUR");
                if (sql == "SELECT TOP 0 * FROM tgutschrift")
                    return drariLin.Tests.FakeConnection.Row("kGutschrift", 0, "kRechnung", 0, "kKunde", 0, "kFirma", 0, "kBenutzer", 0, "dErstellt", DateTime.Now,
                                              "fPreis", 0m, "cGutschriftNr", "", "cText", "", "cWaehrung", "");
                if (sql == "SELECT TOP 0 * FROM tGutschriftPos")
                    return drariLin.Tests.FakeConnection.Row("kGutschriftPos", 0, "tGutschrift_kGutschrift", 0, "tArtikel_kArtikel", 0, "kBestellpos", 0, "cArtNr", "",
                                              "cString", "", "nAnzahl", 0m, "fVKPreis", 0m, "fVKNetto", 0m, "fMwSt", 0m);
                if (sql == "SELECT TOP 0 * FROM Amazon.tRetourPosGutschriftMapping")
                    return drariLin.Tests.FakeConnection.Row("kAmazonRetourPos", 0, "kGutschrift", 0);
                // New keys: 91 for the credit note, 101 for each credit note position.
                if (sql.StartsWith("INSERT INTO tgutschrift", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("k", 91);
                if (sql.StartsWith("INSERT INTO tGutschriftPos", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("k", 101);
                // The next number is handed out only for the "Gutschrift" range of company 1.
                if (sql.StartsWith("UPDATE tLaufendeNummern", StringComparison.Ordinal) && Equals(parameters["@cName"], "Gutschrift") && Equals(parameters["@kFirma"], 1))
                    return drariLin.Tests.FakeConnection.Row("n", "GS-1001");
                return null;
            });
        }

        /// <summary>
        /// One order position of SKU-1: 11.9 gross, 10 net, 19 percent VAT per piece.
        /// </summary>
        private static DataTable Position(int kBestellPos, decimal nAnzahl)
        {
            return drariLin.Tests.FakeConnection.Row("kBestellPos", kBestellPos, "tArtikel_kArtikel", 61, "cArtNr", "SKU-1", "cString", "Shirt", "nAnzahl", nAnzahl,
                                      "fVKPreis", 11.9m, "fVKNetto", 10m, "fMwSt", 19m);
        }

        private static int AbgleichMitRetourGutschriften(drariLin.Tests.FakeConnection fake)
        {
            var factory = prireTec.DB.DatabaseConnectionFactory;
            using (var dienst = new AmazonDienst("<response><Result>SUCCESS</Result></response>"))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Datenbank();
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    // The last argument is 1 here, where the other tests pass 0; with it the sync
                    // writes credit notes for returns.
                    return new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 1);
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_AmazonAbgleich_MitRetourGutschriften_SchreibtDieRetoureAufDieRechnungIhresAuftragsGut()
        {
            // The two pieces come from the order's positions in their order: one from the first, one from the second.
            drariLin.Tests.FakeConnection fake = RetourenDatenbank(Position(51, 1m), Position(52, 3m));

            Assert.That(AbgleichMitRetourGutschriften(fake), Is.EqualTo(0));

            Assert.That(fake.Inserted("tgutschrift", "kRechnung"), Is.EqualTo(71));
            Assert.That(fake.Inserted("tgutschrift", "kKunde"), Is.EqualTo(81));
            // Two pieces at 11.9 gross each give 23.8.
            Assert.That(fake.Inserted("tgutschrift", "fPreis"), Is.EqualTo(23.8m));
            Assert.That(fake.Inserted("tgutschrift", "cWaehrung"), Is.EqualTo("EUR"));
            var positionen = fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO tGutschriftPos (", StringComparison.Ordinal)).ToList();
            Assert.That(positionen, Has.Count.EqualTo(2));
            // The checked values are those of the second position: 52, credited with 1 piece.
            Assert.That(fake.Inserted("tGutschriftPos", "kBestellpos"), Is.EqualTo(52));
            Assert.That(fake.Inserted("tGutschriftPos", "nAnzahl"), Is.EqualTo(1m));
            Assert.That(fake.Inserted("tGutschriftPos", "tGutschrift_kGutschrift"), Is.EqualTo(91));
            Assert.That(fake.Inserted("Amazon.tRetourPosGutschriftMapping", "kAmazonRetourPos"), Is.EqualTo(31));
            Assert.That(fake.Inserted("Amazon.tRetourPosGutschriftMapping", "kGutschrift"), Is.EqualTo(91));
            Assert.That(fake.Sent("UPDATE dbo.pf_amazon_retourpos SET nGutschriftStatus = 1").Single()["@kAmazonRetourPos"], Is.EqualTo(31));
            // The number GS-1001 is written onto the new credit note by a later UPDATE, not in its
            // INSERT.
            Assert.That(fake.Sent("UPDATE tgutschrift SET").Single().Values, Has.Member("GS-1001"));
        }

        [Test]
        public void CYLATRO_AmazonAbgleich_MitRetourGutschriften_OhneAuftragspositionDerSku_SchreibtNichtsGut()
        {
            // No order position, so the return cannot be credited: no credit note, no status
            // change and no number drawn.
            drariLin.Tests.FakeConnection fake = RetourenDatenbank();

            Assert.That(AbgleichMitRetourGutschriften(fake), Is.EqualTo(0));

            Assert.That(fake.Sent("INSERT INTO tgutschrift"), Is.Empty);
            Assert.That(fake.Sent("UPDATE dbo.pf_amazon_retourpos"), Is.Empty);
            Assert.That(fake.Sent("UPDATE tLaufendeNummern"), Is.Empty);
        }

        [Test]
        public void CYLATRO_AmazonAbgleich_ImVcsModus_HoltDieVcsPositionen_UndMachtIhrenBeleg()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1, "nVcsModus", 2);
                // 41 is the last stored VCS message id and is sent as kMessageId, so only newer
                // positions come back.
                if (sql.StartsWith("SELECT MAX(tVcs.kMessageId)", StringComparison.Ordinal))
                    return FakeConnection.Row("kMessageId", 41L);
                if (sql.StartsWith("SELECT CAST(kVcs AS BIGINT) AS kPosition", StringComparison.Ordinal))
                    return FakeConnection.Row("kPosition", 5L, "OrderID", "302-1", "Datum", new DateTime(2026, 12, 1), "TransactionID", "T1",
                        "Rechnungsnummer", "DE-26-7", "SKU", "Grün-1", "Menge", 2m, "Brutto", 119m, "Currency", "EUR", "nBuchungsdatenDocumenttyp", 1);
                if (sql.StartsWith("SELECT COUNT(DISTINCT cExterneAuftragsnummer)", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 1);
                if (sql.StartsWith("INSERT INTO Rechnung.tExternerBeleg ", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 33);
                return null;
            });
            // One shipment position with message id 42. Its SKU is mis-encoded the same way as in
            // the settlement test.
            const string positionen = "{\"cResult\":\"SUCCESS\",\"Entities\":[{\"MessageIdId\":42,\"OrderID\":\"302-1\",\"ShipmentDate\":\"2026-12-01T00:00:00\","
                + "\"TransactionType\":\"SHIPMENT\",\"TransactionID\":\"T1\",\"SKU\":\"Gr\u00c3\u00bcn-1\",\"Quantity\":2,\"TaxInclusivePrice\":119.0,"
                + "\"Currency\":\"EUR\",\"ShipFromCountry\":\"DE\",\"VatInvoiceNumber\":\"DE-26-7\"}]}";
            var factory = prireTec.DB.DatabaseConnectionFactory;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            using (var dienst = new AmazonDienst(pfad => pfad == "/holVCSPos.php" ? Encoding.UTF8.GetBytes(positionen)
                : pfad == "/holSettlement.php" ? Gzip("{\"cResult\":\"SUCCESS\",\"oData\":{\"oSettlement_arr\":[],\"oSettlementPos_arr\":[]}}")
                : Encoding.UTF8.GetBytes("<response><Result>SUCCESS</Result></response>")))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Datenbank();
                    DbConnectionManager.ConnectionFactory = _ => fake;
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    int result = new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // Only the first three requests are checked: sign-in, settlements, then the
                    // VCS fetch.
                    Assert.That(dienst.Anfragen.Select(a => a.Split('|')[0]).Take(3), Is.EqualTo(new[] { "/init.php", "/holSettlement.php", "/holVCSPos.php" }));
                    StringAssert.Contains("name=\"kMessageId\";\r\n\r\n41\r\n", dienst.Anfragen[2]);
                    // The position is written only if it is not already stored, with the message
                    // id 42 from the answer and Dokumenttyp 1.
                    var position = fake.Sent("IF NOT EXISTS (SELECT 1 FROM Amazon.tVcs").Single();
                    Assert.That(new[] { position["kUser"], position["kMessageId"], position["SKU"], position["Dokumenttyp"] }, Is.EqualTo(new object[] { 7, 42L, "Grün-1", 1 }));
                    // The external document takes the invoice number, gross sum and account of the
                    // stored position.
                    var beleg = fake.Sent("INSERT INTO Rechnung.tExternerBeleg ").Single();
                    Assert.That(new[] { beleg["cBelegnummer"], beleg["fSummeBrutto"], beleg["kUser"] }, Is.EqualTo(new object[] { "DE-26-7", 119m, 7 }));
                    Assert.That(fake.Sent("INSERT INTO Rechnung.tExternerBelegTransaktion").Single()["cExterneAuftragsnummer"], Is.EqualTo("302-1"));
                    // The new document's key 33 is written back onto the VCS row.
                    Assert.That(fake.Sent("UPDATE Amazon.tVcs SET kExternerBeleg").Single()["kExternerBeleg"], Is.EqualTo(33));
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    DbConnectionManager.ConnectionFactory = verbindungen;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_AmazonAbgleich_ImVcsModus_HoltDieVcsLiteBerichteNachDemLetzten_UndMachtIhreBelege()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1, "nVcsModus", 3, "nLastVcsLiteId", 4L);
                if (sql.StartsWith("SELECT CAST(kVcsLite AS BIGINT) AS kPosition", StringComparison.Ordinal))
                    return FakeConnection.Row("kPosition", 8L, "OrderID", "302-2", "TransactionID", "T2", "Rechnungsnummer", "RE-2", "SKU", "Grün-2",
                        "Menge", 1m, "Brutto", 59.5m, "Currency", "EUR", "nBuchungsdatenDocumenttyp", 1);
                if (sql.StartsWith("SELECT COUNT(DISTINCT cExterneAuftragsnummer)", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 1);
                if (sql.StartsWith("INSERT INTO Rechnung.tExternerBeleg ", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 45);
                return null;
            });
            // The first report holds one position, the next one none: the fetch ends there.
            var berichte = new Queue<string>(new[]
            {
                "{\"Id\":5,\"Data\":[{\"OrderID\":\"302-2\",\"TransactionID\":\"T2\",\"TransactionType\":\"SHIPMENT\",\"SKU\":\"Gr\u00c3\u00bcn-2\","
                + "\"QuantityPurchased\":1,\"ItemVatInclAmount\":59.5,\"InvoiceNumber\":\"RE-2\",\"ShippingDate\":\"2026-12-02T00:00:00\",\"ShipFromCountry\":\"DE\"}]}",
                "{\"Id\":5,\"Data\":[]}"
            });
            var factory = prireTec.DB.DatabaseConnectionFactory;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            // Each report fetch dequeues one answer, so a third fetch would throw on the empty
            // queue; the fetch has to stop after the empty report.
            using (var dienst = new AmazonDienst(pfad => pfad == "/ea/amazon/vcs/invoice" ? Encoding.UTF8.GetBytes(berichte.Dequeue())
                : pfad == "/holSettlement.php" ? Gzip("{\"cResult\":\"SUCCESS\",\"oData\":{\"oSettlement_arr\":[],\"oSettlementPos_arr\":[]}}")
                : pfad == "/holVCSPos.php" ? new byte[0]
                : Encoding.UTF8.GetBytes("<response><Result>SUCCESS</Result></response>")))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Datenbank();
                    DbConnectionManager.ConnectionFactory = _ => fake;
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    int result = new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // The first three requests are left unchecked. The first report fetch asks
                    // after id 4, and the next one asks after the returned Id 5.
                    Assert.That(dienst.Adressen.Skip(3), Is.EqualTo(new[] { "/ea/amazon/vcs/invoice?lastId=4&asJson=0", "/ea/amazon/vcs/invoice?lastId=5&asJson=0" }));
                    var position = fake.Sent("IF NOT EXISTS (SELECT 1 FROM Amazon.tVcsLite").Single();
                    Assert.That(new[] { position["kUser"], position["SKU"], position["InvoiceNumber"], position["Dokumenttyp"] }, Is.EqualTo(new object[] { 7, "Grün-2", "RE-2", 1 }));
                    // Invoicing is released through the stored procedure for account 7.
                    Assert.That(fake.Sent("DECLARE @nAnzahl INT; EXEC Amazon.spRechnungsstellungFreigeben").Single()["kUser"], Is.EqualTo(7));
                    Assert.That(fake.Sent("UPDATE Amazon.tVcsLite SET kExternerBeleg").Single()["kExternerBeleg"], Is.EqualTo(45));
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    DbConnectionManager.ConnectionFactory = verbindungen;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_AmazonAbgleich_MitVcsDerEigenenRechnungen_LaedtDieGedrucktenVcsLiteBelegeHoch_UndMarktSieAlsHochgeladen()
        {
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 Rechnung RE-2");
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1, "nVcsModus", 1);
                // The upload queue holds entry 21 for user 7, and the next query returns its file
                // and document data.
                if (sql.StartsWith("SELECT tVcsLiteUploadQueue.kVcsLiteUploadQueue", StringComparison.Ordinal) && Equals(parameters["UserId"], 7))
                    return FakeConnection.Row("k", 21);
                if (sql.StartsWith("SELECT q.kVcsLiteUploadQueue", StringComparison.Ordinal))
                    return FakeConnection.Row("VcsLiteUploadQueueId", 21, "FileId", 3, "FileName", "RE-2.pdf", "Data", pdf, "ExternerBelegId", 45,
                        "Belegtyp", 0, "Belegnummer", "RE-2", "OrderId", "302-2", "UserId", 7, "ShippingID", "S2", "TransactionId", "T2",
                        "TotalAmount", 59.5m, "TotalVatAmount", 9.5m);
                return null;
            });
            // The VCS Lite address answers the fetch (no report) and then the upload.
            var antworten = new Queue<string>(new[] { "{\"Id\":0,\"Data\":[]}", "{\"status\":200,\"successful\":true,\"request_id\":\"abcdefgh1234\",\"notifications\":{}}" });
            var factory = prireTec.DB.DatabaseConnectionFactory;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            using (var dienst = new AmazonDienst(pfad => pfad == "/ea/amazon/vcs/invoice" ? Encoding.UTF8.GetBytes(antworten.Dequeue())
                : pfad == "/holSettlement.php" ? Gzip("{\"cResult\":\"SUCCESS\",\"oData\":{\"oSettlement_arr\":[],\"oSettlementPos_arr\":[]}}")
                : pfad == "/holVCSPos.php" ? new byte[0]
                : Encoding.UTF8.GetBytes("<response><Result>SUCCESS</Result></response>")))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Datenbank();
                    DbConnectionManager.ConnectionFactory = _ => fake;
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    int result = new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 0);

                    Assert.That(result, Is.EqualTo(0));
                    Assert.That(dienst.Anfragen.Select(a => a.Split('|')[0]).Skip(3), Is.EqualTo(new[] { "/ea/amazon/vcs/invoice", "/ea/amazon/vcs/invoice" }));
                    // The fifth request is the upload: a zip part named invoiceArchive plus
                    // metadata keyed by the file name.
                    string upload = dienst.Anfragen[4];
                    StringAssert.Contains("name=\"invoiceArchive\"; filename=\"invoiceArchive\"\r\nContent-Type: application/zip", upload);
                    StringAssert.Contains("\"RE-2.pdf\": {", upload);
                    StringAssert.Contains("\"invoiceNumber\": \"RE-2\"", upload);
                    // The amount is sent as the string "59.5".
                    StringAssert.Contains("\"totalAmount\": \"59.5\"", upload);
                    // After a successful upload, queue entry 21 gets status 4 and its message is
                    // cleared.
                    var hochgeladen = fake.Sent("UPDATE Amazon.tVcsLiteUploadQueue\nSET tVcsLiteUploadQueue.nStatus = @Status, tVcsLiteUploadQueue.cMeldung = NULL, tVcsLiteUploadQueue.dUploadErfolgtUtc").Single();
                    Assert.That(new[] { hochgeladen["Status"], hochgeladen["Ids1"] }, Is.EqualTo(new object[] { 4, 21 }));
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    DbConnectionManager.ConnectionFactory = verbindungen;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_AmazonAbgleich_LaedtDieGedrucktenIduBelegeHoch_EineGutschriftMitDerNummerIhrerRechnung()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kUser", 7, "cName", "Konto", "cAuthToken", "geheim", "nAktiv", 1);
                if (sql.StartsWith("SELECT tIduUploadQueue.kIduUploadQueue", StringComparison.Ordinal) && Equals(parameters["UserId"], 7))
                    return FakeConnection.Row("k", 31);
                if (sql.StartsWith("SELECT q.kIduUploadQueue", StringComparison.Ordinal))
                    return FakeConnection.Row("IduUploadQueueId", 31, "FileId", 4, "FileName", "GS-7.pdf", "Data", Encoding.ASCII.GetBytes("%PDF-1.4 Gutschrift"),
                        "BelegId", 17, "Belegtyp", 1, "Belegnummer", "GS-7", "Bezugsbelegnummer", "RE-7", "OrderId", "302-7", "UserId", 7);
                return null;
            });
            var factory = prireTec.DB.DatabaseConnectionFactory;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            using (var dienst = new AmazonDienst(pfad => pfad == "/holSettlement.php" ? Gzip("{\"cResult\":\"SUCCESS\",\"oData\":{\"oSettlement_arr\":[],\"oSettlementPos_arr\":[]}}")
                : pfad == "/init.php" ? Encoding.UTF8.GetBytes("<response><Result>SUCCESS</Result></response>")
                : Encoding.UTF8.GetBytes("{\"status\":200,\"successful\":true,\"request_id\":\"abcdefgh1234\",\"notifications\":{}}")))
            {
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    prireTec.DB.DatabaseConnectionFactory = _ => Datenbank();
                    DbConnectionManager.ConnectionFactory = _ => fake;
                    AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    int result = new CQuadeDor().CYLATRO_AmazonAbgleich("srv", "eazybusiness", "sa", "x", 1, 1, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // Exactly three requests: sign-in, settlements and the upload, with no VCS
                    // fetch.
                    Assert.That(dienst.Anfragen.Count, Is.EqualTo(3));
                    // The upload goes to the path of AmazonCallIDUSendePDF on the local service.
                    Assert.That(dienst.Adressen[2], Is.EqualTo(new Uri(AmazonCalls.AmazonCallIDUSendePDF).PathAndQuery));
                    StringAssert.Contains("\"GS-7.pdf\": {", dienst.Anfragen[2]);
                    StringAssert.Contains("\"invoiceNumber\": \"GS-7\"", dienst.Anfragen[2]);
                    // Belegtyp 1 is sent as documentType "CreditNote", and invoiceNumber is the
                    // credit note's own number, GS-7.
                    StringAssert.Contains("\"documentType\": \"CreditNote\"", dienst.Anfragen[2]);
                    var hochgeladen = fake.Sent("UPDATE Amazon.tIduUploadQueue\nSET tIduUploadQueue.nStatus = @Status, tIduUploadQueue.cMeldung = NULL, tIduUploadQueue.dUploadErfolgtUtc").Single();
                    // The IDU queue entry 31 is marked with status 4, the same way as the VCS Lite
                    // upload.
                    Assert.That(new[] { hochgeladen["Status"], hochgeladen["Ids1"] }, Is.EqualTo(new object[] { 4, 31 }));
                }
                finally
                {
                    AmazonCalls.RenvenixDomainAmazon = null;
                    DbConnectionManager.ConnectionFactory = verbindungen;
                    prireTec.DB.DatabaseConnectionFactory = factory;
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }
    }
}
