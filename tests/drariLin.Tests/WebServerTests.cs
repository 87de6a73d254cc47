using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using drariLin.Core.Net;
using NUnit.Framework;

namespace drariLin.Tests
{
    /// <summary>
    /// The web server as the tray program joins it: the Template folder's files first, then the controllers.
    /// </summary>
    [TestFixture]
    public class WebServerTests
    {
        private Server server;
        private HttpServer httpServer;

        [OneTimeSetUp]
        public void LoadModules()
        {
            // As Program.Main does before the login: the licence checks go through the framework's modules.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
        }

        [SetUp]
        public void StartServer()
        {
            string template = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Template");
            Directory.CreateDirectory(template);
            File.WriteAllText(Path.Combine(template, "wms.config.js"), "var sessionid = '{sessionid}';");

            server = new Server(IPAddress.Loopback, 0);
            httpServer = new HttpServer(server);
            httpServer.Handlers.Add(new SubstitutingFileReader());
            httpServer.Handlers.Add(new MyHttpHandler());
            server.Start();
        }

        [TearDown]
        public void StopServer()
        {
            server.Close();
        }

        private string Get(string url)
        {
            return Send("GET " + url + " HTTP/1.1\r\nHost: localhost\r\n\r\n");
        }

        private string Send(string text)
        {
            using (var client = new TcpClient("127.0.0.1", server.Port))
            using (var stream = client.GetStream())
            {
                byte[] request = Encoding.ASCII.GetBytes(text);
                stream.Write(request, 0, request.Length);
                return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            }
        }

        [Test]
        public void ClientConfigurationCarriesTheSessionOfTheRequest()
        {
            string answer = Get("/wms.config.js");

            Session session = httpServer.sessions.Values.Cast<Session>().Single();
            StringAssert.StartsWith("HTTP/1.1 200", answer);
            StringAssert.EndsWith("var sessionid = '" + session.ID + "';", answer);
            Assert.That(Get("/wms.config.js?_sessid=*" + session.ID), Does.EndWith(session.ID + "';"));
            Assert.That(httpServer.sessions.Count, Is.EqualTo(1));
        }

        [Test]
        public void FileOutsideTheTemplateFolderIsNotServed()
        {
            File.WriteAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "secret.js"), "secret");

            StringAssert.StartsWith("HTTP/1.1 404", Get("/../secret.js"));
        }

        [Test]
        public void RequestGoesToTheActionOfItsController()
        {
            StringAssert.StartsWith("HTTP/1.1 200", Get("/Index/index"));
            StringAssert.Contains("\"Error\":\"Unknown Request: Index\"", Get("/index/keine"));

            string unknown = Get("/keiner/index");
            StringAssert.StartsWith("HTTP/1.1 404", unknown);
            StringAssert.EndsWith("Controller not found", unknown);
        }

        [Test]
        public void ImageWithoutIdIsNotFoundAndWithoutDatabaseFailsPlainly()
        {
            StringAssert.StartsWith("HTTP/1.1 404", Get("/imagelist/index"));

            StringAssert.StartsWith("HTTP/1.1 500", Get("/imagelist/index?id=1"));
            StringAssert.StartsWith("HTTP/1.1 500", Send("POST /imagelist/index HTTP/1.1\r\nContent-Length: 4\r\n\r\nid=1"));
        }

        [Test]
        public void MobileLoginWithoutDatabaseFailsPlainly()
        {
            string answer = Get("/login/index?cLogin=admin&cPasswort=geheim");

            StringAssert.StartsWith("HTTP/1.1 500", answer);
            Assert.That(answer.Substring(answer.IndexOf("\r\n\r\n") + 4), Is.Not.Empty); // the reason from the database layer
        }

        private string Session()
        {
            Get("/wms.config.js");
            return "_sessid=*" + httpServer.sessions.Values.Cast<Session>().Single().ID;
        }

        private static string Body(string answer)
        {
            return answer.Substring(answer.IndexOf("\r\n\r\n") + 4);
        }

        [Test]
        public void MinusBookingStartsAtTheBinAndLooksTheBinUpInTheDatabase()
        {
            string session = Session();
            Get("/minusbuchung/lagerplatz?" + session);

            StringAssert.Contains("\"eNextStep\":0", Get("/minusbuchung/artikel?" + session));
            StringAssert.StartsWith("HTTP/1.1 500", Get("/minusbuchung/lagerplatz?cLagerPlatzName=A-01&" + session));
        }

        [Test]
        public void PlusBookingChecksBestBeforeAndBatchBeforeTheTargetBin()
        {
            string session = Session();
            StringAssert.Contains("\"eNextStep\":0", Get("/plusbuchung/init?" + session));

            StringAssert.Contains("#201000006", Get("/plusbuchung/additional?cMHD=kein&cCharge=C1&fMenge=1&" + session));
            StringAssert.Contains("\"eNextStep\":2", Get("/plusbuchung/additional?cMHD=2030-12-31&cCharge=C1&fMenge=1&" + session));
        }

        [Test]
        public void GeneralLookupsCheckTheirInputBeforeTheDatabase()
        {
            string session = Session();

            StringAssert.Contains("\"Ok\"", Get("/allgemein/clearnachschub?" + session));
            StringAssert.Contains("#201000006", Get("/allgemein/lagerplatz?kArtikel=1&cMHD=kein&" + session));
        }

        [Test]
        public void PutAwayLooksUpTheReceivingBinsOfTheWarehouse()
        {
            StringAssert.StartsWith("HTTP/1.1 500", Get("/einlagerung/index?" + Session()));
        }

        [Test]
        public void GoodsReceiptLooksTheScanUpBeforeSearchingSuppliers()
        {
            string session = Session();

            StringAssert.Contains("\"eNextStep\"", Get("/wareneingang/lieferant?" + session));
            StringAssert.StartsWith("HTTP/1.1 500", Get("/wareneingang/lieferant?cEingabe=4711&lArtikel=[]&" + session));
        }

        [Test]
        public void StocktakingListsTheOpenCountsThenChecksTheCountedQuantity()
        {
            string session = Session();
            httpServer.sessions.Values.Cast<Session>().Single()["user"] = new prireTec.classes.solsaTec.cylatroBenutzer { kBenutzer = 1 };

            StringAssert.StartsWith("HTTP/1.1 500", Get("/inventur/index?" + session));
            StringAssert.Contains("#203000154", Get("/inventur/mengeneingabe?fMenge=viele&" + session));
        }

        [Test]
        public void ArticleImagesAreReadFromTheDatabaseOnlyForArticlesAsked()
        {
            StringAssert.StartsWith("HTTP/1.1 404", Get("/image/index"));
            Assert.That(Body(Get("/image/vorschaubilder?lArtikelVorschaubild=[]")), Is.EqualTo("[]"));
            StringAssert.StartsWith("HTTP/1.1 500", Get("/image/index?id=7"));
        }

        [Test]
        public void StockInfoLooksUpOnlyTheKindsOfInputAsked()
        {
            string session = Session();

            StringAssert.Contains("#204000013", Get("/info/eingabe?cEingabeInfo=A-01&nAuswahl=3&" + session));
            StringAssert.StartsWith("HTTP/1.1 500", Get("/info/eingabe?cEingabeInfo=A-01&nAuswahl=2&" + session));
        }

        [Test]
        public void SessionCheckKnowsTheSessionsOfThisServer()
        {
            Get("/wms.config.js");
            string id = httpServer.sessions.Values.Cast<Session>().Single().ID;

            string answer = Get("/validate/session?session=" + id);
            StringAssert.Contains("\"IsValid\":true", answer);
            StringAssert.Contains("\"APP_WMS_MHD\":false", answer); // the licence server stand-in refuses
            StringAssert.Contains("\"IsValid\":false", Get("/validate/session?session=unbekannt"));
        }
    }
}
