using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using melveFen.Classes.dbeS;
using melveFen.Classes.solsaTecEx;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The shops (Classes/dbeS, ControllerClasses/Connector, ControllerClasses/WebShop): the exchange with an online
    /// shop goes to the address of the shop's record, here a local shop that answers as the test tells it.
    /// </summary>
    [TestFixture]
    public class ShopSyncTests
    {
        private FakeConnection _fake;
        private LokalerShop _shop;

        [SetUp]
        public void SetUp()
        {
            _shop = new LokalerShop();
            _fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT cServerWeb, cBenutzerWeb, cPasswortWeb FROM dbo.tShop"))
                    return Equals(parameters["@kShop"], 3)
                        ? FakeConnection.Row("cServerWeb", _shop.Adresse + "/", "cBenutzerWeb", "sync", "cPasswortWeb", "geheim")
                        : FakeConnection.Row("cServerWeb", "", "cBenutzerWeb", "", "cPasswortWeb", "");
                if (sql.StartsWith("SELECT * FROM tBestellung WHERE"))
                    return FakeConnection.Row("kBestellung", parameters["@pk0"], "tRechnung_kRechnung", 0, "cModulID", "za_shop_cylatro",
                        "kInetBestellung", 55, "kShop", 3, "kSprache", 1);
                return null;
            });
            prireTec.DB.Verbindung = () => _fake;
        }

        [TearDown]
        public void TearDown()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _shop.Dispose();
        }

        [Test]
        public void ErstelleRechnung_ReportsTheShopOrderToTheShop_AndStopsWhenTheShopRefuses()
        {
            _shop.Antwort = "<ResponseData><nCode>ErrorInternal</nCode><oData xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" "
                + "xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xsi:type=\"xsd:string\">Bestellung unbekannt</oData></ResponseData>";

            Assert.That(new cylatroRechnungEx().ErstelleRechnung(9, out int kRechnung), Is.False);

            Assert.That(kRechnung, Is.EqualTo(0));
            Assert.That(_fake.Statements.Any(s => s.Key.StartsWith("INSERT") || s.Key.StartsWith("UPDATE")), Is.False);
            NameValueCollection anfrage = _shop.Anfragen.Single();
            Assert.That(anfrage["action"], Is.EqualTo("createInvoice"));
            Assert.That(anfrage["kInetBestellung"], Is.EqualTo("55"));
            Assert.That(anfrage["userID"], Is.EqualTo("sync"));
            Assert.That(_shop.Pfade.Single(), Is.EqualTo("/dbeS/"));
        }

        [Test]
        public void CreateInvoice_GivesTheShopsMessageOnSuccess_AndRefusesAShopWithoutAddress()
        {
            _shop.Antwort = "<ResponseData><cToken>t</cToken><nCode>Ok</nCode><oData xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" "
                + "xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xsi:type=\"xsd:string\">Rechnung im Shop angelegt</oData></ResponseData>";

            Assert.That(new WebSyncXml(3).createInvoice(55, 1, out string cMeldung), Is.True);
            Assert.That(cMeldung, Is.EqualTo("Rechnung im Shop angelegt"));

            Assert.That(new WebSyncXml(4).createInvoice(56, 1, out cMeldung), Is.False);
            Assert.That(cMeldung, Does.Contain("keine gültige Adresse"));
            Assert.That(_shop.Anfragen.Count, Is.EqualTo(1));
        }

        /// <summary>A shop on this machine: it keeps each form it is sent and answers with the test's XML.</summary>
        private sealed class LokalerShop : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();

            public readonly List<NameValueCollection> Anfragen = new List<NameValueCollection>();
            public readonly List<string> Pfade = new List<string>();
            public string Antwort = "";
            public readonly string Adresse;

            public LokalerShop()
            {
                var frei = new TcpListener(IPAddress.Loopback, 0);
                frei.Start();
                int port = ((IPEndPoint)frei.LocalEndpoint).Port;
                frei.Stop();
                Adresse = "http://localhost:" + port;
                _listener.Prefixes.Add(Adresse + "/");
                _listener.Start();
                Task.Run(Bedienen);
            }

            private void Bedienen()
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = _listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        Anfragen.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
                    }

                    Pfade.Add(context.Request.Url.AbsolutePath);
                    byte[] antwort = Encoding.UTF8.GetBytes(Antwort);
                    context.Response.ContentType = "text/xml";
                    context.Response.OutputStream.Write(antwort, 0, antwort.Length);
                    context.Response.Close();
                }
            }

            public void Dispose()
            {
                _listener.Close();
            }
        }
    }
}
