/*
 * These tests run the web server end to end over real TCP. Each test starts its own Server on a
 * loopback port, with the file reader and the controller handler in that order, and sends raw HTTP
 * text. Session() makes the first request, which creates the server's only session; its id then
 * goes into later URLs as _sessid=*<id>. Database() routes prireTec.DB.Verbindung to a
 * FakeConnection that answers each SQL statement by its leading text, and StopServer restores the
 * connection. The tests check the status line and body of each answer, and the parameters of the
 * statements the fake received.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using drariLin.Core.Net;
using drariLin.Core.Other;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace drariLin.Tests
{
    /// <summary>
    /// The web server as the tray program joins it: the Template folder's files first, then the controllers.
    /// </summary>
    [TestFixture]
    public class WebServerTests
    {
        /// <summary>
        /// Created anew in each SetUp and closed in each TearDown, so sessions never carry over
        /// from one test to the next.
        /// </summary>
        private Server server;
        private HttpServer httpServer;

        /// <summary>
        /// OneTimeSetUp: the modules start once for the whole fixture, not once per test.
        /// </summary>
        [OneTimeSetUp]
        public void LoadModules()
        {
            // As Program.Main does before the login: the licence checks go through the framework's modules.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
        }

        [SetUp]
        public void StartServer()
        {
            // The Template folder sits under the test's base directory; CreateDirectory does
            // nothing if it already exists.
            string template = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Template");
            Directory.CreateDirectory(template);
            // Written once: runs side by side in this folder would read it half written.
            if (!File.Exists(Path.Combine(template, "wms.config.js")))
                File.WriteAllText(Path.Combine(template, "wms.config.js"), "var sessionid = '{sessionid}';");

            // Port 0 leaves the choice of a free port to the system; Send connects to whatever
            // server.Port reports.
            server = new Server(IPAddress.Loopback, 0);
            httpServer = new HttpServer(server);
            // The file reader is added first, so /wms.config.js is answered from the Template
            // folder before any controller sees the request.
            httpServer.Handlers.Add(new SubstitutingFileReader());
            httpServer.Handlers.Add(new MyHttpHandler());
            server.Start();
        }

        [TearDown]
        public void StopServer()
        {
            // Resetting Verbindung to ConnectionFactory undoes Database(), so one test's fake
            // can't answer the next test's queries.
            server.Close();
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// The record layer answers from the fake instead of SQL Server; the tray program works in warehouse 1, and the session
        /// belongs to user 1.
        /// </summary>
        private FakeConnection Database(Func<string, IDictionary<string, object>, DataTable> answer)
        {
            // One fake instance serves every connection request, so everything a request sends is
            // recorded in one place.
            var fake = new FakeConnection(answer);
            prireTec.DB.Verbindung = () => fake;
            // Warehouse 1 matches the kWarenLager of the fake's rows and the @kWarenLager that the
            // bin lookup is expected to send.
            Global.Instance.WarenLager = 1;
            Global.Instance.cylatroWarenlager = new cylatroWarenlager { kWarenLager = 1 };
            return fake;
        }

        /// <summary>
        /// Builds on Session(): Single() needs exactly one session on the server, and the user with
        /// kBenutzer 1 is stored under its "user" key.
        /// </summary>
        private string UserSession()
        {
            string session = Session();
            httpServer.sessions.Values.Cast<Session>().Single()["user"] = new cylatroBenutzer { kBenutzer = 1 };
            return session;
        }

        /// <summary>
        /// A bare GET with only a Host header; Send does the actual transfer.
        /// </summary>
        private string Get(string url)
        {
            return Send("GET " + url + " HTTP/1.1\r\nHost: localhost\r\n\r\n");
        }

        /// <summary>
        /// Each call opens its own connection. ReadToEnd returns only when the server closes it, so
        /// one call carries exactly one request and its full answer, status line and headers
        /// included.
        /// </summary>
        private string Send(string text)
        {
            using (var client = new TcpClient("127.0.0.1", server.Port))
            using (var stream = client.GetStream())
            {
                // The request is pure ASCII; the answer is read as UTF-8 so that non-ASCII text in
                // bodies survives.
                byte[] request = Encoding.ASCII.GetBytes(text);
                stream.Write(request, 0, request.Length);
                return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            }
        }

        [Test]
        public void ClientConfigurationCarriesTheSessionOfTheRequest()
        {
            // This first request carries no session id, so the server creates one and writes its
            // id into the file's {sessionid} placeholder.
            string answer = Get("/wms.config.js");

            Session session = httpServer.sessions.Values.Cast<Session>().Single();
            StringAssert.StartsWith("HTTP/1.1 200", answer);
            StringAssert.EndsWith("var sessionid = '" + session.ID + "';", answer);
            // Sending _sessid=*<id> reuses that session instead of creating a new one, so the
            // count stays at 1.
            Assert.That(Get("/wms.config.js?_sessid=*" + session.ID), Does.EndWith(session.ID + "';"));
            Assert.That(httpServer.sessions.Count, Is.EqualTo(1));
        }

        [Test]
        public void FileOutsideTheTemplateFolderIsNotServed()
        {
            // secret.js is written to the parent of Template, and the request path below tries to
            // climb up to it; the answer must be 404.
            File.WriteAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "secret.js"), "secret");

            StringAssert.StartsWith("HTTP/1.1 404", Get("/../secret.js"));
        }

        [Test]
        public void RequestGoesToTheActionOfItsController()
        {
            // "Index" and "index" both reach the same controller. An unknown action on a known
            // controller answers with an error naming that action.
            StringAssert.StartsWith("HTTP/1.1 200", Get("/Index/index"));
            StringAssert.Contains("\"Error\":\"Unknown Request: keine\"", Get("/index/keine"));

            // An unknown controller gives 404, with "Controller not found" as the body.
            string unknown = Get("/keiner/index");
            StringAssert.StartsWith("HTTP/1.1 404", unknown);
            StringAssert.EndsWith("Controller not found", unknown);
        }

        [Test]
        public void ImageWithoutIdIsNotFoundAndWithoutDatabaseFailsPlainly()
        {
            // Without an id the answer is 404 and no lookup happens. With an id but no Database()
            // fake, the lookup goes to the default connection and ends in 500.
            StringAssert.StartsWith("HTTP/1.1 404", Get("/imagelist/index"));

            StringAssert.StartsWith("HTTP/1.1 500", Get("/imagelist/index?id=1"));
            // A form body with Content-Length 4 ("id=1") is read the same way as the query string.
            StringAssert.StartsWith("HTTP/1.1 500", Send("POST /imagelist/index HTTP/1.1\r\nContent-Length: 4\r\n\r\nid=1"));
        }

        [Test]
        public void MobileLoginWithoutDatabaseFailsPlainly()
        {
            // No fake is installed, so the credentials check reaches the default connection and
            // fails.
            string answer = Get("/login/index?cLogin=admin&cPasswort=geheim");

            StringAssert.StartsWith("HTTP/1.1 500", answer);
            Assert.That(answer.Substring(answer.IndexOf("\r\n\r\n") + 4), Is.Not.Empty); // the reason from the database layer
        }

        /// <summary>
        /// Returns the query fragment that callers append to their URLs; it relies on the server
        /// holding exactly one session afterwards.
        /// </summary>
        private string Session()
        {
            Get("/wms.config.js");
            return "_sessid=*" + httpServer.sessions.Values.Cast<Session>().Single().ID;
        }

        /// <summary>
        /// Everything after the first blank line, which is the body without the headers.
        /// </summary>
        private static string Body(string answer)
        {
            return answer.Substring(answer.IndexOf("\r\n\r\n") + 4);
        }

        [Test]
        public void MinusBookingStartsAtTheBinAndLooksTheBinUpInTheDatabase()
        {
            // The fake knows only bin A-01 (kWarenLagerPlatz 11, in warehouse 1) with 4.0 in stock
            // on it. Every other statement, including a lookup for any other bin name, gets null.
            FakeConnection db = Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tWarenLagerPlatz WHERE cName"))
                    return (string)p["@cName"] == "A-01" ? FakeConnection.Row("kWarenLagerPlatz", 11, "cName", "A-01", "kWarenLager", 1) : null;
                return sql.StartsWith("SELECT SUM(fAnzahlAktuell) FROM tWarenLagerEingang") ? FakeConnection.Row("fAnzahl", 4.0) : null;
            });
            string session = Session();
            // Opens the booking at the bin step, without a bin name.
            Get("/minusbuchung/lagerplatz?" + session);

            // Asking for the article before any bin has been chosen answers eNextStep 0.
            StringAssert.Contains("\"eNextStep\":0", Get("/minusbuchung/artikel?" + session));
            // A bin of the warehouse with stock on it: on to the article, on that bin.
            string answer = Get("/minusbuchung/lagerplatz?cLagerPlatzName=A-01&" + session);
            StringAssert.Contains("\"eNextStep\":1", answer);
            StringAssert.Contains("\"kWarenLagerPlatz\":11", answer);
            // The bin lookup carried the warehouse set by Database(), and the stock sum was asked
            // for bin 11, taken from the bin row.
            Assert.That(db.Sent("SELECT * FROM tWarenLagerPlatz").Single()["@kWarenLager"], Is.EqualTo(1));
            Assert.That(db.Sent("SELECT SUM(fAnzahlAktuell)").Single()["@kWarenLagerPlatz"], Is.EqualTo(11));
            // B-9 finds no row in the fake, so the answer carries #203000101 instead of a next
            // step.
            StringAssert.Contains("#203000101", Get("/minusbuchung/lagerplatz?cLagerPlatzName=B-9&" + session));
        }

        [Test]
        public void PlusBookingChecksBestBeforeAndBatchBeforeTheTargetBin()
        {
            string session = Session();
            StringAssert.Contains("\"eNextStep\":0", Get("/plusbuchung/init?" + session));

            // The two requests differ only in cMHD: "kein" gets #201000006, while the date
            // 2030-12-31 moves on to eNextStep 2.
            StringAssert.Contains("#201000006", Get("/plusbuchung/additional?cMHD=kein&cCharge=C1&fMenge=1&" + session));
            StringAssert.Contains("\"eNextStep\":2", Get("/plusbuchung/additional?cMHD=2030-12-31&cCharge=C1&fMenge=1&" + session));
        }

        [Test]
        public void GeneralLookupsCheckTheirInputBeforeTheDatabase()
        {
            string session = Session();

            // No fake is installed here, so both answers come from the input checks alone.
            StringAssert.Contains("\"Ok\"", Get("/allgemein/clearnachschub?" + session));
            StringAssert.Contains("#201000006", Get("/allgemein/lagerplatz?kArtikel=1&cMHD=kein&" + session));
        }

        [Test]
        public void PutAwayLooksUpTheReceivingBinsOfTheWarehouse()
        {
            // No fake is installed, so the lookup of the receiving bins ends in 500.
            StringAssert.StartsWith("HTTP/1.1 500", Get("/einlagerung/index?" + Session()));
        }

        [Test]
        public void GoodsReceiptLooksTheScanUpBeforeSearchingSuppliers()
        {
            string session = Session();

            // With no scan the answer is just the step. With cEingabe=4711 the lookup reaches the
            // default connection and fails.
            StringAssert.Contains("\"eNextStep\"", Get("/wareneingang/lieferant?" + session));
            StringAssert.StartsWith("HTTP/1.1 500", Get("/wareneingang/lieferant?cEingabe=4711&lArtikel=[]&" + session));
        }

        [Test]
        public void StocktakingListsTheOpenCountsThenChecksTheCountedQuantity()
        {
            string session = Session();
            // Does the same as UserSession(): the handlers read the user from the session's "user"
            // entry.
            httpServer.sessions.Values.Cast<Session>().Single()["user"] = new prireTec.classes.solsaTec.cylatroBenutzer { kBenutzer = 1 };

            // Listing the open counts needs the database, so without a fake this ends in 500.
            StringAssert.StartsWith("HTTP/1.1 500", Get("/inventur/index?" + session));
            // "viele" is not a number, so the quantity check answers #203000154 before any query
            // is made.
            StringAssert.Contains("#203000154", Get("/inventur/mengeneingabe?fMenge=viele&" + session));
        }

        [Test]
        public void StocktakingKeepsTheBinsCountsWhenEveryEntryIsRejected()
        {
            // Only the article lookup gets an answer (kArtikel 5, 4711); every other statement
            // gets null.
            FakeConnection db = Database((sql, p) => sql.StartsWith("SELECT * FROM tArtikel WHERE") ? FakeConnection.Row("kArtikel", 5, "cArtNr", "4711") : null);
            string session = UserSession();
            // Chooses stocktaking 3 for this session before entries are sent.
            Get("/inventur/index?kWmsInventur=3&" + session);

            // The single entry carries cMHD "kein", the same value that gets #201000006 in the
            // plus booking.
            string answer = Get("/inventur/multiartikel?lArtikel=[{\"kArtikel\":5,\"fMenge\":2,\"cMHD\":\"kein\"}]&" + session);

            StringAssert.Contains("#201000006", answer);
            // With every entry rejected, the bin's earlier counts must stay: no DELETE on
            // tWmsinventurlog is sent.
            Assert.That(db.Sent("DELETE FROM tWmsinventurlog"), Is.Empty);
        }

        [Test]
        public void ArticleImagesAreReadFromTheDatabaseOnlyForArticlesAsked()
        {
            StringAssert.StartsWith("HTTP/1.1 404", Get("/image/index"));
            // An empty list returns "[]" without touching the database; a real id with no fake
            // ends in 500.
            Assert.That(Body(Get("/image/vorschaubilder?lArtikelVorschaubild=[]")), Is.EqualTo("[]"));
            StringAssert.StartsWith("HTTP/1.1 500", Get("/image/index?id=7"));
        }

        [Test]
        public void StockInfoLooksUpOnlyTheKindsOfInputAsked()
        {
            string session = Session();

            // The same input A-01 stops at #204000013 with nAuswahl=3, but reaches the database
            // (500) with nAuswahl=2.
            StringAssert.Contains("#204000013", Get("/info/eingabe?cEingabeInfo=A-01&nAuswahl=3&" + session));
            StringAssert.StartsWith("HTTP/1.1 500", Get("/info/eingabe?cEingabeInfo=A-01&nAuswahl=2&" + session));
        }

        [Test]
        public void SessionCheckKnowsTheSessionsOfThisServer()
        {
            Get("/wms.config.js");
            string id = httpServer.sessions.Values.Cast<Session>().Single().ID;

            // The check looks the id up among this server's sessions, and an id it doesn't hold
            // answers IsValid false.
            string answer = Get("/validate/session?session=" + id);
            StringAssert.Contains("\"IsValid\":true", answer);
            StringAssert.Contains("\"APP_WMS_MHD\":false", answer); // the licence server stand-in refuses
            StringAssert.Contains("\"IsValid\":false", Get("/validate/session?session=unbekannt"));
        }

        [Test]
        public void PickingBooksTheScannedQuantityFromTheBinIntoTheCarrierOfThePickList()
        {
            // Once picked is set, the position query reports nStatus 20, the value the booking
            // writes, so the list reads as fully picked on the next look.
            bool picked = false;
            FakeConnection db = Database((sql, p) =>
            {
                // The open-lists query (Pos.nGepickt = 0) and the direct lookup both return list 7
                // in warehouse 1.
                if (sql.StartsWith("SELECT tPickliste.*, Vorlage.cName") && sql.Contains("Pos.nGepickt = 0"))
                    return FakeConnection.Row("kPickliste", 7, "nStatus", 10, "kWarenLager", 1);
                if (sql.StartsWith("SELECT * FROM tPickliste WHERE"))
                    return FakeConnection.Row("kPickliste", 7, "nStatus", 10, "kWarenLager", 1);
                if (sql.StartsWith("SELECT Pos.kPickliste, Pos.kArtikel"))
                    return FakeConnection.Row("kPickliste", 7, "kArtikel", 5, "kWarenLagerPlatz", 11, "kWarenLager", 1, "cLagerPlatz", "A-01", "cArtNr", "4711",
                        "nStatus", picked ? 20 : 10, "fPickMenge", 2.0, "nMHD", 0, "nCharge", 0, "bGebinde", 0);
                // Carrier P7 (kLHM 3) stands on bin 20. The booking is expected to target that
                // bin, not the pick bin 11.
                if (sql.StartsWith("SELECT * FROM tLHM WHERE"))
                    return FakeConnection.Row("kLHM", 3, "cLHMId", "P7", "kWarenLagerPlatz", 20, "kWarenlager", 1);
                if (sql.StartsWith("SELECT TOP 1 tArtikel.* FROM vWMSArtikel"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "4711");
                if (sql.StartsWith("SELECT SUM(fAnzahl) FROM tPicklistePos"))
                    return FakeConnection.Row("fAnzahl", 2.0);
                if (sql.StartsWith("SELECT SUM(fAnzahlAktuell) FROM tWarenLagerEingang"))
                    return FakeConnection.Row("fAnzahl", 10.0);
                // Position 70 of list 7 draws on stock entry 100.
                if (sql.StartsWith("SELECT * FROM tPicklistePos WHERE kPickliste"))
                    return FakeConnection.Row("kPicklistePos", 70, "kPickliste", 7, "kArtikel", 5, "fAnzahl", 2.0, "nStatus", 10, "kWarenlagereingang", 100);
                if (sql.StartsWith("SELECT TOP 1 Eingang.kWarenLagerEingang"))
                    return FakeConnection.Row("kWarenLagerEingang", 100);
                // The booking batch answers with the new stock entry 101, which the position
                // update must then carry.
                if (sql.StartsWith("SET XACT_ABORT ON"))
                    return FakeConnection.Row("kWarenLagerEingang", 101);
                return null;
            });
            string session = UserSession();

            StringAssert.Contains("\"kPickliste\":7", Get("/picken/index?" + session));
            StringAssert.Contains("\"cWarenlagerPlatz\":\"A-01\"", Get("/picken/pickliste?pickliste=7&" + session));
            picked = true;
            // picked is set before the scan, so the position query that follows the booking
            // already sees the list as picked.
            string answer = Get("/picken/artikel?kArtikel=5&artikel=4711&fMenge=2&" + session);

            StringAssert.Contains("\"eNextStep\":0", answer); // the list is done: back to the lists
            IDictionary<string, object> booking = db.Sent("SET XACT_ABORT ON").Single();
            // Entry 100 gives 2 into carrier 3 on its bin 20. fMenge=2 from the URL arrives as the
            // decimal 2m.
            Assert.That(new[] { booking["@kWarenLagerEingang"], booking["@fMenge"], booking["@kLHM"], booking["@kWarenLagerPlatz"] }, Is.EqualTo(new object[] { 100, 2m, 3, 20 }));
            IDictionary<string, object> position = db.Sent("UPDATE tPicklistePos SET nStatus").Single();
            // Position 70 gets status 20 and kNeu 101, the entry returned by the booking batch.
            Assert.That(new[] { position["@kPicklistePos"], position["@nStatus"], position["@kNeu"] }, Is.EqualTo(new object[] { 70, 20, 101 }));
        }

        [Test]
        public void RollCartPickListFromATemplateReservesTheOrdersStockAndGivesTheOrderABoxOnTheCart()
        {
            FakeConnection db = Database((sql, p) =>
            {
                // Cart W1 is bin 30, with one free box and none taken.
                if (sql.StartsWith("SELECT tWarenLagerPlatz.*, Boxen.nFreieBoxen"))
                    return FakeConnection.Row("kWarenLagerPlatz", 30, "cName", "W1", "nFreieBoxen", 1, "nBelegteBoxen", 0);
                if (sql.StartsWith("SELECT * FROM tPicklisteVorlage WHERE"))
                    return FakeConnection.Row("kPicklisteVorlage", 2, "cName", "Schnell", "nIstVorlage", 1, "nEinArtikelPickliste", 0, "kWarenlager", 1);
                // Clone() copies only the columns, so the template copy starts from an empty table
                // that has the template's schema.
                if (sql.StartsWith("SELECT TOP 0 * FROM tPicklisteVorlage"))
                    return FakeConnection.Row("kPicklisteVorlage", 0, "cName", "", "nIstVorlage", 0, "kWarenlager", 0, "kRollendeKommissionierungPickwagen", 0).Clone();
                if (sql.StartsWith("INSERT INTO tPicklisteVorlage ("))
                    return FakeConnection.Row("kPicklisteVorlage", 9);
                // Order 40 still needs 3 of article 5 on position 50.
                if (sql.StartsWith("SELECT Pos.kBestellPos"))
                    return FakeConnection.Row("kBestellPos", 50, "kBestellung", 40, "kArtikel", 5, "fOffen", 3.0);
                if (sql.StartsWith("SELECT Eingang.kWarenLagerEingang"))
                {
                    // Two free stock entries: 100 holds 2 on bin 11, and 101 holds 5 on bin 12.
                    DataTable frei = FakeConnection.Row("kWarenLagerEingang", 100, "kArtikel", 5, "kWarenLagerPlatz", 11, "fAnzahlAktuell", 2.0);
                    frei.Rows.Add(101, 5, 12, 5.0);
                    return frei;
                }
                if (sql.StartsWith("SELECT tLHM.* FROM tLHM") || sql.StartsWith("SELECT * FROM tLHM WHERE"))
                    return FakeConnection.Row("kLHM", 3, "cLHMId", "B1", "kWarenLagerPlatz", 30);
                if (sql.StartsWith("INSERT INTO tPickliste ("))
                    return FakeConnection.Row("kPickliste", 12);
                if (sql.StartsWith("INSERT INTO tLHMStatus"))
                    return FakeConnection.Row("kLHMStatus", 5);
                if (sql.StartsWith("SELECT Pos.kPickliste, Pos.kArtikel"))
                    return FakeConnection.Row("kPickliste", 12, "kArtikel", 5, "kWarenLagerPlatz", 11, "kWarenLager", 1, "cLagerPlatz", "A-01", "cArtNr", "4711",
                        "nStatus", 10, "fPickMenge", 2.0, "kBestellung", 40);
                return null;
            });
            string session = UserSession();

            StringAssert.Contains("\"Schnell\"", Get("/rollkomm/kommissionierwagen?cKommissionierwagen=W1&" + session));
            string answer = Get("/rollkomm/picklistenvorlage?kPicklisteVorlage=2&" + session);

            StringAssert.Contains("\"cBoxAktuell\":\"B1\"", answer);
            // The order's 3 are reserved in entry order. Entry 100 gives all of its 2, and the
            // remaining 1 comes from entry 101, so two positions are written: 2m and 1m.
            Assert.That(db.Sent("INSERT INTO tPicklistePos").Select(r => new[] { r["@kPickliste"], r["@kBestellung"], r["@kWarenLagerEingang"], r["@fAnzahl"] }),
                Is.EqualTo(new[] { new object[] { 12, 40, 100, 2m }, new object[] { 12, 40, 101, 1m } }));
            // Box B1 (kLHM 3) on the cart is assigned to order 40.
            IDictionary<string, object> box = db.Sent("INSERT INTO tLHMStatus").Single();
            Assert.That(new[] { box["@kLHM"], box["@kBestellung"] }, Is.EqualTo(new object[] { 3, 40 }));
            Assert.That(db.Inserted("tPicklisteVorlage", "kRollendeKommissionierungPickwagen"), Is.EqualTo(30)); // the template's copy is the cart's pick list
        }

        [Test]
        public void TransferToAnotherWarehouseGoesThroughItsTransitWarehouseWithAnOrderAndASupplierOrder()
        {
            // These untyped columns are the schema returned for every SELECT TOP 0, so each insert
            // can find the names of the columns it fills.
            DataTable columns = new DataTable();
            foreach (string column in new[] { "cFirma", "cBestellNr", "nKomplettAusgeliefert", "kLieferAdresse", "nStatus", "kLager", "cEigeneBestellnummer",
                "kBestellung", "kLieferantenBestellung", "kStreckenLager", "kZielLager", "kQuellLager", "kAuftrag", "kArtikel", "fAnzahl", "fMenge" })
                columns.Columns.Add(column);
            FakeConnection db = Database((sql, p) =>
            {
                // Source bin 11 holds 4 of article 5 in entry 100, batch C1, at a unit cost of
                // 1.5.
                if (sql.StartsWith("SELECT * FROM tWarenLagerEingang WHERE kWarenLagerPlatz"))
                    return FakeConnection.Row("kWarenLagerEingang", 100, "kArtikel", 5, "kWarenLagerPlatz", 11, "fAnzahlAktuell", 4.0, "fAnzahlReserviertPickpos", 0.0,
                        "cChargenNr", "C1", "fEKEinzel", 1.5);
                if (sql.StartsWith("SELECT * FROM tWarenLagerPlatz WHERE [kWarenLagerPlatz]"))
                    return FakeConnection.Row("kWarenLagerPlatz", 11, "kWarenLager", 1);
                // The transit warehouse 3 is found from the source warehouse through kQuellLager;
                // bin 31 in warehouse 3 is of the type Normal.
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE kQuellLager"))
                    return FakeConnection.Row("kWarenLager", 3);
                if (sql.StartsWith("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager"))
                    return FakeConnection.Row("kWarenLagerPlatz", 31, "kWarenLager", 3, "kWarenLagerPlatzTyp", (int)cylatroWarenlagerplatzBase.Platztyp.Normal);
                if (sql.StartsWith("SELECT TOP 0 *"))
                    return columns;
                // The running number U-1 becomes both the order number and the supplier order's
                // own number.
                if (sql.StartsWith("UPDATE tLaufendeNummern"))
                    return FakeConnection.Row("cNummer", "U-1");
                // Every INSERT returns key 60, which is why kBestellung 60 shows up in
                // tUmlagerung.
                if (sql.StartsWith("INSERT INTO"))
                    return FakeConnection.Row("kNeu", 60);
                if (sql.StartsWith("SELECT tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName, SUM"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "4711", "cName", "Schraube", "fAnzahl", 4.0);
                if (sql.StartsWith("SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, fAnzahlAktuell FROM tWarenLagerEingang"))
                    return FakeConnection.Row("kWarenLagerEingang", 100, "kArtikel", 5, "kWarenLagerPlatz", 11, "fAnzahlAktuell", 4.0);
                return null;
            });

            // Moves everything on bin 11 to warehouse 2. nDirektOderStrecke=2 sends the transfer
            // through the transit warehouse.
            string answer = Get("/umlagerung/umlagerungsplatzupdate?kWarenLagerPlatzQuelle=11&kWarenLagerZiel=2&update=[]&nDirektOderStrecke=2&" + UserSession());

            StringAssert.Contains("Komplett umgelagert", answer);
            Assert.That(new[] { db.Inserted("tBestellung", "cBestellNr"), db.Inserted("tBestellung", "nKomplettAusgeliefert"), db.Inserted("tLieferantenBestellung", "cEigeneBestellnummer") },
                Is.EqualTo(new object[] { "U-1", 1, "U-1" }));
            // The source warehouse is 1 (the warehouse of bin 11), the transit warehouse 3 and the
            // target 2, all tied to order 60.
            Assert.That(new[] { "kQuellLager", "kStreckenLager", "kZielLager", "nStatus", "kBestellung" }.Select(c => db.Inserted("tUmlagerung", c)), Is.EqualTo(new object[] { 1, 3, 2, 2, 60 }));
            Assert.That(new[] { db.Inserted("tLieferantenBestellungPos", "kArtikel"), db.Inserted("tLieferantenBestellungPos", "fMenge") }, Is.EqualTo(new object[] { 5, 4.0 }));
            IDictionary<string, object> taken = db.Sent("UPDATE tWarenLagerEingang SET fAnzahlAktuell = fAnzahlAktuell - @fAnzahl").Single();
            IDictionary<string, object> booked = db.Sent("INSERT INTO tWarenLagerEingang (").Single();
            // All 4 leave entry 100 and are booked onto transit bin 31, keeping batch C1.
            Assert.That(new[] { taken["@kWarenLagerEingang"], taken["@fAnzahl"], booked["@kWarenLagerPlatz"], booked["@fAnzahl"], booked["@cChargenNr"] },
                Is.EqualTo(new object[] { 100, 4.0, 31, 4.0, "C1" }));
        }

        [Test]
        public void ItemConditionChangeBooksTheStockOnTheBinOverToTheArticleInTheNewCondition()
        {
            FakeConnection db = Database((sql, p) =>
            {
                // Article 4711 (kArtikel 5) is in condition 1, condition 3 is "B-Ware", and the
                // article in that condition is 6 (4711-3).
                if (sql.StartsWith("SELECT TOP 1 tArtikel.* FROM vWMSArtikel"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "4711");
                if (sql.StartsWith("SELECT tZustand.*"))
                    return FakeConnection.Row("kZustand", 3, "cName", "B-Ware");
                // Entry 100 holds 5 of article 5 on bin 11, so the requested 2 can be taken from
                // it.
                if (sql.StartsWith("SELECT tWarenLagerEingang.* FROM tWarenLagerEingang JOIN tWarenLagerPlatz"))
                    return FakeConnection.Row("kWarenLagerEingang", 100, "kArtikel", 5, "kWarenLagerPlatz", 11, "fAnzahlAktuell", 5.0, "fAnzahlReserviertPickpos", 0.0,
                        "cChargenNr", "", "fEKEinzel", 2.0);
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "4711", "kZustand", 1);
                if (sql.StartsWith("SELECT tArtikel.* FROM tArtikel JOIN tArtikelZustand"))
                    return FakeConnection.Row("kArtikel", 6, "cArtNr", "4711-3", "kZustand", 3);
                if (sql.StartsWith("SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, fAnzahlAktuell FROM tWarenLagerEingang"))
                    return FakeConnection.Row("kWarenLagerEingang", 100, "kArtikel", 5, "kWarenLagerPlatz", 11, "fAnzahlAktuell", 5.0);
                if (sql.StartsWith("UPDATE tWarenLagerEingang SET fAnzahlAktuell") || sql.StartsWith("INSERT INTO tWarenLagerEingang"))
                    return FakeConnection.Row("kNeu", 101);
                if (sql.Contains("AS fAnzahlGes"))
                    return FakeConnection.Row("fAnzahlGes", 3.0, "fAnzahlVer", 3.0, "cName", "A-01");
                return null;
            });

            // Changes 2 of 4711 on bin 11 to condition 3, with no serial numbers.
            string answer = Get("/artikelzustand/artikel?cEingabe=4711&fMenge=2&kZustand=3&kWarenLagerPlatz=11&lSeriennummern=&" + UserSession());

            StringAssert.Contains("4711-3", answer); // the new stock is that of the article in the condition
            IDictionary<string, object> taken = db.Sent("UPDATE tWarenLagerEingang SET fAnzahlAktuell = fAnzahlAktuell - @fAnzahl").Single();
            IDictionary<string, object> booked = db.Sent("INSERT INTO tWarenLagerEingang (").Single();
            // 2 leave entry 100, and 2 of article 6 are booked back onto the same bin 11.
            Assert.That(new[] { taken["@kWarenLagerEingang"], taken["@fAnzahl"], booked["@kArtikel"], booked["@kWarenLagerPlatz"], booked["@fAnzahl"] },
                Is.EqualTo(new object[] { 100, 2.0, 6, 11, 2.0 }));
        }
    }
}
