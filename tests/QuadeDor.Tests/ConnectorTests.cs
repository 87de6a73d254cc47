/*
 * Tests the shop-connector entry points of CQuadeDor against two local doubles. The first is a
 * connector object on this machine that records each HTTP request in Anfragen as path,
 * Authorization header and body joined by "|", and answers with one fixed body or with what its
 * delegate returns. The second is a set of drariLin FakeConnection instances that answer SQL by
 * prefix, substring or exact text and record each statement with its parameters. Sync tests queue
 * JSON-RPC answers in the order the sync sends its requests, so an answer's place in the queue
 * decides which pull receives it, and Anfragen indices follow the same order. Tests restore the
 * factories they change in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using drariLin.Tests;
using melveFen.Tests;
using NUnit.Framework;
using QuadeDor;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The shop connector as the host calls it (CYLATRO_Connector*): each call goes to the connector at the shop's address
    /// with the shop's token, here a connector on this machine that answers as the test tells it.
    /// </summary>
    [TestFixture]
    public class ConnectorTests
    {
        /// <summary>The login state that the entry points' SetupConnection changes, put back after each test.</summary>
        private melveFen.Tests.Verbindungsstand _stand;

        /// <summary>The tables whose columns this fixture's fakes answer with their own: the record layer forgets them before and after each test.</summary>
        private static readonly string[] Tabellen =
        {
            "tKunde", "tInetKunde", "tInetKundeShop", "tInetKundenAttribute", "tMerkmal", "tMerkmalSprache", "tMerkmalWert", "tMerkmalWertSprache",
            "tXSell", "tXSellGruppe", "tZahlung", "Verkauf.tAuftragPosition", "Verkauf.tAuftrag", "Verkauf.tAuftragAdresse", "tArtikelbildPlattform", "tArtikelbildPlattformSeo", "tArtikel", "tArtikelBeschreibung", "tArtikelShop", "tKategorieArtikel", "tEigenschaftKombiWert"
        };

        [SetUp]
        public void SetUp()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            // The column cache is cleared before each test and again in TearDown, so a test's own
            // TOP 0 answers never carry over to the next test.
            VergissSpalten(Tabellen);
        }

        [TearDown]
        public void TearDown()
        {
            // The login state is put back first. The static column cache outlives the fixture, so
            // it is cleared after the test as well.
            _stand.Zuruecksetzen();
            VergissSpalten(Tabellen);
        }

        [Test]
        public void CYLATRO_IstMultiShop2ModulAktiv_MeldetDasModulAus_SolangeDerLizenzserverEsNichtLizenziert()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);

            // The return value and nErfolg answer different things: 0 from the call means it ran,
            // while nErfolg 0 means the module is reported inactive.
            Assert.That(new CQuadeDor().CYLATRO_IstMultiShop2ModulAktiv("srv", "eazybusiness", "sa", "x", 1, out int nErfolg), Is.EqualTo(0));
            Assert.That(nErfolg, Is.EqualTo(0), "the licence server's stand-in refuses the multishop licence");
        }

        [Test]
        public void CYLATRO_ConnectorInit_NenntDenShoptypDesConnectors_UndSeineAblehnungAlsFehler()
        {
            // One fixed answer for every request: a JSON-RPC result naming the shop type.
            using (var connector = new AmazonDienst("{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}"))
            {
                // The path is appended to the connector's address, and the token is the password
                // argument. The assertions below read both back from the recorded request.
                int result = new CQuadeDor().CYLATRO_ConnectorInit("srv", "eazybusiness", "sa", "x", 1, connector.Adresse + "/connector.php", "geheim", out string cShopTyp, out string cError);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(cShopTyp, Is.EqualTo("Nordwind-Shop"));
                Assert.That(cError, Is.Empty);
                // The recorded request split at "|": the path, then the Authorization header, then
                // the JSON-RPC body.
                string[] anfrage = connector.Anfragen.Single().Split('|');
                Assert.That(anfrage[0], Is.EqualTo("/connector.php"));
                Assert.That(anfrage[1], Is.EqualTo("Bearer geheim"));
                // identify is the request that yields the shop type.
                StringAssert.Contains("\"method\":\"connector.identify\"", anfrage[2]);
            }

            // A JSON-RPC error answer. The call must report 1, leave the shop type empty and pass
            // the error's message through unchanged.
            using (var connector = new AmazonDienst("{\"jsonrpc\":\"2.0\",\"error\":{\"code\":-32001,\"message\":\"Token ungültig\"},\"id\":1}"))
            {
                int result = new CQuadeDor().CYLATRO_ConnectorInit("srv", "eazybusiness", "sa", "x", 1, connector.Adresse, "falsch", out string cShopTyp, out string cError);

                Assert.That(result, Is.EqualTo(1));
                Assert.That(cShopTyp, Is.Empty);
                Assert.That(cError, Is.EqualTo("Token ungültig"));
            }

            // No connector exists for this call. An address that is no URL is refused with an
            // error text naming it as invalid, and the result is 1, as for the refused token.
            int ohneAdresse = new CQuadeDor().CYLATRO_ConnectorInit("srv", "eazybusiness", "sa", "x", 1, "kein-shop", "geheim", out _, out string cFehler);

            Assert.That(ohneAdresse, Is.EqualTo(1));
            StringAssert.Contains("keine gültige Adresse", cFehler);
        }

        [Test]
        public void CYLATRO_ConnectorKundenAktivieren_AktiviertDieKundenImConnectorDesShops_JedenInSeinerGruppe()
        {
            // Every request gets the identify answer, and only the return code and the recorded
            // requests are checked.
            using (var connector = new AmazonDienst("{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}"))
            {
                // Only the shop row is answered; every other query gets null.
                var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal)
                    ? FakeConnection.Row("kShop", 4, "cName", "Connector-Shop", "cServerWeb", connector.Adresse + "/", "cPasswortWeb", "shoptoken")
                    : null);
                try
                {
                    // Set inside try, so the finally restores the factory even if the call throws.
                    prireTec.DB.Verbindung = () => fake;

                    // Two customers in the XML, each with its own group. The expected params keep
                    // their order and turn the attribute strings into JSON numbers.
                    int result = new CQuadeDor().CYLATRO_ConnectorKundenAktivieren("srv", "eazybusiness", "sa", "x", 1,
                        "<aktiviere_kunden><tkunde kKunde=\"17\" kKundenGruppe=\"2\" /><tkunde kKunde=\"18\" kKundenGruppe=\"1\" /></aktiviere_kunden>", 4);

                    Assert.That(result, Is.EqualTo(0));
                    // The shop is read exactly once, with the shop key 4, the last argument, as
                    // its only parameter.
                    Assert.That(fake.Sent("SELECT * FROM tShop").Single().Values.Single(), Is.EqualTo(4));
                    // identify comes first, then a single customer.activate for both customers
                    // rather than one call per customer.
                    Assert.That(connector.Anfragen.Count, Is.EqualTo(2));
                    // Both requests carry the token read from tShop, not one passed by the caller.
                    Assert.That(connector.Anfragen.All(a => a.Split('|')[1] == "Bearer shoptoken"), Is.True);
                    StringAssert.Contains("\"method\":\"connector.identify\"", connector.Anfragen[0]);
                    StringAssert.Contains("\"method\":\"customer.activate\"", connector.Anfragen[1]);
                    StringAssert.Contains("\"params\":[{\"id\":17,\"customerGroupId\":2},{\"id\":18,\"customerGroupId\":1}]", connector.Anfragen[1]);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_ConnectorKundenPush_SchicktDenKundenDerWawiMitSeinemSchluesselAnDenConnector()
        {
            using (var connector = new AmazonDienst("{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}"))
            {
                // Answers the shop and customer 23 only.
                var fake = new FakeConnection((sql, parameters) =>
                {
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // fRabatt 2.5 is a double; the expected JSON shows it unchanged as a number.
                    if (sql.StartsWith("SELECT * FROM tKunde", StringComparison.Ordinal))
                        return FakeConnection.Row("kKunde", 23, "cKundenNr", "K-23", "kKundenGruppe", 2, "cVorname", "Erika", "cName", "Muster",
                            "cStrasse", "Hauptstr. 1", "cPLZ", "12345", "cOrt", "Musterstadt", "cISO", "DE", "cEMail", "erika@example.org", "fRabatt", 2.5);
                    return null;
                });
                try
                {
                    prireTec.DB.Verbindung = () => fake;

                    // Shop 4 and customer 23 are the last two arguments.
                    int result = new CQuadeDor().CYLATRO_ConnectorKundenPush("srv", "eazybusiness", "sa", "x", 1, 4, 23);

                    Assert.That(result, Is.EqualTo(0));
                    // The customer is read once, with key 23 as its only parameter.
                    Assert.That(fake.Sent("SELECT * FROM tKunde").Single().Values.Single(), Is.EqualTo(23));
                    // The push is the last request, after identify.
                    string push = connector.Anfragen.Last();
                    StringAssert.Contains("\"method\":\"customer.push\"", push);
                    // The Wawi's key goes as the host part of the id, followed by the number and
                    // the group in this order.
                    StringAssert.Contains("\"id\":{\"host\":23},\"customerNumber\":\"K-23\",\"customerGroupId\":2", push);
                    StringAssert.Contains("\"firstName\":\"Erika\",\"lastName\":\"Muster\"", push);
                    // Postcode and city are consecutive fields in the pushed JSON.
                    StringAssert.Contains("\"zipCode\":\"12345\",\"city\":\"Musterstadt\"", push);
                    StringAssert.Contains("\"eMail\":\"erika@example.org\"", push);
                    StringAssert.Contains("\"discount\":2.5", push);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }
        [Test]
        public void CYLATRO_SetGlobalDataForShop_OrdnetDieKundengruppenDesShopsDenenDerWawiNachNamenZu_UndGibtIhmDieAttributeSeinesShopsystems()
        {
            // The queue holds identify, then the connector.config answer with the shop's two
            // customer groups. The second group lists an English name first and a German name
            // written "händler" in lower case. The expected mapping of g-haendler to the Wawi's
            // group 2, "Händler", shows that the German name is used and is matched regardless of
            // case.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":{\"customerGroups\":["
                    + "{\"id\":{\"endpoint\":\"g-end\"},\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Endkunden\"}]},"
                    + "{\"id\":{\"endpoint\":\"g-haendler\"},\"i18ns\":[{\"languageISO\":\"eng\",\"name\":\"Dealers\"},{\"languageISO\":\"ger\",\"name\":\"händler\"}]}"
                    + "]},\"id\":2}",
            });
            // Each request takes the next answer from the queue, so the queue's order is the order
            // of requests; one request too many would make Dequeue throw.
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                // Shared answers for both SetGlobalDataForShop tests. The connector's address is
                // known only once it exists, so the lambda passes it on each call.
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) => Shopkonfiguration(sql, connector.Adresse));
                try
                {
                    prireTec.DB.Verbindung = () => fake;

                    // Shop 4 is the last argument.
                    int result = new CQuadeDor().CYLATRO_SetGlobalDataForShop("srv", "eazybusiness", "sa", "x", 1, 4);

                    Assert.That(result, Is.EqualTo(0));
                    // Index 1 is the request after identify.
                    StringAssert.Contains("\"method\":\"connector.config\"", connector.Anfragen[1]);
                    // The shop's mapping is replaced: g-end is the Wawi's group 1, g-haendler by its German name the Wawi's 2.
                    Assert.That(fake.Sent("DELETE FROM dbo.tShopMappingKundengruppe WHERE kShop = @kShop").Single()["@kShop"], Is.EqualTo(4));
                    // One INSERT for each mapped group, in the order the shop listed them, each
                    // with the shop key, the Wawi group and the shop's id.
                    Assert.That(fake.Sent("INSERT INTO dbo.tShopMappingKundengruppe").Select(p => new[] { p["@kShop"], p["@kKundengruppe"], p["@cPKShop"] }),
                        Is.EqualTo(new[] { new object[] { 4, 1, "g-end" }, new object[] { 4, 2, "g-haendler" } }));
                    // Then the shop gets the attributes of its shop system's group.
                    var attribute = fake.Sent("INSERT INTO dbo.tAttributShop").Single();
                    // The attribute group's name is the shop type from identify with "-Attribute"
                    // appended.
                    Assert.That(new[] { attribute["@kShop"], attribute["@cGruppeName"] }, Is.EqualTo(new object[] { 4, "Nordwind-Shop-Attribute" }));
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_SetGlobalDataForShop_EineKundengruppeDieDieWawiNichtKennt_IstEinFehler_UndDerShopBekommtKeineAttribute()
        {
            // As in the test above, except that the second group's German name "Großhandel"
            // matches none of the Wawi's groups.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":{\"customerGroups\":["
                    + "{\"id\":{\"endpoint\":\"g-end\"},\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Endkunden\"}]},"
                    + "{\"id\":{\"endpoint\":\"g-gross\"},\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Großhandel\"}]}"
                    + "]},\"id\":2}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) => Shopkonfiguration(sql, connector.Adresse));
                try
                {
                    prireTec.DB.Verbindung = () => fake;

                    int result = new CQuadeDor().CYLATRO_SetGlobalDataForShop("srv", "eazybusiness", "sa", "x", 1, 4);

                    // 1 reports the unknown group as an error.
                    Assert.That(result, Is.EqualTo(1));
                    // The known group is mapped all the same; the shop system's attributes wait until every group is known.
                    Assert.That(fake.Sent("INSERT INTO dbo.tShopMappingKundengruppe").Select(p => p["@cPKShop"]), Is.EqualTo(new[] { "g-end" }));
                    // No attribute insert at all while any group stays unmapped.
                    Assert.That(fake.Sent("INSERT INTO dbo.tAttributShop"), Is.Empty);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        /// <summary>The connector shop 4 at the address, and the Wawi's customer groups 1 Endkunden and 2 Händler.</summary>
        private static System.Data.DataTable Shopkonfiguration(string sql, string adresse)
        {
            // tShop is matched by prefix but tKundenGruppe by exact text, so any change to the
            // groups query's SQL leaves it unanswered.
            if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", adresse, "cPasswortWeb", "shoptoken");
            if (sql == "SELECT kKundenGruppe, cName FROM dbo.tKundenGruppe")
            {
                // Row creates the table from name/value pairs, and Rows.Add appends group 2 in the
                // same column order.
                var gruppen = drariLin.Tests.FakeConnection.Row("kKundenGruppe", 1, "cName", "Endkunden");
                gruppen.Rows.Add(2, "Händler");
                return gruppen;
            }
            return null;
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_SpeichertDasCrossSellingDesShops_UndBestaetigtDemConnectorDieSchluessel()
        {
            // The queue holds identify at 0, eight empty pulls at 1 to 8, the cross-selling pull
            // at 9 and the ack's true at 10, and the assertions read Anfragen at the same indices.
            // Product 7 offers 8 and 9 with no group. The second entry has host 0, a product the
            // Wawi does not know.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":["
                    + "{\"id\":{\"endpoint\":\"xs-7\"},\"productId\":{\"host\":7,\"endpoint\":\"p-7\"},\"items\":[{\"crossSellingGroupId\":null,\"productIds\":[{\"host\":8},{\"host\":9}]}]},"
                    + "{\"id\":{\"endpoint\":\"xs-neu\"},\"productId\":{\"host\":0,\"endpoint\":\"p-neu\"},\"items\":[]}"
                    + "],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
            });
            // Every request dequeues one answer in arrival order.
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    // The sync first takes a session by MERGE on dbo.tUniqueSession, and a row
                    // with kSession lets it go on. The test that leaves this answer out expects
                    // result 1 and no pulls.
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // Matched by exact text: the existing cross-selling from product 7 to 8, in
                    // group 5.
                    if (sql == "SELECT * FROM tXSell")
                        return drariLin.Tests.FakeConnection.Row("kXSell", 3, "kArtikel", 7, "kXSellArtikel", 8, "kXSellGruppe", 5);
                    // TOP 0 queries ask for a table's columns, and the row's names give tXSell's
                    // columns.
                    if (sql == "SELECT TOP 0 * FROM tXSell")
                        return drariLin.Tests.FakeConnection.Row("kXSell", 0, "kArtikel", 0, "kXSellArtikel", 0, "kXSellGruppe", 0);
                    // tXSellGruppe's columns: the key, the language and the name that the new
                    // group is written with.
                    if (sql.StartsWith("SELECT TOP 0 * FROM tXSellGruppe", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kXSellGruppe", 0, "kSprache", 0, "cName", "");
                    // Standard language 1, the only language this test answers.
                    if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE nStandard = 1", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kSprache", 1, "nStandard", 1);
                    // Any spGetAndUpdatePK call gets key 11. The assertion below shows the single
                    // call asks for tXSellGruppe.
                    if (sql.StartsWith("EXEC spGetAndUpdatePK", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kNeu", 11);
                    // The new link's key, 21.
                    if (sql.StartsWith("INSERT INTO tXSell (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kXSell", 21);
                    return null;
                });
                try
                {
                    prireTec.DB.Verbindung = () => fake;

                    // The arguments after the login: shop 4, then 0 to run without the sync window
                    // (the dialog test passes 1), then the protocol out, then a final 0.
                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // Distinct over the Authorization headers of all requests: each one carries
                    // the shop's token from tShop.
                    Assert.That(connector.Anfragen.Select(a => a.Split('|')[1]).Distinct(), Is.EqualTo(new[] { "Bearer shoptoken" }));
                    StringAssert.Contains("\"method\":\"crossSelling.pull\"", connector.Anfragen[9]);
                    // The shop has no cross-selling groups: the saver makes one named after the shop system its connector names.
                    Assert.That(fake.Sent("EXEC spGetAndUpdatePK").Single().Values, Is.EqualTo(new object[] { "tXSellGruppe" }));
                    // Inserted returns the value the table's INSERT wrote into the column. The new
                    // group is named after the shop type with "-CrossSelling" appended.
                    Assert.That(fake.Inserted("tXSellGruppe", "cName"), Is.EqualTo("Nordwind-Shop-CrossSelling"));
                    // Product 7 already offers 8: only 9 is added; the product the Wawi does not know is left out.
                    Assert.That(fake.Statements.Count(s => s.Key.StartsWith("INSERT INTO tXSell (", StringComparison.Ordinal)), Is.EqualTo(1));
                    // The link goes from product 7 to 9 only.
                    Assert.That(fake.Inserted("tXSell", "kArtikel"), Is.EqualTo(7));
                    Assert.That(fake.Inserted("tXSell", "kXSellArtikel"), Is.EqualTo(9));
                    // Group 11 is the group just created, not group 5, which holds the existing
                    // link from 7 to 8.
                    Assert.That(fake.Inserted("tXSell", "kXSellGruppe"), Is.EqualTo(11));
                    // The ack follows the pull directly, at index 10.
                    StringAssert.Contains("\"method\":\"connector.ack\"", connector.Anfragen[10]);
                    // Only the known product is acknowledged: host 7 with the shop's cross-selling
                    // id xs-7 as endpoint, not the product's p-7.
                    StringAssert.Contains("\"identities\":{\"Product\":[{\"host\":7,\"endpoint\":\"xs-7\"}]}", connector.Anfragen[10]);
                    // 1 of 2: the entry for the unknown product counts as not saved.
                    StringAssert.Contains("CrossSelling: 1 von 2 gespeichert", sProtokoll);
                    // The protocol also names the group that was created.
                    StringAssert.Contains("Cross-Selling-Gruppe 'Nordwind-Shop-CrossSelling' wurde in der Wawi angelegt", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }
        [Test]
        public void CYLATRO_ConnectorAbgleich_LegtNeueMerkmaleMitIhrenWertenAn_UndNimmtVorhandeneNachNameUndWerten()
        {
            // The queue holds identify at 0, an empty pull at 1, the features at 2, their ack at
            // 3, and then empty answers. Farbe with value rot already exists in the Wawi. Material
            // carries sort 2, type SELECTBOX, a second language xyz and one value Holz with a sort
            // and a description. Each ack takes one slot, so later pulls shift by one compared
            // with the cross-selling test, and crossSelling.pull is at index 10 here.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":["
                    + "{\"id\":{\"endpoint\":\"sp-farbe\"},\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Farbe\"}],"
                    + "\"values\":[{\"id\":{\"endpoint\":\"v-rot\"},\"i18ns\":[{\"languageISO\":\"ger\",\"value\":\"rot\"}]}]},"
                    + "{\"id\":{\"endpoint\":\"sp-material\"},\"sort\":2,\"type\":\"SELECTBOX\","
                    + "\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Material\"},{\"languageISO\":\"xyz\",\"name\":\"Stoff\"}],"
                    + "\"values\":[{\"id\":{\"endpoint\":\"v-holz\"},\"sort\":1,\"i18ns\":[{\"languageISO\":\"ger\",\"value\":\"Holz\",\"description\":\"massiv\"}]}]}"
                    + "],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    // The first parameter's value, used below to tell lookups for different keys
                    // or codes apart. 3.Equals(wert) and the like compare boxed ints, so a key
                    // passed as another numeric type would not match.
                    object wert = parameters.Values.FirstOrDefault();
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // Both the standard language and the lookup for ISO "ger" answer language 1.
                    // "xyz" gets null, so that language stays unknown.
                    if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE nStandard = 1", StringComparison.Ordinal)
                        || (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE cISO", StringComparison.Ordinal) && "ger".Equals(wert)))
                        return drariLin.Tests.FakeConnection.Row("kSprache", 1, "nStandard", 1, "cISO", "ger");
                    // The Wawi's feature 3 "Farbe" with the values rot and blau.
                    if (sql.StartsWith("SELECT * FROM tMerkmalSprache WHERE kSprache", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kMerkmal", 3, "kSprache", 1, "cName", "Farbe");
                    // Feature 3 itself, read after its name matched.
                    if (sql.StartsWith("SELECT * FROM tMerkmal WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kMerkmal", 3, "nSort", 0);
                    // Values 30 and 31 of feature 3, given only when feature 3 is asked for.
                    // Rows.Add appends the second row in the same column order.
                    if (sql.StartsWith("SELECT * FROM tMerkmalWert WHERE kMerkmal", StringComparison.Ordinal) && 3.Equals(wert))
                    {
                        var werte = drariLin.Tests.FakeConnection.Row("kMerkmalWert", 30, "kMerkmal", 3, "nSort", 0);
                        werte.Rows.Add(31, 3, 1);
                        return werte;
                    }
                    // The value texts: 30 is rot and 31 is blau, so the shop's rot matches 30.
                    if (sql.StartsWith("SELECT * FROM tMerkmalWertSprache WHERE kMerkmalWert", StringComparison.Ordinal) && (30.Equals(wert) || 31.Equals(wert)))
                        return drariLin.Tests.FakeConnection.Row("kMerkmalWert", wert, "kSprache", 1, "cWert", 30.Equals(wert) ? "rot" : "blau");
                    // The column lists of the four feature tables, answered by exact text. The
                    // record layer's cache of them is cleared in SetUp and TearDown.
                    if (sql == "SELECT TOP 0 * FROM tMerkmal")
                        return drariLin.Tests.FakeConnection.Row("kMerkmal", 0, "cName", "", "nSort", 0, "nMehrfachauswahl", 0, "nGlobal", 0, "cTyp", "", "nVerwendungszweck", 0);
                    if (sql == "SELECT TOP 0 * FROM tMerkmalSprache")
                        return drariLin.Tests.FakeConnection.Row("kMerkmal", 0, "kSprache", 0, "cName", "");
                    if (sql == "SELECT TOP 0 * FROM tMerkmalWert")
                        return drariLin.Tests.FakeConnection.Row("kMerkmalWert", 0, "kMerkmal", 0, "nSort", 0);
                    if (sql == "SELECT TOP 0 * FROM tMerkmalWertSprache")
                        return drariLin.Tests.FakeConnection.Row("kMerkmalWert", 0, "kSprache", 0, "cWert", "", "cBeschreibung", "");
                    // Every existence check reports not found.
                    if (sql.StartsWith("SELECT COUNT(*) FROM", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", 0);
                    // New keys: 40 for the feature and 50 for the value. The expected rows below
                    // carry them.
                    if (sql.StartsWith("INSERT INTO tMerkmal (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kMerkmal", 40);
                    if (sql.StartsWith("INSERT INTO tMerkmalWert (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kMerkmalWert", 50);
                    return null;
                });
                try
                {
                    prireTec.DB.Verbindung = () => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // The features' pull is at index 2, after identify and the manufacturers'
                    // pull.
                    StringAssert.Contains("\"method\":\"specific.pull\"", connector.Anfragen[2]);
                    // "Farbe" with the value rot is the Wawi's feature 3: only "Material" is created, with its one known language and its value.
                    Assert.That(fake.Statements.Count(st => st.Key.StartsWith("INSERT INTO tMerkmal (", StringComparison.Ordinal)), Is.EqualTo(1));
                    // Sort and type come from the shop's entry.
                    Assert.That(fake.Inserted("tMerkmal", "nSort"), Is.EqualTo(2));
                    Assert.That(fake.Inserted("tMerkmal", "cTyp"), Is.EqualTo("SELECTBOX"));
                    // Only one language row: the name in xyz is left out.
                    Assert.That(fake.Statements.Count(st => st.Key.StartsWith("INSERT INTO tMerkmalSprache (", StringComparison.Ordinal)), Is.EqualTo(1));
                    // The language row and the value belong to the new feature 40.
                    Assert.That(fake.Inserted("tMerkmalSprache", "kMerkmal"), Is.EqualTo(40));
                    Assert.That(fake.Inserted("tMerkmalSprache", "cName"), Is.EqualTo("Material"));
                    Assert.That(fake.Inserted("tMerkmalWert", "kMerkmal"), Is.EqualTo(40));
                    // The value's text row belongs to the new value 50 and keeps its description.
                    Assert.That(fake.Inserted("tMerkmalWertSprache", "kMerkmalWert"), Is.EqualTo(50));
                    Assert.That(fake.Inserted("tMerkmalWertSprache", "cWert"), Is.EqualTo("Holz"));
                    Assert.That(fake.Inserted("tMerkmalWertSprache", "cBeschreibung"), Is.EqualTo("massiv"));
                    // Both features are acknowledged, the matched 3 and the new 40, but only the
                    // new value 50 appears: rot, matched to 30, is not listed under SpecificValue.
                    StringAssert.Contains("\"identities\":{\"Specific\":[{\"host\":3,\"endpoint\":\"sp-farbe\"},{\"host\":40,\"endpoint\":\"sp-material\"}],"
                        + "\"SpecificValue\":[{\"host\":50,\"endpoint\":\"v-holz\"}]}", connector.Anfragen[3]);
                    StringAssert.Contains("\"method\":\"crossSelling.pull\"", connector.Anfragen[10]);
                    // 2 of 2: a feature matched to an existing one counts as saved.
                    StringAssert.Contains("Merkmale: 2 von 2 gespeichert", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }
        [Test]
        public void CYLATRO_ConnectorAbgleich_LegtDieKategorienDesShopsUnterIhrenOberkategorienAn_UndVerknuepftBekannteNachNamen()
        {
            // The queue holds identify, two empty pulls, the category pull at 3, its ack at 4, and
            // then empty answers. Tischleuchten comes first and names Leuchten as its parent.
            // Leuchten is a top category with texts and a discount for the shop's group
            // g-haendler. Lampen has no parent and nothing but its name.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":["
                    + "{\"id\":{\"endpoint\":\"k-tisch\"},\"parentCategoryId\":{\"endpoint\":\"k-leuchten\"},\"sort\":2,\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Tischleuchten\"}]},"
                    + "{\"id\":{\"endpoint\":\"k-leuchten\"},\"sort\":1,\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Leuchten\",\"description\":\"Licht\",\"urlPath\":\"leuchten\"}],"
                    + "\"customerGroups\":[{\"customerGroupId\":{\"endpoint\":\"g-haendler\"},\"discount\":5}]},"
                    + "{\"id\":{\"endpoint\":\"k-lampen\"},\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Lampen\"}]}"
                    + "],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
            });
            // The counter starts at 19 and is raised before use, so the first category insert gets
            // 20 and the second gets 21.
            int kNeu = 19;
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    // The first parameter's value, which tells the shop key 4, the name Lampen and
                    // the key 3 apart in the lookups below.
                    object wert = parameters.Values.FirstOrDefault();
                    // The shop's customer group g-haendler is the Wawi's group 2.
                    if (sql.StartsWith("SELECT * FROM tShopMappingKundengruppe WHERE kShop", StringComparison.Ordinal) && 4.Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "kKundengruppe", 2, "cPKShop", "g-haendler");
                    // The shop's own category 7, under which its top categories go.
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken", "kKategorie", 7);
                    // As in the features test, "ger" and the standard language are both language
                    // 1.
                    if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE nStandard = 1", StringComparison.Ordinal)
                        || (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE cISO", StringComparison.Ordinal) && "ger".Equals(wert)))
                        return drariLin.Tests.FakeConnection.Row("kSprache", 1, "nStandard", 1, "cISO", "ger");
                    // The Wawi's category 3 "Lampen" under the shop's category, with its text.
                    if (sql == "SELECT kKategorie FROM dbo.tKategorie")
                        return drariLin.Tests.FakeConnection.Row("kKategorie", 3);
                    // Lampen's text row, for platform 1 and shop 0.
                    if (sql == "SELECT * FROM tKategorieSprache")
                        return drariLin.Tests.FakeConnection.Row("kKategorie", 3, "kSprache", 1, "kShop", 0, "kPlattform", 1, "cName", "Lampen");
                    // The name lookup under parent 7 finds Lampen, but only when the SQL ends with
                    // the parent condition kOberKategorie = 7.
                    if (sql.Contains("WHERE dbo.tKategorieSprache.cName = @StandardName") && sql.EndsWith("kOberKategorie = 7", StringComparison.Ordinal) && "Lampen".Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kKategorie", 3);
                    // Reading any category by key returns 3.
                    if (sql.StartsWith("SELECT * FROM tKategorie WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKategorie", 3, "kOberKategorie", 0, "cName", "Lampen", "nSort", 0);
                    // Both column lists come from KategorieverwaltungTests.Kategoriespalten, which
                    // that fixture shares.
                    if (sql.StartsWith("SELECT TOP 0 * FROM tKategorie", StringComparison.Ordinal) || sql.StartsWith("SELECT TOP 0 * FROM tConnectorKategorieTemp", StringComparison.Ordinal))
                        return KategorieverwaltungTests.Kategoriespalten(sql);
                    // The existence check finds key 3 only.
                    if (sql == "SELECT COUNT(*) FROM tKategorie WHERE [kKategorie] = @pk0")
                        return drariLin.Tests.FakeConnection.Row("n", 3.Equals(wert) ? 1 : 0);
                    if (sql.StartsWith("SELECT COUNT(*) FROM", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", 0);
                    // Prefix increment: 20 first, then 21.
                    if (sql.StartsWith("INSERT INTO tKategorie (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKategorie", ++kNeu);
                    return null;
                });
                try
                {
                    prireTec.DB.Verbindung = () => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // Index 3, after identify and two empty pulls.
                    StringAssert.Contains("\"method\":\"category.pull\"", connector.Anfragen[3]);
                    // Tischleuchten comes before its parent: created at the top, kept in tConnectorKategorieTemp under its parent's id,
                    // and moved under Leuchten (21) when that is created; Lampen is the Wawi's 3 by its name.
                    Assert.That(fake.Statements.Count(st => st.Key.StartsWith("INSERT INTO tKategorie (", StringComparison.Ordinal)), Is.EqualTo(2));
                    // Tischleuchten, saved first as 20, is parked with its parent's endpoint id
                    // because Leuchten does not exist yet.
                    Assert.That(fake.Inserted("tConnectorKategorieTemp", "kKindKategorie"), Is.EqualTo(20));
                    Assert.That(fake.Inserted("tConnectorKategorieTemp", "cVaterEndpointID"), Is.EqualTo("k-leuchten"));
                    // The UPDATE for children parked under k-leuchten names the new parent 21.
                    var umhaengen = fake.Sent("UPDATE dbo.tKategorie SET kOberKategorie = @kKategorie").Single(p => "k-leuchten".Equals(p["@cEndpointID"]));
                    Assert.That(umhaengen["@kKategorie"], Is.EqualTo(21));
                    Assert.That(fake.Inserted("tKategorie", "kOberKategorie"), Is.EqualTo(7), "Leuchten, a top category of the shop, under the shop's category");
                    // Exactly one statement starts with "UPDATE tKategorie SET", separate from the
                    // dbo.tKategorie move above.
                    Assert.That(fake.Sent("UPDATE tKategorie SET").Count, Is.EqualTo(1));
                    // Leuchten's text in the Wawi, its discount for the customer group 2 (the shop's g-haendler) in the shop; Lampen keeps its text.
                    Assert.That(fake.Statements.Count(st => st.Key.StartsWith("INSERT INTO tKategorieSprache (", StringComparison.Ordinal)), Is.EqualTo(2));
                    // Leuchten, key 21, gets its name, description and URL path, with shop 0 and
                    // platform 1.
                    Assert.That(new[] { fake.Inserted("tKategorieSprache", "kKategorie"), fake.Inserted("tKategorieSprache", "cName"), fake.Inserted("tKategorieSprache", "cBeschreibung"),
                        fake.Inserted("tKategorieSprache", "cUrlPfad"), fake.Inserted("tKategorieSprache", "kShop"), fake.Inserted("tKategorieSprache", "kPlattform") },
                        Is.EqualTo(new object[] { 21, "Leuchten", "Licht", "leuchten", 0, 1 }));
                    // The shop's g-haendler maps to group 2, and the discount 5 is written as the
                    // double 5d for shop 4.
                    Assert.That(new[] { fake.Inserted("tKategorieRabatt", "kKategorie"), fake.Inserted("tKategorieRabatt", "kKundenGruppe"), fake.Inserted("tKategorieRabatt", "kShop"), fake.Inserted("tKategorieRabatt", "fRabatt") },
                        Is.EqualTo(new object[] { 21, 2, 4, 5d }));
                    // All three categories, created and matched, are linked to the shop.
                    Assert.That(fake.Statements.Count(st => st.Key.StartsWith("INSERT INTO tKategorieShop (", StringComparison.Ordinal)), Is.EqualTo(3));
                    // Identities in pull order: 20 for k-tisch, 21 for k-leuchten and 3 for
                    // k-lampen.
                    StringAssert.Contains("\"identities\":{\"Category\":[{\"host\":20,\"endpoint\":\"k-tisch\"},{\"host\":21,\"endpoint\":\"k-leuchten\"},{\"host\":3,\"endpoint\":\"k-lampen\"}]}", connector.Anfragen[4]);
                    StringAssert.Contains("Kategorie 'Lampen' ist bereits vorhanden", sProtokoll);
                    // 3 of 3: the category found by name counts as saved.
                    StringAssert.Contains("Kategorien: 3 von 3 gespeichert", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }
        [Test]
        public void CYLATRO_ConnectorAbgleich_LegtNeueKundenDesShopsInIhrerGruppeAn_UndNimmtBekannteNachAdresseUndMail()
        {
            // The queue holds identify, four empty pulls, the customer pull at 5, its ack at 6,
            // and then empty answers. The new customer has salutation f, country DE, the shop
            // group g-haendler, an account and one attribute. The second customer has only a name,
            // an address and a mail in upper case.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":["
                    + "{\"id\":{\"endpoint\":\"c-neu\"},\"customerNumber\":\"K-1\",\"salutation\":\"f\",\"firstName\":\"Eva\",\"lastName\":\"Lind\",\"street\":\"Birkenweg 3\","
                    + "\"zipCode\":\"12345\",\"city\":\"Nordstadt\",\"countryIso\":\"DE\",\"eMail\":\"eva@example.org\",\"customerGroupId\":{\"endpoint\":\"g-haendler\"},"
                    + "\"hasCustomerAccount\":true,\"attributes\":[{\"key\":\"Hobby\",\"value\":\"Segeln\"}]},"
                    + "{\"id\":{\"endpoint\":\"c-bekannt\"},\"lastName\":\"Berg\",\"street\":\"Ufer 9a\",\"zipCode\":\"54321\",\"city\":\"Süddorf\",\"eMail\":\"TOM@example.org\"}"
                    + "],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    object wert = parameters.Values.FirstOrDefault();
                    // The shop's customer group g-haendler is the Wawi's group 2.
                    if (sql.StartsWith("SELECT * FROM tShopMappingKundengruppe WHERE kShop", StringComparison.Ordinal) && 4.Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "kKundengruppe", 2, "cPKShop", "g-haendler");
                    // The shop row carries the shop's name, which the new customer's cHerkunft
                    // takes over.
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cName", "Nordwind", "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // Tom Berg is the shop's customer 55 already.
                    if (sql.Contains("FROM dbo.tinetkunde") && sql.EndsWith("WHERE kShop = 4", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kInetkunde", 55, "kShop", 4, "cNachname", "Berg", "cStadt", "Süddorf", "cPLZ", "54321", "cStrasse", "Ufer 12", "cMail", "tom@example.org");
                    // DE resolves to the country name Deutschland, which tInetKunde stores.
                    if (sql.StartsWith("SELECT * FROM tLand", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("cISO", "DE", "cName", "Deutschland");
                    // Key 70, only when tInetKunde asks.
                    if (sql.StartsWith("EXEC spGetAndUpdatePK", StringComparison.Ordinal) && "tInetKunde".Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kNeu", 70);
                    // The columns of tInetKunde, tInetKundeShop and tInetKundenAttribute, matched
                    // by exact text.
                    if (sql == "SELECT TOP 0 * FROM tInetKunde")
                        return drariLin.Tests.FakeConnection.Row("kInetKunde", 0, "kShop", 0, "cKundenNr", "", "cAnrede", "", "cVorname", "", "cNachname", "", "cStrasse", "",
                            "cPLZ", "", "cStadt", "", "cLand", "", "cMail", "", "kKundenGruppe", 0, "cAktiv", "", "nRegistriert", 0, "cHerkunft", "");
                    if (sql == "SELECT TOP 0 * FROM tInetKundeShop")
                        return drariLin.Tests.FakeConnection.Row("kInetKunde", 0, "kShop", 0, "kKunde", 0, "cShopKundenNr", "", "kKundenGruppe", 0, "nRegistriert", 0, "dKundeSeit", "");
                    if (sql == "SELECT TOP 0 * FROM tInetKundenAttribute")
                        return drariLin.Tests.FakeConnection.Row("kInetKunde", 0, "kShop", 0, "cName", "", "cValue", "");
                    // Nothing exists yet.
                    if (sql.StartsWith("SELECT COUNT(*) FROM", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", 0);
                    return null;
                });
                // The previous factory of the second data layer. Tests from here on set it to the
                // fake as well and put it back in finally.
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    // Every connection string gets the same fake, so both data layers write into
                    // one statement log.
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // The customer pull is at index 5.
                    StringAssert.Contains("\"method\":\"customer.pull\"", connector.Anfragen[5]);
                    // Eva Lind is new: the shop's customer 70, inactive, from the shop, in the Wawi's group 2, with her account and attribute.
                    Assert.That(fake.Statements.Count(st => st.Key.StartsWith("INSERT INTO tInetKunde (", StringComparison.Ordinal)), Is.EqualTo(1));
                    // The expected new row: key 70, shop 4, salutation f as Frau, DE as
                    // Deutschland, group 2 from the mapping, cAktiv N and the shop's name as
                    // origin.
                    Assert.That(new[] { fake.Inserted("tInetKunde", "kInetKunde"), fake.Inserted("tInetKunde", "kShop"), fake.Inserted("tInetKunde", "cNachname"),
                        fake.Inserted("tInetKunde", "cAnrede"), fake.Inserted("tInetKunde", "cLand"), fake.Inserted("tInetKunde", "kKundenGruppe"),
                        fake.Inserted("tInetKunde", "cAktiv"), fake.Inserted("tInetKunde", "cHerkunft") },
                        Is.EqualTo(new object[] { 70, 4, "Lind", "Frau", "Deutschland", 2, "N", "Nordwind" }));
                    // nRegistriert 1 comes from hasCustomerAccount true, next to the shop's
                    // customer number K-1.
                    Assert.That(new[] { fake.Inserted("tInetKundeShop", "kInetKunde"), fake.Inserted("tInetKundeShop", "cShopKundenNr"), fake.Inserted("tInetKundeShop", "kKundenGruppe"),
                        fake.Inserted("tInetKundeShop", "nRegistriert") }, Is.EqualTo(new object[] { 70, "K-1", 2, 1 }));
                    // The attribute's key and value are stored for the new key 70.
                    Assert.That(new[] { fake.Inserted("tInetKundenAttribute", "kInetKunde"), fake.Inserted("tInetKundenAttribute", "cName"), fake.Inserted("tInetKundenAttribute", "cValue") },
                        Is.EqualTo(new object[] { 70, "Hobby", "Segeln" }));
                    // Tom Berg is taken by name, place, postcode, street without its number and his mail in any case.
                    StringAssert.Contains("\"identities\":{\"Customer\":[{\"host\":70,\"endpoint\":\"c-neu\"},{\"host\":55,\"endpoint\":\"c-bekannt\"}]}", connector.Anfragen[6]);
                    // 2 of 2: the matched customer counts as saved.
                    StringAssert.Contains("Kunden: 2 von 2 gespeichert", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }
        [Test]
        public void CYLATRO_ConnectorAbgleich_AendertBekannteKundenDerWawi_NurWennIhreMailPasst()
        {
            // The queue holds identify, four empty pulls, the customers at 5, and then empty
            // answers. Both customers carry host keys, 12 and 13. The first one's mail has blanks
            // around it and upper case, and it brings an attribute.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":["
                    + "{\"id\":{\"host\":12,\"endpoint\":\"c-12\"},\"customerNumber\":\"K-12\",\"lastName\":\"Lind-Berg\",\"eMail\":\" EVA@example.org \","
                    + "\"attributes\":[{\"key\":\"Hobby\",\"value\":\"Rudern\"}]},"
                    + "{\"id\":{\"host\":13,\"endpoint\":\"c-13\"},\"customerNumber\":\"K-13\",\"lastName\":\"Neu\",\"eMail\":\"neu@example.org\"}"
                    + "],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    object wert = parameters.Values.FirstOrDefault();
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cName", "Nordwind", "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // The shop's customers 12 and 13 are the Wawi's customers 8 and 9; only 8 has the mail the shop sends.
                    if (sql.StartsWith("SELECT kKunde FROM dbo.tInetKundeShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKunde", 12.Equals(wert) ? 8 : 9);
                    // Customer 8 holds the shop's mail without blanks and in lower case; customer
                    // 9 holds another mail.
                    if (sql.StartsWith("SELECT * FROM tKunde WHERE", StringComparison.Ordinal))
                        return 8.Equals(wert)
                            ? drariLin.Tests.FakeConnection.Row("kKunde", 8, "cKundenNr", "W-8", "cName", "Lind", "cEMail", "eva@example.org")
                            : drariLin.Tests.FakeConnection.Row("kKunde", 9, "cKundenNr", "W-9", "cName", "Alt", "cEMail", "alt@example.org");
                    // Row followed by Rows.Clear gives a column list without rows.
                    if (sql == "SELECT TOP 0 * FROM tKunde")
                    {
                        var spalten = drariLin.Tests.FakeConnection.Row("kKunde", 0, "cKundenNr", "", "cName", "", "cEMail", "");
                        spalten.Rows.Clear();
                        return spalten;
                    }
                    // Every customer exists.
                    if (sql.StartsWith("SELECT COUNT(*) FROM tKunde", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", 1);
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // Finds the single UPDATE of tKunde whose @pk0 is the customer. It then cuts
                    // the SQL after "[column] = " and takes the parameter name up to the next
                    // comma or blank. For "[cName] = @p2, ..." it returns the value bound to @p2.
                    object Geschrieben(int kKunde, string spalte)
                    {
                        var update = fake.Statements.Single(st => st.Key.StartsWith("UPDATE tKunde SET", StringComparison.Ordinal) && kKunde.Equals(st.Value["@pk0"]));
                        string parameter = update.Key.Split(new[] { "[" + spalte + "] = " }, StringSplitOptions.None)[1].Split(',', ' ')[0];
                        return update.Value[parameter];
                    }
                    // Customer 8, whose mail matches after trimming and ignoring case, takes the
                    // shop's number and name. Customer 9 is still updated, but with the values it
                    // had.
                    Assert.That(new[] { Geschrieben(8, "cKundenNr"), Geschrieben(8, "cName"), Geschrieben(9, "cKundenNr"), Geschrieben(9, "cName") },
                        Is.EqualTo(new object[] { "K-12", "Lind-Berg", "W-9", "Alt" }));
                    // The attribute goes to Wawi customer 8, with the shop's key 12 as the last
                    // value.
                    Assert.That(fake.Sent("EXEC Kunde.spKundenEigenesFeldCreateOrUpdate").Single().Values, Is.EqualTo(new object[] { 8, "Hobby", "Rudern", 12 }));
                    StringAssert.Contains("Import von Kunde 'K-13' nicht durchgeführt, da der übergebene Key bereits dem Kunden 'W-9' zugeordnet ist.", sProtokoll);
                    // crossSelling.pull is at index 9.
                    StringAssert.Contains("\"method\":\"crossSelling.pull\"", connector.Anfragen[9]);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }
        [Test]
        public void CYLATRO_ConnectorAbgleich_LegtEinenNeuenKundenZweimalImAbruf_EinmalAn_UndGibtEinemKundenMitAndererMailKeineAttribute()
        {
            // The same name, address and mail for both shop entries below.
            const string eva = "\"lastName\":\"Lind\",\"street\":\"Birkenweg 3\",\"zipCode\":\"12345\",\"city\":\"Nordstadt\",\"eMail\":\"eva@example.org\"";
            // The queue holds identify, four empty pulls, and the customers at 5: two entries, c-a
            // and c-b, with identical data, and shop customer 13 with another mail and an
            // attribute. The ack follows at 6, then empty answers.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":["
                    + "{\"id\":{\"endpoint\":\"c-a\"}," + eva + "},{\"id\":{\"endpoint\":\"c-b\"}," + eva + "},"
                    + "{\"id\":{\"host\":13,\"endpoint\":\"c-13\"},\"customerNumber\":\"K-13\",\"lastName\":\"Neu\",\"eMail\":\"neu@example.org\","
                    + "\"attributes\":[{\"key\":\"Hobby\",\"value\":\"Rudern\"}]}"
                    + "],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    object wert = parameters.Values.FirstOrDefault();
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cName", "Nordwind", "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // The only new customer key, 70.
                    if (sql.StartsWith("EXEC spGetAndUpdatePK", StringComparison.Ordinal) && "tInetKunde".Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kNeu", 70);
                    if (sql == "SELECT TOP 0 * FROM tInetKunde")
                        return drariLin.Tests.FakeConnection.Row("kInetKunde", 0, "kShop", 0, "cNachname", "", "cStrasse", "", "cPLZ", "", "cStadt", "", "cMail", "");
                    if (sql == "SELECT TOP 0 * FROM tInetKundeShop")
                        return drariLin.Tests.FakeConnection.Row("kInetKunde", 0, "kShop", 0, "kKunde", 0, "cShopKundenNr", "", "kKundenGruppe", 0, "nRegistriert", 0, "dKundeSeit", "");
                    // The shop's customer 13 is the Wawi's customer 9, whose mail is another.
                    if (sql.StartsWith("SELECT kKunde FROM dbo.tInetKundeShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKunde", 9);
                    // Customer 9's stored mail is not the one the shop sends for 13.
                    if (sql.StartsWith("SELECT * FROM tKunde WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKunde", 9, "cKundenNr", "W-9", "cName", "Alt", "cEMail", "alt@example.org");
                    if (sql == "SELECT TOP 0 * FROM tKunde")
                    {
                        var spalten = drariLin.Tests.FakeConnection.Row("kKunde", 0, "cKundenNr", "", "cName", "", "cEMail", "");
                        spalten.Rows.Clear();
                        return spalten;
                    }
                    // Count 1 only for tKunde. Nothing else exists, so the two identical entries
                    // are new.
                    if (sql.StartsWith("SELECT COUNT(*) FROM", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", sql.StartsWith("SELECT COUNT(*) FROM tKunde", StringComparison.Ordinal) ? 1 : 0);
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // Eva Lind comes twice in one pull: she is created once, and both entries get her key.
                    Assert.That(fake.Statements.Count(st => st.Key.StartsWith("INSERT INTO tInetKunde (", StringComparison.Ordinal)), Is.EqualTo(1));
                    // Both endpoints are acknowledged with the same host 70.
                    StringAssert.Contains("\"identities\":{\"Customer\":[{\"host\":70,\"endpoint\":\"c-a\"},{\"host\":70,\"endpoint\":\"c-b\"}]}", connector.Anfragen[6]);
                    // Customer 9 is not changed, and his attributes are not written either.
                    Assert.That(fake.Sent("EXEC Kunde.spKundenEigenesFeldCreateOrUpdate"), Is.Empty);
                    // The protocol names the refused shop customer.
                    StringAssert.Contains("Import von Kunde 'K-13' nicht durchgeführt", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }
        [Test]
        public void CYLATRO_ConnectorAbgleich_BuchtDieZahlungDesShopsAufIhrenAuftrag_InDerZahlungsartIhresModuls()
        {
            // Starts the core before the sync, as every payment test here does.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The queue holds identify, seven empty pulls, the payments at 8, the ack at 9 and one
            // empty answer. pay-1 names order 9 by its host key and carries a module code, a
            // transaction id, a sum and billing info. pay-2 names its order only by an endpoint
            // the Wawi does not know.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":["
                    + "{\"id\":{\"endpoint\":\"pay-1\"},\"customerOrderId\":{\"host\":9,\"endpoint\":\"o-9\"},\"paymentModuleCode\":\"PayPal\","
                    + "\"transactionId\":\"TX-1\",\"totalSum\":49.9,\"creationDate\":\"2026-12-01T10:00:00\",\"billingInfo\":\"Express\"},"
                    + "{\"id\":{\"endpoint\":\"pay-2\"},\"customerOrderId\":{\"endpoint\":\"o-unbekannt\"},\"transactionId\":\"TX-2\",\"totalSum\":5}"
                    + "],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // Order 9 has one position and 49.90 open; the Wawi's payment method 3 is called PayPal.
                    if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE [kAuftrag]", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kAuftrag", 9, "cAuftragsNr", "AU-9");
                    // Order 9's one position.
                    if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kAuftrag", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kAuftragPosition", 31, "kAuftrag", 9, "cName", "Tasse", "fAnzahl", 1m);
                    // The open value equals the gross total, 49.9, so the payment covers it.
                    if (sql.StartsWith("SELECT fOffenerWert, fWertBrutto FROM Verkauf.tAuftragEckdaten", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("fOffenerWert", 49.9m, "fWertBrutto", 49.9m);
                    // Payment method 3, whose name equals pay-1's module code.
                    if (sql.StartsWith("SELECT * FROM tZahlungsart ", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kZahlungsart", 3, "cName", "PayPal", "cKonto", "1360");
                    // The columns of tZahlung.
                    if (sql == "SELECT TOP 0 * FROM tZahlung")
                        return drariLin.Tests.FakeConnection.Row("kZahlung", 0, "cName", "", "dDatum", DateTime.Today, "fBetrag", 0m, "kBestellung", 0, "kRechnung", 0, "kBenutzer", 0,
                            "kZahlungsart", 0, "kZahlungsabgleichUmsatz", 0, "cHinweis", "", "cExternalTransactionId", "", "nZahlungstyp", 0, "nZuweisungstyp", 0);
                    // The new payment's key, 13.
                    if (sql.StartsWith("INSERT INTO tZahlung", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kZahlung", 13);
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // payment.pull is at index 8.
                    StringAssert.Contains("\"method\":\"payment.pull\"", connector.Anfragen[8]);
                    // The payment of order 9 is booked on it in the method that its module names; the one without an order is not.
                    Assert.That(fake.Statements.Count(st => st.Key.StartsWith("INSERT INTO tZahlung", StringComparison.Ordinal)), Is.EqualTo(1));
                    // Order 9, the amount as decimal 49.9m, method 3 with its name, the
                    // transaction id, and billingInfo as the note.
                    Assert.That(new[] { fake.Inserted("tZahlung", "kBestellung"), fake.Inserted("tZahlung", "fBetrag"), fake.Inserted("tZahlung", "kZahlungsart"),
                        fake.Inserted("tZahlung", "cName"), fake.Inserted("tZahlung", "cExternalTransactionId"), fake.Inserted("tZahlung", "cHinweis") },
                        Is.EqualTo(new object[] { 9, 49.9m, 3, "PayPal", "TX-1", "Express" }));
                    // pay-2 is acknowledged too, with host 0, although nothing was booked for it.
                    StringAssert.Contains("\"identities\":{\"Zahlung\":[{\"host\":13,\"endpoint\":\"pay-1\"},{\"host\":0,\"endpoint\":\"pay-2\"}]}", connector.Anfragen[9]);
                    StringAssert.Contains("Zahlung ohne Auftragsbezug (Shop-ID: pay-2).", sProtokoll);
                    // 1 of 2: the payment without an order is not saved.
                    StringAssert.Contains("Zahlungen: 1 von 2 gespeichert", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }
        [Test]
        public void CYLATRO_ConnectorAbgleich_EineZahlungDieNichtGebuchtWerdenKann_HaeltDieUebrigenNichtAuf_UndWirdAlsFehlerGenannt()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The answers come in the same order as in the payment test above, but both payments
            // name their orders by host key, 9 and 10.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":["
                    + "{\"id\":{\"endpoint\":\"pay-1\"},\"customerOrderId\":{\"host\":9,\"endpoint\":\"o-9\"},\"paymentModuleCode\":\"PayPal\",\"transactionId\":\"TX-1\",\"totalSum\":49.9},"
                    + "{\"id\":{\"endpoint\":\"pay-2\"},\"customerOrderId\":{\"host\":10,\"endpoint\":\"o-10\"},\"paymentModuleCode\":\"PayPal\",\"transactionId\":\"TX-2\",\"totalSum\":5}"
                    + "],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    object wert = parameters.Values.FirstOrDefault();
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // Orders 9 and 10 have one position and their sums open; the payments of order 10 cannot be read.
                    if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE [kAuftrag]", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kAuftrag", wert, "cAuftragsNr", "AU-" + wert);
                    // Position and key figures answer for either order, with the asked key echoed.
                    if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kAuftrag", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kAuftragPosition", 31, "kAuftrag", wert, "cName", "Tasse", "fAnzahl", 1m);
                    if (sql.StartsWith("SELECT fOffenerWert, fWertBrutto FROM Verkauf.tAuftragEckdaten", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("fOffenerWert", 49.9m, "fWertBrutto", 49.9m);
                    // Reading the payments of order 10 throws. The sync is expected to carry on
                    // and to report the message.
                    if (sql.StartsWith("SELECT * FROM tZahlung WHERE kBestellung", StringComparison.Ordinal) && 10.Equals(wert))
                        throw new InvalidOperationException("Die Zahlungen des Auftrags 10 sind gesperrt.");
                    if (sql.StartsWith("SELECT * FROM tZahlungsart ", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kZahlungsart", 3, "cName", "PayPal", "cKonto", "1360");
                    if (sql == "SELECT TOP 0 * FROM tZahlung")
                        return drariLin.Tests.FakeConnection.Row("kZahlung", 0, "cName", "", "dDatum", DateTime.Today, "fBetrag", 0m, "kBestellung", 0, "kRechnung", 0, "kBenutzer", 0,
                            "kZahlungsart", 0, "kZahlungsabgleichUmsatz", 0, "cHinweis", "", "cExternalTransactionId", "", "nZahlungstyp", 0, "nZuweisungstyp", 0);
                    if (sql.StartsWith("INSERT INTO tZahlung", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kZahlung", 13);
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    // No assertion on the result code here, only on what was booked, acknowledged
                    // and logged.
                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    // The payment of order 9 is booked and acknowledged to the shop, so the shop does not send it again.
                    Assert.That(fake.Inserted("tZahlung", "kBestellung"), Is.EqualTo(9));
                    // Only pay-1 appears in an ack.
                    Assert.That(connector.Anfragen, Has.Some.Contains("\"identities\":{\"Zahlung\":[{\"host\":13,\"endpoint\":\"pay-1\"}]}"));
                    // The exception's message reaches the protocol unchanged.
                    StringAssert.Contains("Die Zahlungen des Auftrags 10 sind gesperrt.", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }
        [Test]
        public void CYLATRO_ConnectorAbgleich_BuchtEineZahlungNichtZweimal_DieTransaktionDesAuftragsNimmtNurIhreZahlungsart()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The queue holds identify, seven empty pulls, one payment at 8 with transaction id
            // TX-1 for order 9, the ack at 9 and one empty answer.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[{\"id\":{\"endpoint\":\"pay-1\"},\"customerOrderId\":{\"host\":9},\"paymentModuleCode\":\"PayPal\",\"transactionId\":\"TX-1\",\"totalSum\":49.9}],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // Order 9, with 49.90 open, holds payment 40 of the transaction tx-1 already, booked as Vorkasse.
                    if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE [kAuftrag]", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kAuftrag", 9, "cAuftragsNr", "AU-9");
                    if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kAuftrag", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kAuftragPosition", 31, "kAuftrag", 9, "cName", "Tasse", "fAnzahl", 1m);
                    if (sql.StartsWith("SELECT fOffenerWert, fWertBrutto FROM Verkauf.tAuftragEckdaten", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("fOffenerWert", 49.9m, "fWertBrutto", 49.9m);
                    // Only for @kBestellung 9: the order's existing payment 40, with transaction
                    // id tx-1 in lower case against the shop's TX-1, booked with method 1,
                    // Vorkasse.
                    if (sql.StartsWith("SELECT * FROM tZahlung WHERE kBestellung", StringComparison.Ordinal) && 9.Equals(parameters["@kBestellung"]))
                        return drariLin.Tests.FakeConnection.Row("kZahlung", 40, "kBestellung", 9, "fBetrag", 49.9m, "kZahlungsart", 1, "cName", "Vorkasse", "cExternalTransactionId", "tx-1",
                            "nZahlungstyp", 0, "nZuweisungstyp", 0, "dDatum", new DateTime(2026, 12, 1));
                    if (sql.StartsWith("SELECT * FROM tZahlungsart ", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kZahlungsart", 3, "cName", "PayPal", "cKonto", "1360");
                    if (sql == "SELECT TOP 0 * FROM tZahlung")
                        return drariLin.Tests.FakeConnection.Row("kZahlung", 0, "cName", "", "dDatum", DateTime.Today, "fBetrag", 0m, "kBestellung", 0, "kRechnung", 0, "kBenutzer", 0,
                            "kZahlungsart", 0, "kZahlungsabgleichUmsatz", 0, "cHinweis", "", "cExternalTransactionId", "", "nZahlungstyp", 0, "nZuweisungstyp", 0);
                    // No INSERT is answered, and none is expected.
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // The transaction is the order's payment 40 already (its id in any case): no payment is booked, 40 takes PayPal.
                    Assert.That(fake.Sent("INSERT INTO tZahlung"), Is.Empty);
                    // Exactly one UPDATE of tZahlung.
                    var update = fake.Statements.Single(st => st.Key.StartsWith("UPDATE tZahlung SET", StringComparison.Ordinal));
                    // Finds the parameter bound to a column in the UPDATE text. For "[cName] =
                    // @p3" the group captures @p3, and its value is returned.
                    Func<string, object> gesetzt = spalte => update.Value[System.Text.RegularExpressions.Regex.Match(update.Key, @"\[" + spalte + @"\] = (@p\d+)").Groups[1].Value];
                    // Payment 40 now carries method 3 and that method's name from tZahlungsart.
                    Assert.That(new[] { gesetzt("kZahlungsart"), gesetzt("cName"), update.Value["@pk0"] }, Is.EqualTo(new object[] { 3, "PayPal", 40 }));
                    // The shop's pay-1 is acknowledged with the existing 40.
                    StringAssert.Contains("\"identities\":{\"Zahlung\":[{\"host\":40,\"endpoint\":\"pay-1\"}]}", connector.Anfragen[9]);
                    StringAssert.Contains("Zahlung mit Transaktions-ID 'tx-1' existiert bereits. Zahlungen werden verknüpft.", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }
        [Test]
        public void CYLATRO_ConnectorAbgleich_GibtEinemAuftragOhnePositionenDiePositionSeinerZahlungen_UndRechnetSeineEckdatenNeu()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The queue holds identify, seven empty pulls, two payments for order 9 at 8 (30 and
            // 20), the ack at 9 and one empty answer.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":["
                    + "{\"id\":{\"endpoint\":\"pay-a\"},\"customerOrderId\":{\"host\":9},\"paymentModuleCode\":\"PayPal\",\"transactionId\":\"TX-A\",\"totalSum\":30},"
                    + "{\"id\":{\"endpoint\":\"pay-b\"},\"customerOrderId\":{\"host\":9},\"paymentModuleCode\":\"PayPal\",\"transactionId\":\"TX-B\",\"totalSum\":20}"
                    + "],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
            });
            // The test answers tAuftragPosition's columns itself, so the cache is cleared now and
            // again in finally.
            VergissSpalten("Verkauf.tAuftragPosition");
            // Post-increment below, so the two payments get 13 and 14.
            int kZahlung = 13;
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // Order 9 has no positions; after its placeholder position 50.00 are open.
                    if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE [kAuftrag]", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kAuftrag", 9, "cAuftragsNr", "AU-9");
                    // Open and gross are both 50, the values after the placeholder position.
                    if (sql.StartsWith("SELECT fOffenerWert, fWertBrutto FROM Verkauf.tAuftragEckdaten", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("fOffenerWert", 50m, "fWertBrutto", 50m);
                    if (sql.StartsWith("SELECT * FROM tZahlungsart ", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kZahlungsart", 3, "cName", "PayPal", "cKonto", "1360");
                    // Only the column list of tAuftragPosition is answered. The order's position
                    // query gets null, so the order has none.
                    if (sql == "SELECT TOP 0 * FROM Verkauf.tAuftragPosition")
                        return drariLin.Tests.FakeConnection.Row("kAuftragPosition", 0, "kAuftrag", 0, "kArtikel", 0, "cName", "", "fAnzahl", 0m, "fVkNetto", 0m, "fMwSt", 0m, "nType", 0, "nSort", 0);
                    // The placeholder's key, 31.
                    if (sql.StartsWith("INSERT INTO Verkauf.tAuftragPosition", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kAuftragPosition", 31);
                    if (sql == "SELECT TOP 0 * FROM tZahlung")
                        return drariLin.Tests.FakeConnection.Row("kZahlung", 0, "cName", "", "dDatum", DateTime.Today, "fBetrag", 0m, "kBestellung", 0, "kRechnung", 0, "kBenutzer", 0,
                            "kZahlungsart", 0, "kZahlungsabgleichUmsatz", 0, "cHinweis", "", "cExternalTransactionId", "", "nZahlungstyp", 0, "nZuweisungstyp", 0);
                    if (sql.StartsWith("INSERT INTO tZahlung", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kZahlung", kZahlung++);
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // The placeholder is worth both payments (30 + 20, without tax); the order's key figures are worked out after it.
                    Assert.That(new[] { fake.Inserted("Verkauf.tAuftragPosition", "kAuftrag"), fake.Inserted("Verkauf.tAuftragPosition", "cName"),
                        fake.Inserted("Verkauf.tAuftragPosition", "fVkNetto"), fake.Inserted("Verkauf.tAuftragPosition", "fAnzahl") },
                        Is.EqualTo(new object[] { 9, "Dummy-Position durch Zahlungsimport", 50m, 1m }));
                    // Recomputed once, for order 9.
                    Assert.That(fake.Sent("EXEC Verkauf.spAuftragEckdatenBerechnen").Single().Values, Is.EqualTo(new object[] { 9 }));
                    // Both payments are booked on the order.
                    Assert.That(fake.Sent("INSERT INTO tZahlung"), Has.Count.EqualTo(2));
                    // Keys 13 and 14, in the order the payments came.
                    StringAssert.Contains("\"identities\":{\"Zahlung\":[{\"host\":13,\"endpoint\":\"pay-a\"},{\"host\":14,\"endpoint\":\"pay-b\"}]}", connector.Anfragen[9]);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                    VergissSpalten("Verkauf.tAuftragPosition");
                }
            }
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_LegtDenAuftragDesShopsMitKundePositionenUndAdressenAn_UndBestaetigtIhn()
        {
            // Two items: product T-1, 2 at 10 net with 19 %, and a shipping line with gross 4.9 at
            // 19 %. There are no extra answers.
            AuftragAbgleichen("{\"id\":{\"endpoint\":\"i-1\"},\"type\":\"product\",\"name\":\"Tasse\",\"sku\":\"T-1\",\"quantity\":2,\"price\":10,\"vat\":19},"
                + "{\"id\":{\"endpoint\":\"i-2\"},\"type\":\"shipping\",\"name\":\"Versand\",\"quantity\":1,\"priceGross\":4.9,\"vat\":19}", sql => null, (fake, connector, sProtokoll) =>
            {
                // customerOrder.pull is at index 6, after identify and five empty pulls.
                StringAssert.Contains("\"method\":\"customerOrder.pull\"", connector.Anfragen[6]);
                // The order is the shop's, under its number from the Wawi's number range, for the new customer Eva Lind.
                Assert.That(new[] { fake.Inserted("tKunde", "cKundenNr"), fake.Inserted("tKunde", "cName") }, Is.EqualTo(new object[] { "K-70", "Lind" }));
                // The shop's order number 1001 goes to cExterneAuftragsnummer, with shop 4.
                Assert.That(new[] { fake.Inserted("Verkauf.tAuftrag", "cExterneAuftragsnummer"), fake.Inserted("Verkauf.tAuftrag", "kShop") },
                    Is.EqualTo(new object[] { "1001", 4 }));
                // The article position of the Wawi's article T-1 at its net price, then the shipping position after it.
                var positionen = fake.Statements.Where(st => st.Key.StartsWith("INSERT INTO Verkauf.tAuftragPosition", StringComparison.Ordinal)).ToList();
                // Exactly two positions; the protocol serves as the failure message.
                Assert.That(positionen, Has.Count.EqualTo(2), sProtokoll);
                // Article 7 with number T-1, net 10, quantity 2 and its name. SupersetOf ignores
                // the other values.
                Assert.That(positionen[0].Value.Values, Is.SupersetOf(new object[] { 7, "T-1", 10m, 2m, "Tasse" }));
                // The shipping net is worked out from the gross: 4.9m / 1.19m for 19 %.
                Assert.That(positionen[1].Value.Values, Has.Member(4.9m / 1.19m).And.Member("Versand"));
                // The key figures are recomputed after the positions.
                Assert.That(fake.Sent("EXEC Verkauf.spAuftragEckdatenBerechnen"), Is.Not.Empty);
                // The shop's first orders ever book the stock they sell into the standard warehouse first.
                Assert.That(fake.Statements.Single(st => st.Key.Contains("EXEC dbo.spWarenlagerEingangSchreiben")).Value.Values, Is.SupersetOf(new object[] { 7, 5, 2m }));
                // The order's new host key is not fixed here, only that an ack for o-1 follows at
                // index 7.
                StringAssert.Contains("\"identities\":{\"CustomerOrder\":[{\"host\":", connector.Anfragen[7]);
                StringAssert.Contains("\"endpoint\":\"o-1\"}]", connector.Anfragen[7]);
                StringAssert.Contains("Aufträge: 1 von 1 gespeichert", sProtokoll);
            });
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_DieVersandpositionNimmtDenHoechstenSatzDerUebrigenPositionen_NichtDenEinerAnderenVersandposition()
        {
            // The shop lets the Wawi work out the shipping tax; the article is taxed at 7 %. The bulky goods' shipping keeps its own
            // 16 % (the other shipping line's is higher); the shipping at 19 % takes the highest rate of the positions that are no
            // shipping, the article's, not the 16 % of the shipping position the saver wrote before it (nType 2).
            AuftragAbgleichen("{\"type\":\"product\",\"name\":\"Tasse\",\"sku\":\"T-1\",\"quantity\":1,\"price\":10,\"vat\":7},"
                + "{\"type\":\"shipping\",\"name\":\"Sperrgut\",\"quantity\":1,\"priceGross\":3,\"vat\":16},"
                + "{\"type\":\"shipping\",\"name\":\"Versand\",\"quantity\":1,\"priceGross\":4.9,\"vat\":19}", sql =>
                sql.StartsWith("SELECT * FROM dbo.tShopKonfiguration", StringComparison.Ordinal) ? drariLin.Tests.FakeConnection.Row("kShop", 4, "cVersandlandISO", "DE",
                    "nSteuerDurchWawiBerechnen", 0, "nVersandSteuernDurchWawiBerechnen", 1, "nKundendatenAktualisieren", 0, "nArtikelMergen", 0, "nBilderBeiImportLoeschen", 0, "kDummyKategorie", 0)
                : sql.StartsWith("SELECT kSteuerklasse FROM tArtikel", StringComparison.Ordinal) ? drariLin.Tests.FakeConnection.Row("kSteuerklasse", 2)
                : sql.StartsWith("SELECT TOP 1 s.kSteuerschluessel", StringComparison.Ordinal) ? drariLin.Tests.FakeConnection.Row("kSteuerschluessel", 1, "fSteuersatz", 7m)
                : null, (fake, connector, sProtokoll) =>
            {
                // The positions are read back from what was inserted, with nType 1 for the article
                // and 2 for shipping. The extra answers set nVersandSteuernDurchWawiBerechnen to
                // 1, give the article tax class 2 and give its key a rate of 7.
                Assert.That(GespeichertePositionen(fake).Rows.Cast<DataRow>().Select(zeile => new[] { zeile["nType"], zeile["fMwSt"] }),
                    Is.EqualTo(new[] { new object[] { 1, 7m }, new object[] { 2, 16m }, new object[] { 2, 7m } }), sProtokoll);
            });
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_EinePositionDieIhrenVariationswertSchonTraegt_MindertSeinenBestandNichtNochmal()
        {
            // T-1 comes in the colour Rot (value 30 of its variation 3, 10 in stock); the order's position carries Rot already, as it
            // does when the order is saved again.
            AuftragAbgleichen("{\"type\":\"product\",\"name\":\"Tasse\",\"sku\":\"T-1\",\"quantity\":2,\"price\":10,\"vat\":19,\"variations\":[{\"value\":\"Rot\"}]}", sql =>
                sql.StartsWith("SELECT * FROM dbo.tEigenschaft WHERE kArtikel", StringComparison.Ordinal) ? drariLin.Tests.FakeConnection.Row("kEigenschaft", 3, "kArtikel", 7, "cName", "Farbe", "nSort", 0)
                : sql.StartsWith("SELECT * FROM dbo.teigenschaftwert WHERE kEigenschaft", StringComparison.Ordinal) || sql == "SELECT TOP 0 * FROM teigenschaftwert"
                    ? drariLin.Tests.FakeConnection.Row("kEigenschaftWert", 30, "kEigenschaft", 3, "cName", "Rot", "fLagerbestand", 10.0, "nSort", 0)
                : sql.StartsWith("SELECT COUNT(*) FROM teigenschaftwert WHERE", StringComparison.Ordinal) ? drariLin.Tests.FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT * FROM Verkauf.tAuftragPositionEigenschaft WHERE kAuftragPosition", StringComparison.Ordinal)
                    ? drariLin.Tests.FakeConnection.Row("kAuftragPositionEigenschaft", 1, "kAuftragPosition", 100, "kEigenschaft", 3, "kEigenschaftWert", 30)
                : null, (fake, connector, sProtokoll) =>
            {
                // No stock update for value 30. Position 100 in the property row is the first key
                // GespeichertePositionen hands out, so the written position reads as already
                // carrying Rot.
                Assert.That(fake.Sent("UPDATE teigenschaftwert"), Is.Empty, sProtokoll);
            });
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_EinAuftragMitKartendaten_SpeichertDieKartennummerOhnePruefnummer()
        {
            // The optional last argument splices card data into the order.
            AuftragAbgleichen("{\"type\":\"product\",\"name\":\"Tasse\",\"sku\":\"T-1\",\"quantity\":1,\"price\":10,\"vat\":19}", sql => null, (fake, connector, sProtokoll) =>
            {
                // Exactly one update of the payment info.
                var zahlungsinfo = fake.Sent("UPDATE tinetzahlungsinfo SET").Single();
                // The card number is stored, and the verification number 123 is not among the
                // values.
                Assert.That(zahlungsinfo.Values, Has.Member("4111111111111111").And.No.Member("123"), sProtokoll);
            }, "\"paymentInfo\":{\"creditCardNumber\":\"4111111111111111\",\"creditCardExpiration\":\"12/29\",\"creditCardVerificationNumber\":\"123\"},");
        }

        /// <summary>
        /// Runs the connector sync from the host's entry point with the shop's order 1001 of Eva Lind holding these items: these are
        /// the shop's first orders, T-1 is the Wawi's article 7 in the standard warehouse; the Wawi holds the positions the saver writes.
        /// </summary>
        private static void AuftragAbgleichen(string positionen, Func<string, DataTable> weitereAntwort, Action<drariLin.Tests.FakeConnection, AmazonDienst, string> pruefe, string zahlungsinfo = "")
        {
            // Starts the core before each order sync.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The queue holds identify, five empty pulls, the order o-1 at 6, its ack at 7, and
            // then empty answers. zahlungsinfo is spliced in before billingAddress and must end
            // with a comma, as the card test's does. positionen goes into items unchanged.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[{\"id\":{\"endpoint\":\"o-1\"},\"orderNumber\":\"1001\",\"customerId\":{\"endpoint\":\"c-1\"},\"currencyIso\":\"EUR\","
                    + "\"paymentModuleCode\":\"PayPal\",\"paymentStatus\":\"pending\",\"shippingMethodName\":\"DHL\",\"note\":\"intern\",\"customerNote\":\"Bitte klingeln\","
                    + zahlungsinfo + "\"billingAddress\":{\"id\":{\"endpoint\":\"a-1\"},\"firstName\":\"Eva\",\"lastName\":\"Lind\",\"street\":\"Hafen 1\",\"zipCode\":\"12345\","
                    + "\"city\":\"Nordstadt\",\"countryIso\":\"DE\",\"eMail\":\"eva@example.org\"},"
                    + "\"items\":[" + positionen + "]}],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
            });
            // The columns of the tables the order import writes.
            var spalten = new Dictionary<string, string[]>
            {
                { "Verkauf.tAuftrag", new[] { "kAuftrag", "kKunde", "kShop", "kFirma", "kPlattform", "cAuftragsNr", "cExterneAuftragsnummer", "cWaehrung", "kVersandArt", "kZahlungsart", "nStorno", "kShopauftrag" } },
                { "Verkauf.tAuftragPosition", new[] { "kAuftragPosition", "kAuftrag", "kArtikel", "cName", "cArtNr", "fAnzahl", "fVkNetto", "fMwSt", "nType", "nSort" } },
                { "Verkauf.tAuftragAdresse", new[] { "kAuftrag", "nTyp", "kKunde", "cVorname", "cName", "cStrasse", "cPLZ", "cOrt", "cISO" } },
                { "tKunde", new[] { "kKunde", "cKundenNr", "cName", "kInetKunde", "kKundenGruppe" } },
                { "tinetzahlungsinfo", new[] { "kInetZahlungsInfo", "kInetBestellung", "kBestellung", "kShop", "cKontoNr", "cKartenNr", "cGueltigkeit", "cCVV" } },
            };
            // Every INSERT with OUTPUT INSERTED gets the next key from 100 on, and the order row
            // below names customer 100.
            int kNeu = 100;
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                // Declared null first, so the delegate can pass the fake itself to
                // GespeichertePositionen.
                drariLin.Tests.FakeConnection fake = null;
                fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    // The test's extra answers come first and take precedence over every answer
                    // below.
                    if (weitereAntwort(sql) is DataTable antwort)
                        return antwort;
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    // Shop 4 of company 1, with its name.
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "kFirma", 1, "cName", "Nordwind", "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    if (sql.Contains("FROM dbo.tLand") || sql.StartsWith("SELECT * FROM tLand", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("cISO", "DE", "cISO3", "DEU", "cName", "Deutschland");
                    // These are the shop's first orders; the article T-1 is the Wawi's article 7, kept in stock that may not go below zero,
                    // in the standard warehouse 1 (its place 5).
                    if (sql.StartsWith("SELECT COUNT(*)", StringComparison.Ordinal) && sql.Contains("Verkauf.tAuftrag"))
                        return drariLin.Tests.FakeConnection.Row("n", 0);
                    // Whether looked up by number T-1 or by key, the article is 7, with its stock
                    // kept and no negative stock allowed.
                    if (sql.StartsWith("SELECT * FROM dbo.tArtikel WHERE cArtNr", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM tArtikel WHERE [kArtikel]", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 7, "cArtNr", "T-1", "kSteuerklasse", 1, "cLagerAktiv", "Y", "cLagerKleinerNull", "N");
                    // Standard warehouse 1 with its place 5.
                    if (sql.StartsWith("SELECT * FROM tWarenLager WHERE nAktiv = 1", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kWarenLager", 1, "kWarenLagerPlatzOhneLagerVerwaltung", 5);
                    // Every spGetAndUpdatePK call gets 70.
                    if (sql.StartsWith("EXEC spGetAndUpdatePK", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kNeu", 70);
                    if (sql.StartsWith("SELECT * FROM tInetKunde WHERE [kInetKunde]", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kInetKunde", 70, "kShop", 4, "cVorname", "Eva", "cNachname", "Lind", "cMail", "eva@example.org", "cLand", "Deutschland");
                    // Reading a customer echoes the asked key from @pk0, with number K-70.
                    if (sql.StartsWith("SELECT * FROM tKunde WHERE [kKunde]", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKunde", parameters["@pk0"], "cKundenNr", "K-70", "cName", "Lind", "cEMail", "eva@example.org");
                    // The same for the order: any key reads back as shop 4's order 1001 of
                    // customer 100.
                    if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE [kAuftrag]", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kAuftrag", parameters["@pk0"], "kShop", 4, "kFirma", 1, "kKunde", 100, "cExterneAuftragsnummer", "1001", "kSprache", 1);
                    // spGetNextNummer gives K-70 when the query names 'Kunde' and AU-9 otherwise.
                    if (sql.StartsWith("EXEC [spGetNextNummer]", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("cNummer", sql.Contains("'Kunde'") ? "K-70" : "AU-9");
                    // Substring(20) drops "SELECT TOP 0 * FROM " (20 characters), leaving the
                    // table name. Its columns from spalten get "" when they start with c and 0
                    // otherwise, for example "kAuftrag", 0, "cName", "".
                    if (sql.StartsWith("SELECT TOP 0 * FROM ", StringComparison.Ordinal) && spalten.TryGetValue(sql.Substring(20), out var namen))
                        return drariLin.Tests.FakeConnection.Row(namen.SelectMany(n => new object[] { n, n.StartsWith("c") ? (object)"" : 0 }).ToArray());
                    // The order's positions are read back from the inserts made so far.
                    if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag", StringComparison.Ordinal))
                        return GespeichertePositionen(fake);
                    // Any other insert that returns its key.
                    if (sql.StartsWith("INSERT INTO", StringComparison.Ordinal) && sql.Contains("OUTPUT INSERTED"))
                        return drariLin.Tests.FakeConnection.Row("k", kNeu++);
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    // The protocol serves as the message if the sync fails.
                    Assert.That(result, Is.EqualTo(0), sProtokoll);
                    // The test's checks run while the fake and the connector are still in place.
                    pruefe(fake, connector, sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }

        /// <summary>The order positions the fake took in so far (kArtikel, nType, fMwSt), as the Wawi reads them back.</summary>
        private static DataTable GespeichertePositionen(drariLin.Tests.FakeConnection fake)
        {
            var tabelle = new DataTable();
            tabelle.Columns.Add("kAuftragPosition", typeof(int));
            tabelle.Columns.Add("kArtikel", typeof(int));
            tabelle.Columns.Add("nType", typeof(int));
            tabelle.Columns.Add("fMwSt", typeof(decimal));
            List<KeyValuePair<string, IDictionary<string, object>>> inserts;
            // The list is copied under a lock on Statements and parsed outside it.
            lock (fake.Statements)
                inserts = fake.Statements.Where(st => st.Key.StartsWith("INSERT INTO Verkauf.tAuftragPosition (", StringComparison.Ordinal)).ToList();
            foreach (var insert in inserts)
            {
                // Split('(', ')')[1] is the INSERT's column list, for example "[kAuftrag],
                // [kArtikel], [nType]". A column's index i is its parameter @pi.
                var namen = insert.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList();
                // For "[nType]" at index 2 it reads @p2; a missing parameter or DBNull gives 0.
                object Wert(string spalte) => insert.Value.TryGetValue("@p" + namen.IndexOf("[" + spalte + "]"), out object wert) && !(wert is DBNull) ? wert : 0;
                // Keys 100, 101 and so on by position, so the first written position reads back as
                // 100.
                tabelle.Rows.Add(100 + tabelle.Rows.Count, Convert.ToInt32(Wert("kArtikel")), Convert.ToInt32(Wert("nType")), Convert.ToDecimal(Wert("fMwSt")));
            }
            return tabelle;
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_EinAuftragMitBekannterNummerWirdNurVerknuepft_EinerMitWidersprechendenPreisenNichtImportiert()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The queue holds identify, five empty pulls, two orders at 6, the ack at 7, and then
            // empty answers. 1001 has a plain product. 1002 is a voucher with net -5 and gross
            // 5.95, signs that do not agree.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":["
                    + "{\"id\":{\"endpoint\":\"o-1\"},\"orderNumber\":\"1001\",\"items\":[{\"type\":\"product\",\"name\":\"Tasse\",\"quantity\":1,\"price\":10,\"vat\":19}]},"
                    + "{\"id\":{\"endpoint\":\"o-2\"},\"orderNumber\":\"1002\",\"items\":[{\"type\":\"product\",\"name\":\"Gutschein\",\"quantity\":1,\"price\":-5,\"priceGross\":5.95}]}"
                    + "],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "kFirma", 1, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // The shop's order 1001 is the Wawi's order 9 already.
                    if (sql.StartsWith("SELECT tAuftrag.cExterneAuftragsnummer", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("cExterneAuftragsnummer", "1001", "kAuftrag", 9);
                    // Count 1: the shop already has orders.
                    if (sql.StartsWith("SELECT COUNT(*)", StringComparison.Ordinal) && sql.Contains("Verkauf.tAuftrag"))
                        return drariLin.Tests.FakeConnection.Row("n", 1);
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // No order is inserted, neither the known one nor the inconsistent one.
                    Assert.That(fake.Sent("INSERT INTO Verkauf.tAuftrag"), Is.Empty);
                    // Only o-1 is acknowledged, with the existing 9.
                    StringAssert.Contains("\"identities\":{\"CustomerOrder\":[{\"host\":9,\"endpoint\":\"o-1\"}]}", connector.Anfragen[7]);
                    StringAssert.Contains("Auftrag '1001' ist bereits in der Wawi vorhanden. Er wird mit dem Shop-Auftrag verknüpft.", sProtokoll);
                    StringAssert.Contains("Auftrag 1002 hat inkonsistente Preise (positiv/negativ stimmt nicht überein). Auftrag wird nicht importiert.", sProtokoll);
                    // 1 of 2: the linked order counts as saved, the refused one does not.
                    StringAssert.Contains("Aufträge: 1 von 2 gespeichert", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_GleichtNichtAb_WennEinAndererClientDenConnectorAbgleichHaelt()
        {
            // Only the identify answer is queued, so any pull would make Dequeue throw.
            var antworten = new Queue<string>(new[] { "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}" });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                // The session of the connector sync (dbo.tUniqueSession, context ConnectorAbgleich) is another client's: the merge takes none.
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal)
                    ? drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken")
                    : null);
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    // 1 shows the sync did not run.
                    Assert.That(result, Is.EqualTo(1));
                    // The session MERGE was sent once, naming the context ConnectorAbgleich.
                    Assert.That(fake.Statements.Single(st => st.Key.Contains("MERGE dbo.tUniqueSession")).Value.Values, Has.Member("ConnectorAbgleich"));
                    // No recorded request contains a pull method.
                    Assert.That(connector.Anfragen.Where(a => a.Contains(".pull\"")), Is.Empty);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_LaedtDasBildEinesArtikelsVomShop_UndLegtEsZuDenBildernDesArtikels()
        {
            // A 4 × 3 PNG made in memory; its width and height come back as nBreite and nHoehe.
            byte[] png;
            using (var bild = new System.Drawing.Bitmap(4, 3))
            using (var strom = new System.IO.MemoryStream())
            {
                bild.Save(strom, System.Drawing.Imaging.ImageFormat.Png);
                png = strom.ToArray();
            }

            // The image list (null here) names the picture at the connector's address, known once the connector runs.
            string adresse = null;
            // The queue holds identify, six empty pulls, null at 7 for the image list, the ack at
            // 8 and empty answers. The ack lands at index 9 in Anfragen, because the picture
            // download comes in between.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                null,
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
            });
            // The picture path returns the PNG without taking a queue entry. Every other request
            // dequeues, and the null entry is replaced by the image list, built when requested, by
            // which time adresse is set.
            using (var connector = new AmazonDienst(pfad => pfad == "/bilder/tisch.png" ? png : Encoding.UTF8.GetBytes(antworten.Dequeue() ?? "{\"jsonrpc\":\"2.0\",\"result\":["
                + "{\"id\":{\"endpoint\":\"img-1\"},\"foreignKey\":{\"host\":7,\"endpoint\":\"p-7\"},\"relationType\":\"Product\",\"remoteUrl\":\"" + adresse + "/bilder/tisch.png\","
                + "\"filename\":\"tisch.png\",\"name\":\"Tisch\",\"sort\":1,\"i18ns\":[{\"languageISO\":\"ger\",\"altText\":\"Ein Tisch aus Eiche\"}]}"
                + "],\"id\":2}")))
            {
                // Set as soon as the connector exists, before any request reads it.
                adresse = connector.Adresse;
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    object wert = parameters.Values.FirstOrDefault();
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // The shop deletes a product's pictures before it takes new ones.
                    if (sql.StartsWith("SELECT * FROM dbo.tShopKonfiguration WHERE kShop", StringComparison.Ordinal) && 4.Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "nBilderBeiImportLoeschen", 1);
                    // Product 7 has picture 3 in the shop (link 30) and in the Wawi (link 31, first place).
                    if (sql.StartsWith("SELECT * FROM dbo.tArtikelbildPlattform", StringComparison.Ordinal))
                    {
                        // Link 30 sits in shop 4 on platform 2. Link 31 is the Wawi's (shop 0,
                        // platform 1), at place 1.
                        DataTable links = drariLin.Tests.FakeConnection.Row("kArtikelbildPlattform", 30, "kArtikel", 7, "kBild", 3, "kPlattform", 2, "kShop", 4, "nNr", 1, "nInet", 0);
                        links.Rows.Add(31, 7, 3, 1, 0, 1, 1);
                        return links;
                    }
                    if (sql == "SELECT TOP 0 * FROM tArtikelbildPlattform")
                        return drariLin.Tests.FakeConnection.Row("kArtikelbildPlattform", 0, "kArtikel", 0, "kBild", 0, "kPlattform", 0, "kShop", 0, "nNr", 0, "nInet", 0, "cBildname", "");
                    // The new link's key, 41.
                    if (sql.StartsWith("INSERT INTO tArtikelbildPlattform (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kArtikelbildPlattform", 41);
                    if (sql == "SELECT TOP 0 * FROM tArtikelbildPlattformSeo")
                        return drariLin.Tests.FakeConnection.Row("kArtikelbildPlattform", 0, "kSprache", 0, "cAlternativtext", "");
                    // The new picture's key, 40.
                    if (sql.StartsWith("INSERT INTO dbo.tBild (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kBild", 40);
                    if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE cISO", StringComparison.Ordinal) && "ger".Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kSprache", 1, "nStandard", 1, "cISO", "ger");
                    if (sql.StartsWith("SELECT COUNT(*) FROM", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", 0);
                    return null;
                });
                try
                {
                    prireTec.DB.Verbindung = () => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    StringAssert.Contains("\"method\":\"image.pull\"", connector.Anfragen[7]);
                    // The download is the request after the image pull, at index 8.
                    Assert.That(connector.Anfragen[8], Does.StartWith("/bilder/tisch.png|"));
                    // Only the shop's old link of product 7 goes; the Wawi's stays.
                    Assert.That(fake.Sent("DELETE FROM dbo.tArtikelbildPlattform").Select(p => p["@kArtikelbildPlattform"]), Is.EqualTo(new object[] { 30 }));
                    // The loaded picture is a new one in tBild, with its data and source.
                    var bild = fake.Sent("INSERT INTO dbo.tBild (").Single();
                    // The data, the file name as source, and the PNG's size 4 × 3.
                    Assert.That(new[] { bild["@bBild"], bild["@cQuelle"], bild["@nBreite"], bild["@nHoehe"] }, Is.EqualTo(new object[] { png, "tisch.png", 4, 3 }));
                    // It is the product's picture in the shop (at place 1, which the deleted old link freed) and the Wawi's next picture.
                    var links = fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO tArtikelbildPlattform (", StringComparison.Ordinal))
                        .Select(s => s.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).Select((c, i) => new { c, v = s.Value["@p" + i] }).ToDictionary(x => x.c, x => x.v))
                        .ToList();
                    // The shop link takes place 1, freed by deleting 30. The Wawi link goes to
                    // place 2, after 31's place 1.
                    Assert.That(links.Select(l => new[] { l["[kArtikel]"], l["[kBild]"], l["[kShop]"], l["[kPlattform]"], l["[nNr]"] }),
                        Is.EqualTo(new[] { new object[] { 7, 40, 4, 2, 1 }, new object[] { 7, 40, 0, 1, 2 } }));
                    Assert.That(links[0]["[cBildname]"], Is.EqualTo("Tisch"));
                    var text = fake.Sent("INSERT INTO tArtikelbildPlattformSeo (").Single();
                    // EquivalentTo ignores order: link 41, language 1 and the alt text.
                    Assert.That(text.Values, Is.EquivalentTo(new object[] { 41, 1, "Ein Tisch aus Eiche" }));
                    // The ack at index 9 carries the shop link's key 41.
                    StringAssert.Contains("\"identities\":{\"Media\":[{\"host\":41,\"endpoint\":\"img-1\"}]}", connector.Anfragen[9]);
                    StringAssert.Contains("Bilder: 1 von 1 gespeichert", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_LegtDenArtikelDesShopsAn_MitSteuerklasseSeinesVersandlands_HerstellerTextenUndKategorie()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The queue holds identify, three empty pulls, the product at 4, its ack at 5, and
            // then empty answers. The product's number has blanks around it, a stock of 3, one
            // base price of 100 and category 20 by host key.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[{\"id\":{\"endpoint\":\"p-tisch\"},\"sku\":\" TISCH-1 \",\"ean\":\"4006381333931\",\"isActive\":true,\"vat\":19,"
                    + "\"shippingWeight\":12.5,\"considerStock\":true,\"stockLevel\":{\"stockLevel\":3},\"prices\":[{\"items\":[{\"quantity\":0,\"netPrice\":100.0}]}],"
                    + "\"manufacturer\":{\"id\":{\"endpoint\":\"m-acme\"},\"name\":\"ACME\"},\"categories\":[{\"categoryId\":{\"host\":20}}],"
                    + "\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Tisch\",\"description\":\"Ein Tisch aus Eiche\"}]}],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    object wert = parameters.Values.FirstOrDefault();
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // The shop ships from Germany, whose tax zone 3 taxes class 1 with 19 % and class 2 with 7 %.
                    if (sql.StartsWith("SELECT * FROM dbo.tShopKonfiguration WHERE kShop", StringComparison.Ordinal) && 4.Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cVersandlandISO", "DE");
                    if (sql.StartsWith("SELECT * FROM dbo.tSteuerzoneLand WHERE cISO", StringComparison.Ordinal) && "DE".Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kSteuerzone", 3, "cISO", "DE");
                    // Class 2 is taxed at 7 % and class 1 at 19 % in zone 3. The third row is
                    // class 5 at 19 % in another zone, so the class is picked by zone as well as
                    // by rate.
                    if (sql == "SELECT * FROM dbo.tSteuersatz")
                    {
                        DataTable saetze = drariLin.Tests.FakeConnection.Row("kSteuersatz", 1, "kSteuerzone", 3, "kSteuerklasse", 2, "fSteuersatz", 7.0);
                        saetze.Rows.Add(2, 3, 1, 19.0);
                        saetze.Rows.Add(3, 4, 5, 19.0);
                        return saetze;
                    }
                    if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kSprache", 1, "nStandard", 1, "cISO", "ger");
                    // The Wawi's manufacturer 3, whose name differs from the shop's only in case.
                    if (sql.StartsWith("SELECT kHersteller, cName, cHomepage, nSortNr FROM dbo.tHersteller", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kHersteller", 3, "cName", "Acme", "cHomepage", "", "nSortNr", (short)0);
                    if (sql.StartsWith("SELECT * FROM tWarenLager WHERE nAktiv = 1", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kWarenLager", 1, "kWarenLagerPlatzOhneLagerVerwaltung", 5);
                    // Overselling is off for shop 4.
                    if (sql.StartsWith("SELECT tShop.kShop, CAST(", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "UeberverkaufMoeglich", false);
                    // tArtikel's columns.
                    if (sql == "SELECT TOP 0 * FROM tArtikel")
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 0, "cArtNr", "", "cBarcode", "", "fVKNetto", 0.0, "kHersteller", 0, "kSteuerklasse", 0, "fGewicht", 0.0, "cAktiv", "");
                    if (sql.StartsWith("INSERT INTO tArtikel (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 70);
                    if (sql.StartsWith("INSERT INTO tKategorieArtikel (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 80);
                    if (sql.StartsWith("INSERT INTO tArtikelSonderpreis (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kArtikelSonderpreis", 9);
                    if (sql == "SELECT TOP 0 * FROM tArtikelBeschreibung")
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 0, "kSprache", 0, "kPlattform", 0, "kShop", 0, "cName", "", "cBeschreibung", "");
                    if (sql == "SELECT TOP 0 * FROM tArtikelShop")
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 0, "kShop", 0, "cInet", "", "cDelInet", "");
                    if (sql == "SELECT TOP 0 * FROM tKategorieArtikel")
                        return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 0, "kKategorie", 0, "kArtikel", 0);
                    if (sql.StartsWith("SELECT COUNT(*) FROM", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", 0);
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0), sProtokoll);
                    // product.pull is at index 4.
                    StringAssert.Contains("\"method\":\"product.pull\"", connector.Anfragen[4]);
                    // The article number without its blanks, the base price, the known manufacturer ACME (Acme, 3) and the tax
                    // class that taxes 19 % in the shop's shipping country's zone.
                    Assert.That(new[] { fake.Inserted("tArtikel", "cArtNr"), fake.Inserted("tArtikel", "fVKNetto"), fake.Inserted("tArtikel", "kHersteller"),
                            fake.Inserted("tArtikel", "kSteuerklasse"), fake.Inserted("tArtikel", "cBarcode"), fake.Inserted("tArtikel", "fGewicht") },
                        Is.EqualTo(new object[] { "TISCH-1", 100.0, 3, 1, "4006381333931", 12.5 }));
                    // The texts are stored in language 1.
                    Assert.That(new[] { fake.Inserted("tArtikelBeschreibung", "kArtikel"), fake.Inserted("tArtikelBeschreibung", "kSprache"),
                            fake.Inserted("tArtikelBeschreibung", "cName"), fake.Inserted("tArtikelBeschreibung", "cBeschreibung") },
                        Is.EqualTo(new object[] { 70, 1, "Tisch", "Ein Tisch aus Eiche" }));
                    // The link to shop 4.
                    Assert.That(new[] { fake.Inserted("tArtikelShop", "kArtikel"), fake.Inserted("tArtikelShop", "kShop") }, Is.EqualTo(new object[] { 70, 4 }));
                    // Category 20 comes from the product's host key.
                    Assert.That(new[] { fake.Inserted("tKategorieArtikel", "kArtikel"), fake.Inserted("tKategorieArtikel", "kKategorie") }, Is.EqualTo(new object[] { 70, 20 }));
                    // The new stock article's stock in the shop is booked into the standard warehouse.
                    Assert.That(fake.Statements.Single(st => st.Key.Contains("EXEC dbo.spWarenlagerEingangSchreiben")).Value.Values, Is.SupersetOf(new object[] { 70, 5, 3m }));
                    // The ack at index 5 carries the new 70.
                    StringAssert.Contains("\"identities\":{\"Product\":[{\"host\":70,\"endpoint\":\"p-tisch\"}]}", connector.Anfragen[5]);
                    StringAssert.Contains("Artikel: 1 von 1 gespeichert", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_EinArtikelMitEinerNummerDerWawi_WirdOhneZusammenfuehrenNurVerknuepft()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The answers come in the same order as in the article test; the product TISCH-1 has
            // price 80 and category 20.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[{\"id\":{\"endpoint\":\"p-tisch\"},\"sku\":\"TISCH-1\",\"isActive\":true,\"vat\":19,"
                    + "\"prices\":[{\"items\":[{\"quantity\":0,\"netPrice\":80.0}]}],\"categories\":[{\"categoryId\":{\"host\":20}}],"
                    + "\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Anderer Tisch\"}]}],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    object wert = parameters.Values.FirstOrDefault();
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // The Wawi's article 55 has the number TISCH-1 already; the shop does not merge articles.
                    if (sql.StartsWith("SELECT * FROM dbo.tArtikel WHERE cArtNr", StringComparison.Ordinal) && "TISCH-1".Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 55, "cArtNr", "TISCH-1", "fVKNetto", 120.0);
                    if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kSprache", 1, "nStandard", 1, "cISO", "ger");
                    if (sql == "SELECT TOP 0 * FROM tKategorieArtikel")
                        return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 0, "kKategorie", 0, "kArtikel", 0);
                    if (sql.StartsWith("INSERT INTO tKategorieArtikel (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 80);
                    if (sql.StartsWith("SELECT COUNT(*) FROM", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", 0);
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0), sProtokoll);
                    // The Wawi's article keeps its data (no article, texts or shop link written) and is linked to the shop's.
                    Assert.That(fake.Statements.Where(st => st.Key.StartsWith("INSERT INTO tArtikel", StringComparison.Ordinal) || st.Key.StartsWith("UPDATE tArtikel", StringComparison.Ordinal)), Is.Empty);
                    // The protocol names the number that was already taken.
                    StringAssert.Contains("Artikelnummer 'TISCH-1' ist bereits vorhanden. Die beiden Artikel werden verknüpft.", sProtokoll);
                    // The category is still linked, to 55.
                    Assert.That(new[] { fake.Inserted("tKategorieArtikel", "kArtikel"), fake.Inserted("tKategorieArtikel", "kKategorie") }, Is.EqualTo(new object[] { 55, 20 }));
                    // The ack carries the existing 55.
                    StringAssert.Contains("\"identities\":{\"Product\":[{\"host\":55,\"endpoint\":\"p-tisch\"}]}", connector.Anfragen[5]);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_EinBildOhneBesitzerOderOhneBilddaten_WirdNurGemeldet()
        {
            // The image list (null here) names the pictures at the connector's address, known once the connector runs.
            string adresse = null;
            // The queue holds identify, six empty pulls, null at 7 for the image list, and then
            // empty answers. No ack answer is queued, and none is expected.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                null,
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
            });
            // Any /bilder/ path returns text bytes rather than a picture. The list names img-1,
            // with owner host 0, and img-2, with owner 7.
            using (var connector = new AmazonDienst(pfad => pfad.StartsWith("/bilder/", StringComparison.Ordinal) ? Encoding.UTF8.GetBytes("kein Bild") : Encoding.UTF8.GetBytes(antworten.Dequeue() ?? "{\"jsonrpc\":\"2.0\",\"result\":["
                + "{\"id\":{\"endpoint\":\"img-1\"},\"foreignKey\":{\"host\":0,\"endpoint\":\"p-neu\"},\"relationType\":\"Product\",\"remoteUrl\":\"" + adresse + "/bilder/a.png\",\"sort\":1},"
                + "{\"id\":{\"endpoint\":\"img-2\"},\"foreignKey\":{\"host\":7,\"endpoint\":\"p-7\"},\"relationType\":\"Product\",\"remoteUrl\":\"" + adresse + "/bilder/b.png\",\"sort\":2}"
                + "],\"id\":2}")))
            {
                adresse = connector.Adresse;
                // Only the session and the shop are answered.
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                    sql.Contains("MERGE dbo.tUniqueSession") ? drariLin.Tests.FakeConnection.Row("kSession", 1) : sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal)
                        ? drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken")
                        : null);
                try
                {
                    prireTec.DB.Verbindung = () => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0), sProtokoll);
                    // A picture of no owner and data that is no picture are reported; nothing is stored or acknowledged.
                    StringAssert.Contains("Image 'img-1' - Empty foreign key (Artikel-Bild ohne Besitzer)", sProtokoll);
                    // The second picture's data is no image.
                    StringAssert.Contains("Undefined Image (Artikel-Bild)", sProtokoll);
                    // No INSERT at all.
                    Assert.That(fake.Statements.Where(st => st.Key.StartsWith("INSERT", StringComparison.Ordinal)), Is.Empty);
                    Assert.That(connector.Anfragen.Any(a => a.Contains("\"method\":\"connector.ack\"")), Is.False);
                    // 0 of 2.
                    StringAssert.Contains("Bilder: 0 von 2 gespeichert", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_LegtEinVarkombiKindUnterSeinemVaterAn_MitDemWertDesVatersGleichenNamens()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The queue holds identify, three empty pulls, the child at 4 with parent 55 and a
            // variation named "farbe" in lower case with value Blau, the ack at 5, and then empty
            // answers.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[{\"id\":{\"endpoint\":\"p-blau\"},\"sku\":\"TISCH-BLAU\",\"masterProductId\":{\"host\":55,\"endpoint\":\"p-tisch\"},"
                    + "\"isActive\":true,\"vat\":19,\"prices\":[{\"items\":[{\"quantity\":0,\"netPrice\":100.0}]}],"
                    + "\"variations\":[{\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"farbe\"}],\"values\":[{\"id\":{\"endpoint\":\"v-blau\"},\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Blau\"}]}]}],"
                    + "\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Tisch blau\"}]}],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    object wert = parameters.Values.FirstOrDefault();
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // Both spellings of the language query are answered.
                    if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM dbo.tSpracheUsed WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kSprache", 1, "nStandard", 1, "cISO", "ger");
                    // The parent 55 has the variation Farbe (5) with the values Rot (50) and Blau (51), and is in the shop's category 20.
                    if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal) && 55.Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 55, "cArtNr", "TISCH", "nIstVater", 1);
                    if (sql.StartsWith("SELECT * FROM dbo.tEigenschaft WHERE kArtikel", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kEigenschaft", 5, "kArtikel", 55, "cName", "Farbe", "nSort", 0);
                    if (sql.StartsWith("SELECT * FROM tEigenschaftSprache WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kEigenschaft", 5, "kSprache", 1, "cName", "Farbe");
                    if (sql.StartsWith("SELECT * FROM dbo.teigenschaftwert WHERE kEigenschaft", StringComparison.Ordinal))
                    {
                        // Values 50 and 51 of variation 5.
                        DataTable werte = drariLin.Tests.FakeConnection.Row("kEigenschaftWert", 50, "kEigenschaft", 5, "nSort", 0);
                        werte.Rows.Add(51, 5, 1);
                        return werte;
                    }
                    // 50 is Rot and every other value is Blau.
                    if (sql.StartsWith("SELECT * FROM tEigenschaftWertSprache WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kEigenschaftWert", wert, "kSprache", 1, "cName", 50.Equals(wert) ? "Rot" : "Blau");
                    // The parent is in category 20, and the shop has category 20.
                    if (sql.StartsWith("SELECT * FROM tKategorieArtikel WHERE", StringComparison.Ordinal) && 55.Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 8, "kKategorie", 20, "kArtikel", 55);
                    if (sql.StartsWith("SELECT * FROM dbo.tKategorieShop WHERE kShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKategorie", 20, "kShop", 4);
                    // The new combination key, 900.
                    if (sql.StartsWith("EXEC spGetAndUpdatePK", StringComparison.Ordinal) && "tEigenschaftKombi".Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kNeu", 900);
                    if (sql == "SELECT TOP 0 * FROM tArtikel")
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 0, "cArtNr", "", "kVaterArtikel", 0, "kEigenschaftKombi", 0);
                    // The child's key, 71.
                    if (sql.StartsWith("INSERT INTO tArtikel (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 71);
                    if (sql == "SELECT TOP 0 * FROM tEigenschaftKombiWert")
                        return drariLin.Tests.FakeConnection.Row("kEigenschaftKombi", 0, "kEigenschaft", 0, "kEigenschaftWert", 0);
                    if (sql == "SELECT TOP 0 * FROM tKategorieArtikel")
                        return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 0, "kKategorie", 0, "kArtikel", 0);
                    if (sql.StartsWith("INSERT INTO tKategorieArtikel (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 80);
                    if (sql.StartsWith("INSERT INTO tArtikelSonderpreis (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kArtikelSonderpreis", 9);
                    if (sql.StartsWith("SELECT tShop.kShop, CAST(", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "UeberverkaufMoeglich", false);
                    // Every article count says the article exists.
                    if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", 1);
                    if (sql.StartsWith("SELECT COUNT(*) FROM", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", 0);
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0), sProtokoll);
                    // The child's Farbe/Blau is the parent's variation 5 and value 51 (by name): it is the new combination 900.
                    var kombi = fake.Sent("INSERT INTO tEigenschaftKombiWert (").Single();
                    // Combination 900 with variation 5 and value 51, in any order.
                    Assert.That(kombi.Values, Is.EquivalentTo(new object[] { 900, 5, 51 }));
                    // The child is saved under its parent with that combination, and in the parent's category.
                    var kind = fake.Sent("UPDATE tArtikel SET").Last();
                    // The last article update names parent 55 and combination 900.
                    Assert.That(new[] { kind.Values.Contains(55), kind.Values.Contains(900) }, Is.EqualTo(new[] { true, true }));
                    // Child 71 goes into category 20.
                    Assert.That(new[] { fake.Inserted("tKategorieArtikel", "kArtikel"), fake.Inserted("tKategorieArtikel", "kKategorie") }, Is.EqualTo(new object[] { 71, 20 }));
                    StringAssert.Contains("\"identities\":{\"Product\":[{\"host\":71,\"endpoint\":\"p-blau\"}]}", connector.Anfragen[5]);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }

        [Test]
        public void CYLATRO_ConnectorAbgleich_EinVarkombiKindMitEinemNeuenWert_BekommtEineNeueKombination_NichtSeineAlte()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // Declared before the using, so the delegate can read the connector's own Anfragen.
            AmazonDienst connector = null;
            // The child 71 (Blau/S, combination 800) now comes as Blau/M.
            string kind = "{\"jsonrpc\":\"2.0\",\"result\":[{\"id\":{\"host\":71,\"endpoint\":\"p-blau-m\"},\"sku\":\"TISCH-BLAU\",\"masterProductId\":{\"host\":55,\"endpoint\":\"p-tisch\"},"
                + "\"isActive\":true,\"vat\":19,\"prices\":[{\"items\":[{\"quantity\":0,\"netPrice\":100.0}]}],\"variations\":["
                + "{\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Farbe\"}],\"values\":[{\"id\":{\"endpoint\":\"v-blau\"},\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Blau\"}]}]},"
                + "{\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Größe\"}],\"values\":[{\"id\":{\"endpoint\":\"v-m\"},\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"M\"}]}]}],"
                + "\"i18ns\":[{\"languageISO\":\"ger\",\"name\":\"Tisch blau\"}]}],\"id\":2}";
            // Answers by the last recorded request instead of a queue: identify gets the shop
            // type, the first product.pull gets the child, an ack gets true, and anything else
            // gets an empty list.
            using (connector = new AmazonDienst(pfad =>
            {
                // The current request is already recorded when the delegate runs.
                string anfrage = connector.Anfragen.Last();
                return Encoding.UTF8.GetBytes(anfrage.Contains("\"connector.identify\"") ? "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}"
                    : anfrage.Contains("\"product.pull\"") && !connector.Anfragen.Take(connector.Anfragen.Count - 1).Any(a => a.Contains("\"product.pull\"")) ? kind
                    : anfrage.Contains("\"connector.ack\"") ? "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}"
                    : "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}");
            }))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    object wert = parameters.Values.FirstOrDefault();
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM dbo.tSpracheUsed WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kSprache", 1, "nStandard", 1, "cISO", "ger");
                    // The parent 55 has the variations Farbe (5: Rot 50, Blau 51) and Größe (6: S 60, M 61).
                    if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal) && 55.Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 55, "cArtNr", "TISCH", "nIstVater", 1);
                    // The child 71, by key or by number, with parent 55 and combination 800.
                    if ((sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM dbo.tArtikel WHERE", StringComparison.Ordinal)) && (71.Equals(wert) || "TISCH-BLAU".Equals(wert)))
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 71, "cArtNr", "TISCH-BLAU", "kVaterArtikel", 55, "kEigenschaftKombi", 800);
                    if (sql.StartsWith("SELECT * FROM dbo.tEigenschaft WHERE kArtikel", StringComparison.Ordinal))
                    {
                        DataTable eigenschaften = drariLin.Tests.FakeConnection.Row("kEigenschaft", 5, "kArtikel", 55, "cName", "Farbe", "nSort", 0);
                        eigenschaften.Rows.Add(6, 55, "Größe", 1);
                        return eigenschaften;
                    }
                    if (sql.StartsWith("SELECT * FROM tEigenschaftSprache WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kEigenschaft", wert, "kSprache", 1, "cName", 5.Equals(wert) ? "Farbe" : "Größe");
                    if (sql.StartsWith("SELECT * FROM dbo.teigenschaftwert WHERE kEigenschaft", StringComparison.Ordinal))
                    {
                        // Values by variation: 5 gives 50 and 51, and 6 gives 60 and 61.
                        DataTable werte = drariLin.Tests.FakeConnection.Row("kEigenschaftWert", 5.Equals(wert) ? 50 : 60, "kEigenschaft", wert, "nSort", 0);
                        werte.Rows.Add(5.Equals(wert) ? 51 : 61, wert, 1);
                        return werte;
                    }
                    if (sql.StartsWith("SELECT * FROM tEigenschaftWertSprache WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kEigenschaftWert", wert, "kSprache", 1, "cName", 50.Equals(wert) ? "Rot" : 51.Equals(wert) ? "Blau" : 60.Equals(wert) ? "S" : "M");
                    // The child's combination 800 is Blau/S.
                    if (sql == "SELECT * FROM dbo.tEigenschaftKombiWert")
                    {
                        // Combination 800 is variation 5 with value 51 (Blau) and variation 6 with
                        // value 60 (S).
                        DataTable kombis = drariLin.Tests.FakeConnection.Row("kEigenschaftKombi", 800, "kEigenschaft", 5, "kEigenschaftWert", 51);
                        kombis.Rows.Add(800, 6, 60);
                        return kombis;
                    }
                    if (sql.StartsWith("EXEC spGetAndUpdatePK", StringComparison.Ordinal) && "tEigenschaftKombi".Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kNeu", 900);
                    if (sql == "SELECT TOP 0 * FROM tArtikel")
                        return drariLin.Tests.FakeConnection.Row("kArtikel", 0, "cArtNr", "", "kVaterArtikel", 0, "kEigenschaftKombi", 0);
                    if (sql == "SELECT TOP 0 * FROM tEigenschaftKombiWert")
                        return drariLin.Tests.FakeConnection.Row("kEigenschaftKombi", 0, "kEigenschaft", 0, "kEigenschaftWert", 0);
                    if (sql.StartsWith("SELECT * FROM tKategorieArtikel WHERE", StringComparison.Ordinal) && 55.Equals(wert))
                        return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 8, "kKategorie", 20, "kArtikel", 55);
                    if (sql.StartsWith("SELECT * FROM dbo.tKategorieShop WHERE kShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKategorie", 20, "kShop", 4);
                    if (sql == "SELECT TOP 0 * FROM tKategorieArtikel")
                        return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 0, "kKategorie", 0, "kArtikel", 0);
                    if (sql.StartsWith("INSERT INTO tKategorieArtikel (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 80);
                    if (sql.StartsWith("INSERT INTO tArtikelSonderpreis (", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kArtikelSonderpreis", 9);
                    if (sql.StartsWith("SELECT tShop.kShop, CAST(", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "UeberverkaufMoeglich", false);
                    if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel WHERE", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", 1);
                    if (sql.StartsWith("SELECT COUNT(*) FROM", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("n", 0);
                    return null;
                });
                var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
                try
                {
                    prireTec.DB.Verbindung = () => fake;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = cs => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0), sProtokoll);
                    // Blau/M is no combination yet: the child gets the new combination 900 with both values.
                    Assert.That(fake.Sent("INSERT INTO tEigenschaftKombiWert (").Select(kombi => kombi.Values.OrderBy(v => (int)v).ToArray()),
                        Is.EqualTo(new[] { new object[] { 5, 51, 900 }, new object[] { 6, 61, 900 } }));
                    // The child now carries 900, not 800.
                    Assert.That(fake.Sent("UPDATE tArtikel SET").Last().Values.Contains(900), Is.True);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                }
            }
        }

        /// <summary>The record layer keeps a table's columns for the whole run: this test answers them with its own.</summary>
        private static void VergissSpalten(params string[] aTabellen)
        {
            // Reads the private static dSpaltenJeTabelle of prireTec.cylatroObject by reflection,
            // as a non-generic IDictionary.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // Removes under a lock on the dictionary itself.
            lock (spalten)
            {
                // Removing a name that is not cached does nothing.
                foreach (string cTabelle in aTabellen)
                    spalten.Remove(cTabelle);
            }
        }
        [Test]
        public void CYLATRO_ConnectorAbgleich_MitDialog_GleichtAbWaehrendDasFensterOffenIst()
        {
            // The queue holds identify and nine empty answers, with no ack; crossSelling.pull
            // takes the last one, at 9.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
            });
            var offen = new List<string>();
            using (var connector = new AmazonDienst(pfad =>
            {
                // Before answering, records the titles of all visible forms at that moment.
                offen.Add(string.Join(",", System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible).Select(f => f.Text)));
                return Encoding.UTF8.GetBytes(antworten.Dequeue());
            }))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) => sql.Contains("MERGE dbo.tUniqueSession") ? drariLin.Tests.FakeConnection.Row("kSession", 1) : sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal)
                    ? drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken")
                    : null);
                try
                {
                    prireTec.DB.Verbindung = () => fake;

                    // 1 runs the sync with its window.
                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 1, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    // With the window, the protocol out stays empty.
                    Assert.That(sProtokoll, Is.Empty);
                    StringAssert.Contains("\"method\":\"specific.pull\"", connector.Anfragen[2]);
                    StringAssert.Contains("\"method\":\"crossSelling.pull\"", connector.Anfragen[9]);
                    // The pulls run while the sync's window is open; it is closed afterwards.
                    Assert.That(offen[1], Does.Contain("AbgleichController"));
                    // After the return, no form titled AbgleichController is open.
                    Assert.That(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Any(f => f.Text == "AbgleichController"), Is.False);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }
        [Test]
        public void CYLATRO_ConnectorAbgleich_VerknuepftBekannteHersteller_UndLegtNeueMitIhrenTextenAn()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The queue holds identify, the manufacturers at 1, the ack at 2, and then empty
            // answers. The first manufacturer differs from the Wawi's 3 only in case. The second
            // is new, with a home page and texts in ger.
            var antworten = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}",
                "{\"jsonrpc\":\"2.0\",\"result\":["
                    + "{\"id\":{\"endpoint\":\"m-acme\"},\"name\":\"ACME\"},"
                    + "{\"id\":{\"endpoint\":\"m-neu\"},\"name\":\"Nordlicht\",\"urlPath\":\"https://nordlicht.example\","
                    + "\"i18ns\":[{\"languageISO\":\"ger\",\"description\":\"Leuchten\",\"metaDescription\":\"md\",\"metaKeywords\":\"mk\",\"titleTag\":\"tt\"}]}"
                    + "],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":true,\"id\":3}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":4}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":5}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
                "{\"jsonrpc\":\"2.0\",\"result\":[],\"id\":2}",
            });
            using (var connector = new AmazonDienst(pfad => Encoding.UTF8.GetBytes(antworten.Dequeue())))
            {
                var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                {
                    if (sql.Contains("MERGE dbo.tUniqueSession"))
                        return drariLin.Tests.FakeConnection.Row("kSession", 1);
                    if (sql.StartsWith("SELECT * FROM tShop", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kShop", 4, "cServerWeb", connector.Adresse, "cPasswortWeb", "shoptoken");
                    // Only "ger" is known, as language 1.
                    if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE cISO", StringComparison.Ordinal) && "ger".Equals(parameters.Values.FirstOrDefault()))
                        return drariLin.Tests.FakeConnection.Row("kSprache", 1, "nStandard", 1, "cISO", "ger");
                    // The Wawi's manufacturer, key 3.
                    if (sql.StartsWith("SELECT kHersteller, cName, cHomepage, nSortNr FROM dbo.tHersteller", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kHersteller", 3, "cName", "Acme", "cHomepage", "", "nSortNr", (short)0);
                    // The new manufacturer's key, 12.
                    if (sql.StartsWith("INSERT INTO dbo.tHersteller (cName)", StringComparison.Ordinal))
                        return drariLin.Tests.FakeConnection.Row("kHersteller", 12);
                    return null;
                });
                try
                {
                    prireTec.DB.Verbindung = () => fake;

                    int result = new CQuadeDor().CYLATRO_ConnectorAbgleich("srv", "eazybusiness", "sa", "x", 1, 4, 0, out string sProtokoll, 0);

                    Assert.That(result, Is.EqualTo(0));
                    StringAssert.Contains("\"method\":\"manufacturer.pull\"", connector.Anfragen[1]);
                    // ACME is the Wawi's Acme (the name ignoring case): only Nordlicht is created, with its home page and its texts.
                    Assert.That(fake.Sent("INSERT INTO dbo.tHersteller (cName)").Single()["@cName"], Is.EqualTo("Nordlicht"));
                    // The home page is written by a separate update after the name is inserted.
                    var hersteller = fake.Sent("UPDATE dbo.tHersteller SET").Single();
                    Assert.That(new[] { hersteller["@kHersteller"], hersteller["@cHomepage"] }, Is.EqualTo(new object[] { 12, "https://nordlicht.example" }));
                    var texte = fake.Sent("INSERT INTO dbo.tHerstellerSprache").Single();
                    // metaDescription, metaKeywords and titleTag go into cMetaDescription,
                    // cMetaKeywords and cMetaTitle.
                    Assert.That(new[] { texte["@kHersteller"], texte["@kSprache"], texte["@cBeschreibung"], texte["@cMetaTitle"], texte["@cMetaKeywords"], texte["@cMetaDescription"] },
                        Is.EqualTo(new object[] { 12, 1, "Leuchten", "tt", "mk", "md" }));
                    // Both are acknowledged: 3 matched and 12 new.
                    StringAssert.Contains("\"identities\":{\"Manufacturer\":[{\"host\":3,\"endpoint\":\"m-acme\"},{\"host\":12,\"endpoint\":\"m-neu\"}]}", connector.Anfragen[2]);
                    StringAssert.Contains("Hersteller: 2 von 2 gespeichert", sProtokoll);
                }
                finally
                {
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }
    }
}
