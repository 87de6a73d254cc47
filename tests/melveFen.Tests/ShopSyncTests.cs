using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Classes.dbeS;
using melveFen.Classes.solsaTecEx;
using melveFen.ControllerClasses.WebShop.Sortimentverwaltung;
using melveFen.Classes.Startup;
using melveFen.WawiKern;
using NUnit.Framework;
using prireTec.classes.ConnectorClasses.AdditionalClasses;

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
                if (sql.StartsWith("SELECT kShop, cName FROM dbo.tShop"))
                    return Tabelle(new[] { "kShop", "cName" }, new object[] { 3, "Hauptshop" }, new object[] { 5, "Zweitshop" });
                if (sql.StartsWith("SELECT kEbayuser, Name FROM dbo.ebay_user"))
                    return Tabelle(new[] { "kEbayuser", "Name" }, new object[] { 8, "haendler" });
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
            _shop.Antwort = anfrage => Antwort("ErrorInternal", "xsd:string", "Bestellung unbekannt");

            Assert.That(new cylatroRechnungEx().ErstelleRechnung(9, out int kRechnung), Is.False);

            Assert.That(kRechnung, Is.EqualTo(0));
            Assert.That(_fake.Statements.Any(s => s.Key.StartsWith("INSERT") || s.Key.StartsWith("UPDATE")), Is.False);
            NameValueCollection anfrage = _shop.Anfragen.Single();
            Assert.That(anfrage["kInetBestellung"], Is.EqualTo("55"));
            Assert.That(anfrage["userID"], Is.EqualTo("sync"));
            Assert.That(_shop.Pfade.Single(), Is.EqualTo("/dbeS/CreateInvoice_xml.php"));
        }

        [Test]
        public void CreateInvoice_GivesTheShopsMessageOnSuccess_AndRefusesAShopWithoutAddress()
        {
            _shop.Antwort = anfrage => Antwort("Ok", "xsd:string", "Rechnung im Shop angelegt");

            Assert.That(new WebSyncXml(3).createInvoice(55, 1, out string cMeldung), Is.True);
            Assert.That(cMeldung, Is.EqualTo("Rechnung im Shop angelegt"));

            Assert.That(new WebSyncXml(4).createInvoice(56, 1, out cMeldung), Is.False);
            Assert.That(cMeldung, Does.Contain("keine gültige Adresse"));
            Assert.That(_shop.Anfragen.Count, Is.EqualTo(1));
        }

        [Test]
        public void UploadDlg_ListsTheOrdersFilesFromTheShop_AndSavesTheCheckedOnes()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "i33_uploads_" + Guid.NewGuid().ToString("N"));
            _shop.Antwort = anfrage => anfrage["eRequest"] == "1"
                ? Antwort("Ok", "ArrayOfSystemFile", "<SystemFile><cFilename>logo.png</cFilename><kFileID>7</kFileID><nBytes>3</nBytes></SystemFile>"
                    + "<SystemFile><cFilename>text.pdf</cFilename><kFileID>8</kFileID><nBytes>5</nBytes></SystemFile>")
                : Antwort("Ok", "SystemFile", "<bData>" + Convert.ToBase64String(new byte[] { 1, 2, 3 }) + "</bData><cFilename>logo.png</cFilename><kFileID>7</kFileID>");
            try
            {
                using (var dlg = new melveFen.Forms.Upload.UploadDlg(3, 9))
                {
                    dlg.Show();
                    var liste = (System.Windows.Forms.ListView)dlg.Controls.Find("lvDateien", true)[0];
                    Assert.That(liste.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text), Is.EqualTo(new[] { "logo.png", "text.pdf" }));
                    Assert.That(_shop.Anfragen[0]["kBestellung"], Is.EqualTo("55"));
                    Assert.That(_shop.Pfade[0], Is.EqualTo("/dbeS/UploadFiles_xml.php"));

                    liste.Items[0].Checked = true;
                    dlg.Controls.Find("txtSpeicherpfad", true)[0].Text = ordner;
                    ((System.Windows.Forms.Button)dlg.Controls.Find("btnHerunterladen", true)[0]).PerformClick();

                    Assert.That(File.ReadAllBytes(Path.Combine(ordner, "logo.png")), Is.EqualTo(new byte[] { 1, 2, 3 }));
                    Assert.That(_shop.Anfragen.Last()["kFileID"], Is.EqualTo("7"));
                    Assert.That(liste.Items[0].SubItems[2].Text, Is.EqualTo("Heruntergeladen"));
                    Assert.That(liste.Items[1].SubItems[2].Text, Is.EqualTo("Bereit"));
                }
            }
            finally
            {
                if (Directory.Exists(ordner))
                    Directory.Delete(ordner, true);
            }
        }

        [Test]
        public void ConnectorLicence_LeavesTheMultishopLicenceOff_AsTheLicenceServerRefusesIt()
        {
            ConnectorMultiShopLicence.MultishopLizenzAktiv = true;
            WawiKernStartup.Run(0, false);
            IStartupHook hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "ConnectorLicence");

            hook.Run()();

            Assert.That(ConnectorMultiShopLicence.MultishopLizenzAktiv, Is.False);
        }

        [Test]
        public void ConnectionFactory_RefusesAShopWhoseConnectorCannotBeReached_OrThatNamesNoAddress()
        {
            var frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            int port = ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            var shop = new prireTec.classes.solsaTec.drameTor { kShop = 4, cServerWeb = "http://localhost:" + port + "/", cPasswortWeb = "token" };

            Assert.That(ControllerClasses.Connector.Abgleich.ConnectionFactory.GetConnection(shop, out var connector, out string fehler), Is.False);
            Assert.That(connector, Is.Null);
            StringAssert.Contains("nicht erreichbar", fehler);

            shop.cServerWeb = "";
            Assert.That(ControllerClasses.Connector.Abgleich.ConnectionFactory.GetConnection(shop, out _, out fehler), Is.False);
            StringAssert.Contains("keine gültige Adresse", fehler);
        }

        [Test]
        public void WebShopSortimentverwaltung_TakesOverTheAssortmentOfTheChosenShop_AndWithPicturesThoseOfTheChosenEbayAccount()
        {
            using (var form = new WebShopSortimentVerwaltungForm(WebShopSortimentVerwaltungController.CreateViewModel()))
            {
                form.Show();
                var shops = (System.Windows.Forms.ListBox)form.Controls.Find("lbWebShops", true)[0];
                var uebernehmen = (System.Windows.Forms.Button)form.Controls.Find("btnUebernehmen", true)[0];
                Assert.That(shops.Items.Count, Is.EqualTo(2));

                shops.SelectedIndex = 1;
                var sortimentVon = (System.Windows.Forms.ComboBox)form.Controls.Find("cbSortimentVon", true)[0];
                var bilderVon = (System.Windows.Forms.ComboBox)form.Controls.Find("cbBilderVon", true)[0];
                Assert.That(sortimentVon.Items.Cast<object>().Select(o => o.ToString()), Is.EqualTo(new[] { "Hauptshop" }));
                Assert.That(bilderVon.Items.Cast<object>().Select(o => o.ToString()), Is.EqualTo(new[] { "Hauptshop", "eBay: haendler" }));
                Assert.That(uebernehmen.Enabled, Is.False);

                sortimentVon.SelectedIndex = 0;
                ((System.Windows.Forms.CheckBox)form.Controls.Find("chkBilder", true)[0]).Checked = true;
                Assert.That(uebernehmen.Enabled, Is.False);
                bilderVon.SelectedIndex = 1;
                uebernehmen.PerformClick();
            }

            IDictionary<string, object> sortiment = _fake.Sent("INSERT INTO dbo.tArtikelShop").Single();
            Assert.That(sortiment["@kShopZiel"], Is.EqualTo(5));
            Assert.That(sortiment["@kShopQuelle"], Is.EqualTo(3));
            Assert.That(_fake.Sent("INSERT INTO dbo.tArtikelBildPlattform").Single()["@EbayUserToAdoptFrom"], Is.EqualTo(8));
            Assert.That(_fake.Sent("INSERT INTO tKategorieBildPlattform").Single()["@ShopToAdoptFor"], Is.EqualTo(5));
        }

        [Test]
        public void PlattformAbgleichForm_Opens_AndItsShopButtonRunsTheShopSync()
        {
            using (var form = new melveFen.ControllerClasses.Abgleich.PlattformAbgleichForm())
            {
                int shopAbgleich = 0;
                form.ShopAbgleichAction.Run += (sender, e) => shopAbgleich++;
                form.Show();

                Assert.That(form.Text, Is.EqualTo("Abgleich"));
                ((System.Windows.Forms.Button)form.Controls.Find("btnShopAbgleich", true)[0]).PerformClick();
                Assert.That(shopAbgleich, Is.EqualTo(1));
            }
        }

        [Test]
        public void OnlineshopAbgleichFooter_AllowsOnlyCancelWhileTheSyncRuns_AndOnlyCloseAfterIt()
        {
            using (var form = new System.Windows.Forms.Form())
            using (var footer = new melveFen.Forms.OnlineshopAbgleich.Controls.OnlineshopAbgleichFooterControl())
            {
                form.Controls.Add(footer);
                form.Show();
                var schliessen = form.Controls.Find("btnClose", true)[0];
                var abbrechen = form.Controls.Find("btnCancel", true)[0];

                footer.AbgleichStarted();
                Assert.That((schliessen.Enabled, abbrechen.Enabled), Is.EqualTo((false, true)));

                footer.AbgleichStopped();
                Assert.That((schliessen.Enabled, abbrechen.Enabled), Is.EqualTo((true, false)));
                Assert.That(form.Controls.Find("lblDauer", true)[0].Text, Does.Match(@"^\d\d:\d\d:\d\d$"));
            }
        }

        private static DataTable Tabelle(string[] spalten, params object[][] zeilen)
        {
            var tabelle = new DataTable();
            foreach (string spalte in spalten)
                tabelle.Columns.Add(spalte, typeof(object));
            foreach (object[] zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }

        /// <summary>The shop's answer: a ResponseData with the code and the payload of the XML type given.</summary>
        private static string Antwort(string code, string typ, string daten)
        {
            return "<ResponseData xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
                + "<nCode>" + code + "</nCode><oData xsi:type=\"" + typ + "\">" + daten + "</oData></ResponseData>";
        }

        /// <summary>A shop on this machine: it keeps each form it is sent and answers with the test's XML.</summary>
        private sealed class LokalerShop : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();

            public readonly List<NameValueCollection> Anfragen = new List<NameValueCollection>();
            public readonly List<string> Pfade = new List<string>();
            public Func<NameValueCollection, string> Antwort = anfrage => "";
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

                    NameValueCollection anfrage;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        anfrage = HttpUtility.ParseQueryString(reader.ReadToEnd());
                    }

                    Anfragen.Add(anfrage);
                    Pfade.Add(context.Request.Url.AbsolutePath);
                    byte[] antwort = Encoding.UTF8.GetBytes(Antwort(anfrage));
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
