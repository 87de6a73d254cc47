/*
 * Runs the online-shop exchange through LokalerShop, an HttpListener on a free loopback port.
 * LokalerShop records each posted form and its path and replies with XML that the test's Antwort
 * delegate builds. The record layer's SQL goes to a FakeConnection, whose tShop rows point
 * cServerWeb at that listener. Action connections and the sync log are NSubstitute
 * IDatabaseConnection objects. MitShopaktionen starts the core and installs a message service that
 * answers every yes/no question with Yes. ImDialog, Idle handlers and WinForms timers drive the
 * modal dialogs from inside the UI message loop. SetUp and TearDown build and restore the fake,
 * the listener and the connection state for each test.
 */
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
using System.Xml.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Data.SqlClient;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Database;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using CYLATRO.Wawi.Sync.Core.Services;
using melveFen.ControllerClasses;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.FehlerhafteBestellungen;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.Kunden;
using NSubstitute;
using prireTec.BusinessLayer.Shopverwaltung;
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
        /// <summary>
        /// SetUp builds a new fake for each test. Some tests replace it with their own fake for the
        /// length of the test.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// SetUp creates a new listener on a new port for each test, and TearDown disposes of it.
        /// </summary>
        private LokalerShop _shop;

        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            // stand is created first, and TearDown resets it last.
            _stand = new Verbindungsstand();
            _shop = new LokalerShop();
            _fake = new FakeConnection((sql, parameters) =>
            {
                // Only shop 3 gets the listener's address and credentials, and any other kShop
                // gets an empty address. For example, shop 4 in the CreateInvoice test is refused
                // as having no address. Equals compares boxed values, so the parameter must be an
                // int 3; a long 3 would not match.
                if (sql.StartsWith("SELECT cServerWeb, cBenutzerWeb, cPasswortWeb FROM dbo.tShop"))
                    return Equals(parameters["@kShop"], 3)
                        ? FakeConnection.Row("cServerWeb", _shop.Adresse + "/", "cBenutzerWeb", "sync", "cPasswortWeb", "geheim")
                        : FakeConnection.Row("cServerWeb", "", "cBenutzerWeb", "", "cPasswortWeb", "");
                if (sql.StartsWith("SELECT kShop, cName FROM dbo.tShop"))
                    return Tabelle(new[] { "kShop", "cName" }, new object[] { 3, "Hauptshop" }, new object[] { 5, "Zweitshop" });
                if (sql.StartsWith("SELECT kEbayuser, Name FROM dbo.ebay_user"))
                    return Tabelle(new[] { "kEbayuser", "Name" }, new object[] { 8, "haendler" });
                // This exact match lists three shops: shop 3 of type 3, the blocked shop 6 and the
                // open shop 4 of type 4. Shop 4's address ends in /connector. That path is what
                // the connector sync test expects to be the only one asked.
                if (sql == "SELECT * FROM tShop")
                    return Tabelle(new[] { "kShop", "cName", "nTyp", "nGesperrt", "cServerWeb", "cPasswortWeb" },
                        new object[] { 3, "Hauptshop", 3, 0, _shop.Adresse + "/", "" },
                        new object[] { 6, "Gesperrt", 4, 1, _shop.Adresse + "/gesperrt", "token" },
                        new object[] { 4, "Connectorshop", 4, 0, _shop.Adresse + "/connector", "token" });
                // A load by primary key returns a row carrying the key it was asked for in @pk0.
                if (sql.StartsWith("SELECT * FROM tShop WHERE"))
                    return FakeConnection.Row("kShop", parameters["@pk0"], "cName", "Hauptshop", "nTyp", 3, "nGesperrt", 0);
                // The customer row returns the requested customer and shop keys. Its name, group 2
                // and shop customer number S-11 are what the activation test expects in tKunde and
                // tInetKundeShop.
                if (sql.StartsWith("SELECT * FROM tInetKunde WHERE"))
                    return FakeConnection.Row("kInetKunde", parameters["@pk0"], "kShop", parameters["@pk1"], "cNachname", "Müller", "cVorname", "Anna",
                        "cMail", "anna@example.org", "kKundenGruppe", 2, "cKundenNr", "S-11");
                // The next number is K-100, which a new customer gets as cKundenNr.
                if (sql.StartsWith("EXEC [spGetNextNummer]"))
                    return FakeConnection.Row("cNummer", "K-100");
                if (sql.StartsWith("SELECT TOP 0 * FROM tKunde"))
                    return Tabelle(new[] { "kKunde", "cKundenNr", "cName", "cVorname", "cMail", "kKundenGruppe", "dErstellt" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tInetKundeShop"))
                    return Tabelle(new[] { "kInetKunde", "kShop", "kKunde", "cShopKundenNr", "kKundenGruppe" });
                // The new customer is given key 42, which then goes into tInetKundeShop.
                if (sql.StartsWith("INSERT INTO tKunde"))
                    return FakeConnection.Row("kKunde", 42);
                if (sql.StartsWith("SELECT COUNT(*) FROM tInetKundeShop"))
                    return FakeConnection.Row("n", 0);
                // Each order comes back with the key it was asked for, no invoice yet, shop-order
                // number 55 and shop 3. The invoice test expects 55 to be posted to the shop.
                if (sql.StartsWith("SELECT * FROM tBestellung WHERE"))
                    return FakeConnection.Row("kBestellung", parameters["@pk0"], "tRechnung_kRechnung", 0, "cModulID", "za_shop_cylatro",
                        "kInetBestellung", 55, "kShop", 3, "kSprache", 1);
                // The shop's faulty orders 21 and 24 of shop 3 (the take-over's records, 24's positions unreadable); order 22 the
                // Wawi took over before.
                if (sql.StartsWith("SELECT * FROM dbo.tInetBestellung WHERE"))
                    return Equals(parameters["@kInetBestellung"], 21) || Equals(parameters["@kInetBestellung"], 24) ? FakeConnection.Row("kInetBestellung", 21, "kShop", 3, "cBestellNr", "B-7", "dErstellt", new DateTime(2026, 12, 1),
                        "cRechnungName", "Müller", "cRechnungVorname", "Anna", "cRechnungStrasse", "Hauptstr. 1", "cRechnungPLZ", "10115", "cRechnungOrt", "Berlin",
                        "cRechnungLand", "Deutschland", "cRechnungMail", "anna@example.org", "cLieferStrasse", "", "cKommentar", "") : null;
                // This check must come before the general positions query below, or order 24 would
                // get readable positions.
                if (sql.StartsWith("SELECT * FROM dbo.tInetBestellungPos") && Equals(parameters["@kInetBestellung"], 24))
                    throw new InvalidOperationException("Position unlesbar");
                if (sql.StartsWith("SELECT * FROM dbo.tInetBestellungPos"))
                    return Tabelle(new[] { "cArtNr", "cName", "fAnzahl", "fVKNetto", "fMwSt" }, new object[] { "X-9", "Geschenkpapier", 1m, 2m, 19m });
                if (sql.StartsWith("SELECT * FROM tKundenGruppe"))
                    return Tabelle(new[] { "kKundenGruppe", "nStandard" }, new object[] { 2, 1 });
                // Any statement not matched so far that contains "nStandard = 1" gets the default
                // language row.
                if (sql.Contains("nStandard = 1"))
                    return FakeConnection.Row("kSprache", 1, "nStandard", 1);
                // Parameter names are compared with their '@' trimmed, so the match works with or
                // without the prefix. Only shop order 22 counts as already taken over.
                if (sql.Contains("WHERE tAuftrag.kShopauftrag = @ShopauftragId"))
                    return FakeConnection.Row("n", parameters.Any(p => p.Key.TrimStart('@') == "ShopauftragId" && Equals(p.Value, 22)) ? 1 : 0);
                // Every other count answers 0.
                if (sql.StartsWith("SELECT COUNT(*)"))
                    return FakeConnection.Row("n", 0);
                // The Position, Adresse and Text layout checks must come before the plain
                // Verkauf.tAuftrag check. "SELECT TOP 0 * FROM Verkauf.tAuftrag" is a prefix of
                // all three and would otherwise catch them.
                if (sql.StartsWith("SELECT TOP 0 * FROM Verkauf.tAuftragPosition"))
                    return Tabelle(new[] { "kAuftragPosition", "kAuftrag", "kArtikel", "nType", "cArtNr", "cName", "fAnzahl", "fVkNetto", "fMwSt" });
                if (sql.StartsWith("SELECT TOP 0 * FROM Verkauf.tAuftragAdresse"))
                    return Tabelle(new[] { "kAuftrag", "nTyp", "kKunde", "cName", "cStrasse" });
                if (sql.StartsWith("SELECT TOP 0 * FROM Verkauf.tAuftragText"))
                    return Tabelle(new[] { "kAuftrag", "cAnmerkung" });
                if (sql.StartsWith("SELECT TOP 0 * FROM Verkauf.tAuftrag"))
                    return Tabelle(new[] { "kAuftrag", "kKunde", "kShop", "kShopauftrag", "cAuftragsNr", "cExterneAuftragsnummer" });
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftragPosition"))
                    return FakeConnection.Row("kAuftragPosition", 1);
                // The new order is given key 99.
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftrag ("))
                    return FakeConnection.Row("kAuftrag", 99);
                return null;
            });
            // The prireTec namespace is named in full here, as in every other use of DB in this
            // file.
            prireTec.DB.Verbindung = () => _fake;
        }

        [TearDown]
        public void TearDown()
        {
            // The factory is reset to DB.ConnectionFactory rather than to a value saved in SetUp.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            // Disposing the listener ends its serving loop.
            _shop.Dispose();
            _stand.Zuruecksetzen();
        }

        /// <summary>Runs the main program's entry point; its dialog, once shown, is worked by the test and closed.</summary>
        private static void ImDialog<T>(Func<QuadeDor.CQuadeDor, int> einsprung, Action<T> arbeit) where T : System.Windows.Forms.Form
        {
            // An assertion that fails inside the dialog is kept here and thrown again after the
            // dialog has closed.
            Exception fehler = null;
            EventHandler idle = null;
            // The entry point blocks while its dialog is open, so the work runs from Idle. Before
            // the dialog of type T is visible, the handler does nothing. After that it removes
            // itself, runs the work once and closes the dialog even if the work threw, so that the
            // entry point can return.
            idle = (sender, e) =>
            {
                var dlg = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                System.Windows.Forms.Application.Idle -= idle;
                try
                {
                    arbeit(dlg);
                }
                catch (Exception ex)
                {
                    fehler = ex;
                }
                dlg.Close();
            };
            System.Windows.Forms.Application.Idle += idle;
            try
            {
                // The entry point is expected to return 0.
                Assert.That(einsprung(new QuadeDor.CQuadeDor()), Is.EqualTo(0));
            }
            finally
            {
                System.Windows.Forms.Application.Idle -= idle;
            }
            // ExceptionDispatchInfo throws the exception again with its original stack trace.
            if (fehler != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(fehler).Throw();
        }

        [Test]
        public void ErstelleRechnung_ReportsTheShopOrderToTheShop_AndStopsWhenTheShopRefuses()
        {
            // The shop answers every request with an error code and a message.
            _shop.Antwort = anfrage => Antwort("ErrorInternal", "xsd:string", "Bestellung unbekannt");

            // The fake answers order 9 with shop-order number 55 of shop 3, which the shop does
            // not know.
            Assert.That(new cylatroRechnungEx().ErstelleRechnung(9, out int kRechnung), Is.False);

            Assert.That(kRechnung, Is.EqualTo(0));
            // No INSERT or UPDATE was recorded, so the refusal came before anything was written.
            Assert.That(_fake.Statements.Any(s => s.Key.StartsWith("INSERT") || s.Key.StartsWith("UPDATE")), Is.False);
            NameValueCollection anfrage = _shop.Anfragen.Single();
            Assert.That(anfrage["kInetBestellung"], Is.EqualTo("55"));
            // userID is the shop's cBenutzerWeb from the credentials query.
            Assert.That(anfrage["userID"], Is.EqualTo("sync"));
            // Pfade holds the URL path without the host, for example
            // "/dbeS/CreateInvoice_xml.php".
            Assert.That(_shop.Pfade.Single(), Is.EqualTo("/dbeS/CreateInvoice_xml.php"));
        }

        [Test]
        public void CreateInvoice_GivesTheShopsMessageOnSuccess_AndRefusesAShopWithoutAddress()
        {
            _shop.Antwort = anfrage => Antwort("Ok", "xsd:string", "Rechnung im Shop angelegt");

            // Shop 3 succeeds, and the message is the text of the answer's oData.
            Assert.That(new WebSyncXml(3).createInvoice(55, 1, out string cMeldung), Is.True);
            Assert.That(cMeldung, Is.EqualTo("Rechnung im Shop angelegt"));

            // Shop 4 gets an empty address from the fake and is refused.
            Assert.That(new WebSyncXml(4).createInvoice(56, 1, out cMeldung), Is.False);
            Assert.That(cMeldung, Does.Contain("keine gültige Adresse"));
            // The request count is still 1, so shop 4's refusal sent nothing to the shop.
            Assert.That(_shop.Anfragen.Count, Is.EqualTo(1));
        }

        [Test]
        public void CYLATRO_Uploads_ListsTheOrdersFilesFromTheShop_AndSavesTheCheckedOnes()
        {
            // The folder name includes a Guid, so parallel or repeated runs do not collide.
            // finally removes the folder.
            string ordner = Path.Combine(Path.GetTempPath(), "i33_uploads_" + Guid.NewGuid().ToString("N"));
            // A request with eRequest "1" gets the list of two files. Any other request gets
            // logo.png with the base64 of the bytes 1, 2 and 3.
            _shop.Antwort = anfrage => anfrage["eRequest"] == "1"
                ? Antwort("Ok", "ArrayOfSystemFile", "<SystemFile><cFilename>logo.png</cFilename><kFileID>7</kFileID><nBytes>3</nBytes></SystemFile>"
                    + "<SystemFile><cFilename>text.pdf</cFilename><kFileID>8</kFileID><nBytes>5</nBytes></SystemFile>")
                : Antwort("Ok", "SystemFile", "<bData>" + Convert.ToBase64String(new byte[] { 1, 2, 3 }) + "</bData><cFilename>logo.png</cFilename><kFileID>7</kFileID>");
            try
            {
                // The posted kBestellung is expected to be 55, the shop-order number that the
                // fake's order row carries.
                ImDialog<melveFen.Forms.Upload.UploadDlg>(quadeDor => quadeDor.CYLATRO_Uploads("127.0.0.1,1", "eazybusiness", "sa", "x", 3, 9, 1), dlg =>
                {
                    // Controls.Find with true searches nested controls as well.
                    var liste = (System.Windows.Forms.ListView)dlg.Controls.Find("lvDateien", true)[0];
                    Assert.That(liste.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text), Is.EqualTo(new[] { "logo.png", "text.pdf" }));
                    Assert.That(_shop.Anfragen[0]["kBestellung"], Is.EqualTo("55"));
                    Assert.That(_shop.Pfade[0], Is.EqualTo("/dbeS/UploadFiles_xml.php"));

                    // Only the first file is checked, and so only the first file is downloaded.
                    liste.Items[0].Checked = true;
                    dlg.Controls.Find("txtSpeicherpfad", true)[0].Text = ordner;
                    ((System.Windows.Forms.Button)dlg.Controls.Find("btnHerunterladen", true)[0]).PerformClick();

                    // The decoded bytes land in the chosen folder under the file's name.
                    Assert.That(File.ReadAllBytes(Path.Combine(ordner, "logo.png")), Is.EqualTo(new byte[] { 1, 2, 3 }));
                    // The last request names file 7, the file that was checked.
                    Assert.That(_shop.Anfragen.Last()["kFileID"], Is.EqualTo("7"));
                    Assert.That(liste.Items[0].SubItems[2].Text, Is.EqualTo("Heruntergeladen"));
                    // The file that was not checked keeps its ready state.
                    Assert.That(liste.Items[1].SubItems[2].Text, Is.EqualTo("Bereit"));
                });
            }
            finally
            {
                if (Directory.Exists(ordner))
                    Directory.Delete(ordner, true);
            }
        }

        [Test]
        public void CYLATRO_Downloads_SavesANewDownloadOfTheArticle_WithItsCheckedLimits_TheChosenLanguagesTexts_ItsDescriptionFromTheHtmlEditor_AndTheChosenShop()
        {
            // This test uses its own fake for the article's download. The table answers follow the
            // same prefix rule as elsewhere: tDownloadSprache and tDownloadShop are checked before
            // the shorter tDownload. The new download gets key 12, and every count answers 0.
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql == "SELECT * FROM tShop")
                    return Tabelle(new[] { "kShop", "cName" }, new object[] { 3, "Hauptshop" }, new object[] { 5, "Zweitshop" });
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return Tabelle(new[] { "kSprache", "cNameDeu" }, new object[] { 1, "Deutsch" }, new object[] { 2, "Englisch" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tDownloadSprache"))
                    return Tabelle(new[] { "kDownload", "kSprache", "cName", "cBeschreibung" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tDownloadShop"))
                    return Tabelle(new[] { "kDownload", "kShop" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tArtikelDownload"))
                    return Tabelle(new[] { "kArtikel", "kDownload" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tDownload"))
                    return Tabelle(new[] { "kDownload", "cPfad", "nAnzahl", "nSort", "nTage", "dErstellt" });
                if (sql.StartsWith("INSERT INTO tDownload ("))
                    return FakeConnection.Row("kDownload", 12);
                if (sql.StartsWith("SELECT COUNT(*)"))
                    return FakeConnection.Row("n", 0);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // Article 7 is passed with download 0, which opens the dialog for a new download.
                ImDialog<melveFen.Forms.Download.DownloadDlg>(quadeDor => quadeDor.CYLATRO_Downloads("127.0.0.1,1", "eazybusiness", "sa", "x", 7, 0, 1), dlg =>
                {
                    // Feld finds a named control anywhere in the dialog and casts it to the
                    // requested type.
                    T Feld<T>(string name) where T : System.Windows.Forms.Control => (T)dlg.Controls.Find(name, true)[0];
                    Feld<System.Windows.Forms.TextBox>("txtDatei").Text = "handbuch.pdf";
                    // Index 1 is the second language from tSpracheUsed, kSprache 2.
                    Feld<System.Windows.Forms.ComboBox>("cbSprache").SelectedIndex = 1;
                    Feld<System.Windows.Forms.TextBox>("txtName").Text = "Manual";
                    // The description goes through the program's HTML editor (the older one where the editor page is missing).
                    Feld<System.Windows.Forms.TextBox>("txtBeschreibung").Text = "<p>Größe&nbsp;XL</p>";
                    // Idle fires while the editor is still opening, and the null checks make those
                    // calls do nothing. Once the editor is visible, its footer's OK button is
                    // pressed.
                    EventHandler editorOk = (sender, e) =>
                    {
                        var editor = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Visible && f is melveFen.Forms.HTMLEdit.IHtmlEditor);
                        ((privaNix.cylatroDialogFooter)editor?.Controls.Find("cylatroDialogFooter1", true).Single())?.getButton(privaNix.cylatroFooterType.OK).PerformClick();
                    };
                    // The handler is removed only in finally. Until then it keeps firing while the
                    // editor runs modally.
                    System.Windows.Forms.Application.Idle += editorOk;
                    try
                    {
                        Feld<System.Windows.Forms.Button>("btnHtmlEditor").PerformClick();
                    }
                    finally
                    {
                        System.Windows.Forms.Application.Idle -= editorOk;
                    }
                    // Index 1 is Zweitshop, shop 5.
                    Feld<System.Windows.Forms.ComboBox>("cbOnlineshop").SelectedIndex = 1;
                    Feld<System.Windows.Forms.CheckBox>("chkAnzahl").Checked = true;
                    // The count is used because chkAnzahl is checked. The days value of 30 is set,
                    // but its box stays unchecked, so 0 is expected to be stored.
                    Feld<System.Windows.Forms.NumericUpDown>("numAnzahl").Value = 3;
                    Feld<System.Windows.Forms.NumericUpDown>("numTage").Value = 30;
                    Feld<System.Windows.Forms.Button>("btnOk").PerformClick();

                    Assert.That(dlg.DialogResult, Is.EqualTo(System.Windows.Forms.DialogResult.OK));
                });

                var download = fake.Sent("INSERT INTO tDownload (").Single();
                // The first three positional parameters of the insert are the path, the count of 3
                // and the days, 0.
                Assert.That(new[] { download["@p0"], download["@p1"], download["@p2"] }, Is.EqualTo(new object[] { "handbuch.pdf", 3, 0 }), "the path, 3 downloads, the days unchecked");
                // The text of the second language is saved with its description after the HTML
                // editor has run. Expected there: "Größe" as "Gr&ouml;&szlig;e" and the &nbsp;
                // kept as it is.
                Assert.That(fake.Sent("INSERT INTO tDownloadSprache").Single().Values, Is.EquivalentTo(new object[] { 12, 2, "Manual", "<p>Gr&ouml;&szlig;e&nbsp;XL</p>" }));
                Assert.That(fake.Sent("INSERT INTO tDownloadShop").Single().Values, Is.EquivalentTo(new object[] { 12, 5 }));
                Assert.That(fake.Sent("INSERT INTO tArtikelDownload").Single().Values, Is.EquivalentTo(new object[] { 7, 12 }));
            }
            finally
            {
                // The cached columns of the download tables are cleared here, because this test
                // gave them fake layouts.
                var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                lock (spalten)
                {
                    foreach (string tabelle in new[] { "tDownload", "tDownloadSprache", "tDownloadShop", "tArtikelDownload" })
                        spalten.Remove(tabelle);
                }
            }
        }

        [Test]
        public void DownloadDlg_AnExistingDownload_ShowsTheChosenLanguagesTexts_AndChangesItsRowsWithoutANewShopOrArticleLink()
        {
            // Download 12 of article 7 exists with a German and an English text. Every count
            // answers 1, unlike the 0 of the new-download test, and this run expects only UPDATE
            // statements.
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql == "SELECT * FROM tShop")
                    return Tabelle(new[] { "kShop", "cName" }, new object[] { 3, "Hauptshop" });
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                    return Tabelle(new[] { "kSprache", "cNameDeu" }, new object[] { 1, "Deutsch" }, new object[] { 2, "Englisch" });
                if (sql == "SELECT * FROM dbo.tDownload")
                    return Tabelle(new[] { "kDownload", "cPfad", "nAnzahl", "nTage" }, new object[] { 12, "alt.pdf", 0, 14 });
                if (sql == "SELECT * FROM dbo.tDownloadSprache")
                    return Tabelle(new[] { "kDownload", "kSprache", "cName", "cBeschreibung" }, new object[] { 12, 1, "Handbuch", "Deutsch" }, new object[] { 12, 2, "Manual", "English" });
                if (sql == "SELECT * FROM dbo.tArtikelDownload")
                    return Tabelle(new[] { "kArtikel", "kDownload" }, new object[] { 7, 12 });
                if (sql.StartsWith("SELECT TOP 0 * FROM tDownloadSprache"))
                    return Tabelle(new[] { "kDownload", "kSprache", "cName", "cBeschreibung" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tDownload"))
                    return Tabelle(new[] { "kDownload", "cPfad", "nAnzahl", "nSort", "nTage", "dErstellt" });
                if (sql.StartsWith("SELECT COUNT(*)"))
                    return FakeConnection.Row("n", 1);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // Download 12 is opened for article 7 and shown without being modal, so the test
                // can use its controls directly.
                using (var dlg = new melveFen.Forms.Download.DownloadDlg(7, 12))
                {
                    dlg.Show();
                    T Feld<T>(string name) where T : System.Windows.Forms.Control => (T)dlg.Controls.Find(name, true)[0];
                    // On opening, the dialog shows the first language's name. nAnzahl 0 leaves the
                    // count unchecked, and the days come from nTage 14.
                    Assert.That((Feld<System.Windows.Forms.TextBox>("txtDatei").Text, Feld<System.Windows.Forms.TextBox>("txtName").Text,
                        Feld<System.Windows.Forms.CheckBox>("chkAnzahl").Checked, Feld<System.Windows.Forms.NumericUpDown>("numTage").Value),
                        Is.EqualTo(("alt.pdf", "Handbuch", false, 14m)));
                    // Switching to the second language loads that language's description.
                    Feld<System.Windows.Forms.ComboBox>("cbSprache").SelectedIndex = 1;
                    Assert.That(Feld<System.Windows.Forms.TextBox>("txtBeschreibung").Text, Is.EqualTo("English"));
                    Feld<System.Windows.Forms.TextBox>("txtName").Text = "User manual";
                    Feld<System.Windows.Forms.Button>("btnOk").PerformClick();
                }

                Assert.That(fake.Statements.Where(s => s.Key.StartsWith("INSERT")), Is.Empty);
                // The values are compared as strings, so the check does not depend on the
                // parameter types. It expects the new name and language 2.
                Assert.That(fake.Sent("UPDATE tDownloadSprache").Single().Values.Select(v => v?.ToString()), Has.Member("User manual").And.Member("2"), "the English text");
                Assert.That(fake.Sent("UPDATE tDownload SET").Single().Values.Select(v => v?.ToString()), Has.Member("alt.pdf").And.Member("14"));
            }
            finally
            {
                var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                lock (spalten)
                {
                    foreach (string tabelle in new[] { "tDownload", "tDownloadSprache", "tDownloadShop", "tArtikelDownload" })
                        spalten.Remove(tabelle);
                }
            }
        }

        [Test]
        public void DownloadDlg_WithoutAFile_OrWithoutAShop_SaysSoEachTime_AndSavesNothing()
        {
            // Only one language and one shop are answered. Every other statement gets null.
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM tSpracheUsed")
                ? Tabelle(new[] { "kSprache", "cNameDeu" }, new object[] { 1, "Deutsch" })
                : sql == "SELECT * FROM tShop" ? Tabelle(new[] { "kShop", "cName" }, new object[] { 3, "Hauptshop" }) : null);
            prireTec.DB.Verbindung = () => fake;
            int meldungen = 0;
            // Each visible modal form, a message box here, is counted and closed. This lets each
            // click on OK return.
            EventHandler schliessen = (sender, e) =>
            {
                var meldung = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (meldung == null)
                    return;
                meldungen++;
                meldung.Close();
            };
            System.Windows.Forms.Application.Idle += schliessen;
            try
            {
                using (var dlg = new melveFen.Forms.Download.DownloadDlg(7, 0))
                {
                    dlg.Show();
                    T Feld<T>(string name) where T : System.Windows.Forms.Control => (T)dlg.Controls.Find(name, true)[0];
                    // The first click has no file. The second click has a file but no shop
                    // selected. Each click should show one message.
                    Feld<System.Windows.Forms.Button>("btnOk").PerformClick();
                    Feld<System.Windows.Forms.TextBox>("txtDatei").Text = "handbuch.pdf";
                    Feld<System.Windows.Forms.ComboBox>("cbOnlineshop").SelectedIndex = -1;
                    Feld<System.Windows.Forms.Button>("btnOk").PerformClick();

                    // Since neither click saved, the dialog result stays None.
                    Assert.That(dlg.DialogResult, Is.EqualTo(System.Windows.Forms.DialogResult.None));
                }
            }
            finally
            {
                System.Windows.Forms.Application.Idle -= schliessen;
            }

            Assert.That(meldungen, Is.EqualTo(2), "no file, then no shop");
            Assert.That(fake.Statements.Where(s => s.Key.StartsWith("INSERT") || s.Key.StartsWith("UPDATE")), Is.Empty);
        }

        [Test]
        public void ConnectorLicence_LeavesTheMultishopLicenceOff_AsTheLicenceServerRefusesIt()
        {
            // The flag is set true first. If it ends false, the hook must have turned it off.
            ConnectorMultiShopLicence.MultishopLizenzAktiv = true;
            WawiKernStartup.Run(0, false);
            // The hook is picked by its type name from the registered startup hooks.
            IStartupHook hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "ConnectorLicence");

            // Run() returns a delegate, and the second pair of parentheses calls it.
            hook.Run()();

            Assert.That(ConnectorMultiShopLicence.MultishopLizenzAktiv, Is.False);
        }

        [Test]
        public void SyncFacade_HasMultishopLicense_AsksTheLicenceServerQuietly_AndHoldsOnlyWhatItGrants()
        {
            WawiKernStartup.Run(0, false);
            var facade = DiContainer.Instance.GetInstance<ISyncCoreService>();
            var server = Substitute.For<ILicenseService>();
            // Only a MultishopRequest with NurStatus set matches. The first call returns valid and
            // every later call returns invalid.
            server.Request<MultishopResponse>(Arg.Is<LicenseRequest>(r => r is MultishopRequest && r.NurStatus)).Returns(new MultishopResponse { IsValid = true }, new MultishopResponse { IsValid = false });
            // The facade was fetched before this module is loaded, and the test expects it to see
            // the substitute on each call.
            DiContainer.Instance.LoadModules(new[] { new LizenzModule(server) });
            try
            {
                Assert.That(facade.HasMultishopLicenseAsync().Result, Is.True);
                Assert.That(facade.HasMultishopLicenseAsync().Result, Is.False);
            }
            finally
            {
                // The real license service is put back for later tests.
                DiContainer.Instance.LoadModules(new[] { new LizenzModule(new CYLATRO.Wawi.License.Core.ApplicationServices.LicenseService()) });
            }
        }

        [Test]
        public void ConnectionFactory_RefusesAShopWhoseConnectorCannotBeReached_OrThatNamesNoAddress()
        {
            // Port 0 makes the system pick a free port. Stopping the listener again leaves nothing
            // listening on that port, so connecting to it must fail.
            var frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            int port = ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            var shop = new prireTec.classes.solsaTec.drameTor { kShop = 4, cServerWeb = "http://localhost:" + port + "/", cPasswortWeb = "token" };

            Assert.That(ControllerClasses.Connector.Abgleich.ConnectionFactory.GetConnection(shop, out var connector, out string fehler), Is.False);
            Assert.That(connector, Is.Null);
            StringAssert.Contains("nicht erreichbar", fehler);

            // With an empty address, the shop is refused with a different message.
            shop.cServerWeb = "";
            Assert.That(ControllerClasses.Connector.Abgleich.ConnectionFactory.GetConnection(shop, out _, out fehler), Is.False);
            StringAssert.Contains("keine gültige Adresse", fehler);
        }

        [Test]
        public void WebShopSortimentverwaltung_TakesOverTheAssortmentOfTheChosenShop_AndWithPicturesThoseOfTheChosenEbayAccount()
        {
            // The view model reads the SetUp fake: shops 3 and 5, and the eBay account 8.
            using (var form = new WebShopSortimentVerwaltungForm(WebShopSortimentVerwaltungController.CreateViewModel()))
            {
                form.Show();
                var shops = (System.Windows.Forms.ListBox)form.Controls.Find("lbWebShops", true)[0];
                var uebernehmen = (System.Windows.Forms.Button)form.Controls.Find("btnUebernehmen", true)[0];
                Assert.That(shops.Items.Count, Is.EqualTo(2));

                // With target shop 5 chosen, the assortment source lists only the other shop. The
                // picture source lists that shop and the eBay account.
                shops.SelectedIndex = 1;
                var sortimentVon = (System.Windows.Forms.ComboBox)form.Controls.Find("cbSortimentVon", true)[0];
                var bilderVon = (System.Windows.Forms.ComboBox)form.Controls.Find("cbBilderVon", true)[0];
                Assert.That(sortimentVon.Items.Cast<object>().Select(o => o.ToString()), Is.EqualTo(new[] { "Hauptshop" }));
                Assert.That(bilderVon.Items.Cast<object>().Select(o => o.ToString()), Is.EqualTo(new[] { "Hauptshop", "eBay: haendler" }));
                // The button stays disabled until a source is chosen. With pictures checked, it
                // also needs a picture source.
                Assert.That(uebernehmen.Enabled, Is.False);

                sortimentVon.SelectedIndex = 0;
                ((System.Windows.Forms.CheckBox)form.Controls.Find("chkBilder", true)[0]).Checked = true;
                Assert.That(uebernehmen.Enabled, Is.False);
                bilderVon.SelectedIndex = 1;
                uebernehmen.PerformClick();
            }

            // The assortment is copied from shop 3 into shop 5. Article pictures come from the
            // eBay account 8, and category pictures are taken over for shop 5.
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
                // The handler counts how many times the action runs, so the click can be checked.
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
            // The footer is hosted in a plain form, so it has a parent while it is shown.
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
                // The duration label is in hh:mm:ss format.
                Assert.That(form.Controls.Find("lblDauer", true)[0].Text, Does.Match(@"^\d\d:\d\d:\d\d$"));
            }
        }

        [Test]
        public void OnlineshopKundenLoeschen_DeletesTheCustomersInTheShop_ThenInTheWawi_AndKeepsThemWhenTheShopRefuses()
        {
            // Each call to Verbindung() builds a new substitute, so the test keeps this one to
            // check the calls it receives.
            IDatabaseConnection verbindung = Verbindung();
            MitShopaktionen(() =>
            {
                _shop.Antwort = anfrage => Antwort("Ok", "xsd:string", "");

                // Customers 11 and 12 of shop 3 are deleted in the shop first.
                SyncStatus status = OnlineshopVerwaltungServices.KundenLoeschen(Neukunden(11, 12), verbindung);

                // The marketplace window refreshes the list on Ok, the status the action sets as successSyncFinished.
                Assert.That(status, Is.EqualTo(SyncStatus.Ok));
                Assert.That(_shop.Pfade.Single(), Is.EqualTo("/dbeS/DeleteCustomers_xml.php"));
                // The posted field "xml" holds one tkunde element per customer, each with its
                // kKunde attribute.
                Assert.That(XElement.Parse(_shop.Anfragen.Single()["xml"]).Elements("tkunde").Select(e => (int)e.Attribute("kKunde")), Is.EqualTo(new[] { 11, 12 }));
                // There is one delete per customer. The kShop of each delete's parameter object is
                // read through reflection and must be 3.
                verbindung.Received(2).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("DELETE FROM dbo.tinetkunde")),
                    Arg.Is<object>(p => (int)p.GetType().GetProperty("kShop").GetValue(p) == 3), Arg.Any<int?>());

                // The recorded calls are cleared so that the refusal case starts from zero calls.
                verbindung.ClearReceivedCalls();
                _shop.Antwort = anfrage => Antwort("ErrorInternal", "xsd:string", "Kunde unbekannt");

                Assert.That(OnlineshopVerwaltungServices.KundenLoeschen(Neukunden(13), verbindung), Is.Not.EqualTo(SyncStatus.Ok));
                // When the shop refuses, no statement at all reaches the Wawi connection.
                verbindung.DidNotReceive().ExecuteNonQuery(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>());
            });
        }

        [Test]
        public void OnlineshopKundenAktivieren_ActivatesThemInTheShopInTheirGroup_TakesThemOverAsWawiCustomers_AndDropsThemFromTheNewCustomers()
        {
            IDatabaseConnection verbindung = Verbindung();
            MitShopaktionen(() =>
            {
                _shop.Antwort = anfrage => Antwort("Ok", "xsd:string", "");
                var kunden = Neukunden(11);
                // The customer is put into group 2 of shop 3 instead of the default group 1.
                kunden.Element[0].KundenGruppe = new KundenGruppeEntity { KundenGruppeId = 2, ShopId = 3 };

                SyncStatus status = OnlineshopVerwaltungServices.KundenAktivieren(kunden, true, false, false, verbindung);

                Assert.That(status, Is.EqualTo(SyncStatus.Ok));
                XElement kunde = XElement.Parse(_shop.Anfragen.Single()["xml"]).Element("tkunde");
                // The shop is sent the customer 11 together with the chosen group 2.
                Assert.That(((int)kunde.Attribute("kKunde"), (int)kunde.Attribute("kKundenGruppe")), Is.EqualTo((11, 2)));
                Assert.That(_shop.Pfade.Single(), Is.EqualTo("/dbeS/ActivateCustomers_xml.php"));
                verbindung.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE dbo.tinetkunde SET kKundenGruppe")), Arg.Any<object>(), Arg.Any<int?>());
                // The new Wawi customer takes its name from the shop customer's cNachname and its
                // number from the next-number call.
                Assert.That(_fake.Inserted("tKunde", "cName"), Is.EqualTo("Müller"));
                Assert.That(_fake.Inserted("tKunde", "cKundenNr"), Is.EqualTo("K-100"));
                Assert.That(_fake.Inserted("tKunde", "kKundenGruppe"), Is.EqualTo(2));
                // The shop link carries the new customer key 42 and the shop's customer number
                // S-11.
                Assert.That(_fake.Inserted("tInetKundeShop", "kKunde"), Is.EqualTo(42));
                Assert.That(_fake.Inserted("tInetKundeShop", "cShopKundenNr"), Is.EqualTo("S-11"));
                // The customer is removed from the new customers once.
                verbindung.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("DELETE FROM dbo.tinetkunde")), Arg.Any<object>(), Arg.Any<int?>());
            });
        }

        [Test]
        public void OnlineshopBestellungUebernehmen_TakesTheShopsFaultyOrderOverAsAWawiOrder_AndDeletesTheShopOrder()
        {
            MitBestellungsuebernahme(log =>
            {
                // Order 21 of shop 3 is readable in full, so it can be taken over.
                OnlineshopVerwaltungServices.OnlineshopBestellungÜbernehmen(FehlerhafteBestellungen(21));

                // The new order carries shop 3, the shop order 21 and the order number B-7 from
                // the fake's tInetBestellung row.
                Assert.That(new[] { "kShop", "kShopauftrag", "cExterneAuftragsnummer" }.Select(spalte => _fake.Inserted("Verkauf.tAuftrag", spalte)), Is.EqualTo(new object[] { 3, 21, "B-7" }));
                // The shop order is deleted with its key 21 and its shop 3.
                Assert.That(_fake.Sent("DELETE FROM dbo.tInetBestellung WHERE").Single().Values, Is.EqualTo(new object[] { 21, 3 }));
                // Taken over, the Wawi's order is not looked for.
                Assert.That(_fake.Statements.Any(s => s.Key.Contains("WHERE tAuftrag.kShopauftrag = @ShopauftragId")), Is.False);
            });
        }

        [Test]
        public void OnlineshopBestellungUebernehmen_DeletesAShopOrderTheWawiTookOverBefore_AndKeepsThoseItCannotTakeOver()
        {
            MitBestellungsuebernahme(log =>
            {
                OnlineshopVerwaltungServices.OnlineshopBestellungÜbernehmen(FehlerhafteBestellungen(22, 23, 24));

                // 22 and 23 the shop does not hold: both are looked for in the Wawi's orders of their shop; only 22, found there, leaves the shop's orders.
                Assert.That(_fake.Statements.Where(s => s.Key.Contains("WHERE tAuftrag.kShopauftrag = @ShopauftragId")).Select(s => s.Value.ToDictionary(p => p.Key.TrimStart('@'), p => p.Value))
                    .Select(p => (p["ShopauftragId"], p["ShopId"])), Is.EqualTo(new[] { ((object)22, (object)3), (23, 3) }));
                // Only 22 is deleted. Order 24's shop order stays, even though it was read.
                Assert.That(_fake.Sent("DELETE FROM dbo.tInetBestellung WHERE").Single().Values, Is.EqualTo(new object[] { 22, 3 }));
                log.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO Sync.tLogeintrag")),
                    Arg.Is<object>(p => ((string)p.GetType().GetProperty("cMeldung").GetValue(p) ?? "") == "Auftrag zur InetBestellungId 23 konnte nicht erstellt werden."), Arg.Any<int?>());
                // 24 fails while it is written: the order written so far is taken back, the shop's order stays, the log says why.
                Assert.That(_fake.Sent("DELETE FROM Verkauf.tAuftrag WHERE").Count, Is.EqualTo(1));
                log.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO Sync.tLogeintrag")),
                    Arg.Is<object>(p => (string)p.GetType().GetProperty("cErweiterteMeldung").GetValue(p) == "Position unlesbar"), Arg.Any<int?>());
            });
        }

        [Test]
        public void OnlineshopBestellungWawiUndShopLoeschen_DeletesTheFaultyOrdersInTheWawi_ThenInTheShop()
        {
            IDatabaseConnection verbindung = Verbindung();
            MitShopaktionen(() =>
            {
                _shop.Antwort = anfrage => Antwort("Ok", "xsd:string", "");
                // One faulty order, 21 of shop 3, is deleted.
                var bestellungen = new talteNor.Actions.ActionRunEventArgs<IList<OnlineshopFehlerhafteBestellungViewModel>>(
                    new List<OnlineshopFehlerhafteBestellungViewModel> { new OnlineshopFehlerhafteBestellungViewModel(new prireTec.BusinessLayer.Shopverwaltung.OnlineshopFehlerhafteBestellungBase { InetBestellungId = 21, ShopId = 3 }) });

                Assert.That(OnlineshopVerwaltungServices.OnlineshopBestellungWawiUndShopLöschen(bestellungen, verbindung), Is.EqualTo(SyncStatus.Ok));

                // The delete in the Wawi runs on the action connection.
                verbindung.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("DELETE FROM dbo.tInetBestellung WHERE")), Arg.Any<object>(), Arg.Any<int?>());
                Assert.That(_shop.Pfade.Single(), Is.EqualTo("/dbeS/DeleteOrders_xml.php"));
                // The shop then receives the order 21 as a tbestellung element.
                Assert.That((int)XElement.Parse(_shop.Anfragen.Single()["xml"]).Element("tbestellung").Attribute("kBestellung"), Is.EqualTo(21));
            });
        }

        [Test]
        public void RunConnectorAbgleich_FromTheSyncDialogsConnectorButton_SyncsTheUnblockedConnectorShopsOnly_ShowsWhyOneCannotBeReached_AndMarksThemForRefresh()
        {
            MitShopaktionen(messages =>
            {
                // The connector gets an answer it cannot read as JSON, so connecting to it fails.
                _shop.Antwort = anfrage => "kein JSON";
                // With this flag set, the dialog closes by itself after the sync.
                var plattform = new melveFen.ControllerClasses.Abgleich.PlattformAbgleichDataSource(Verbindung()) { SchließenNachAbgleich = true };
                int takte = 0;
                // The WinForms timer ticks on the UI thread inside the modal loop of Run. With 100
                // ms per tick, 300 ticks cap the wait at about 30 seconds.
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // The platform sync dialog's connector button runs the connector shops' sync.
                    timer.Tick += (sender, e) =>
                    {
                        var abgleich = System.Windows.Forms.Application.OpenForms.OfType<melveFen.ControllerClasses.Abgleich.PlattformAbgleichForm>().FirstOrDefault(f => f.Visible);
                        if (abgleich == null)
                            return;
                        // The first tick posts the click through BeginInvoke, so the tick handler
                        // returns before the sync runs. The post-increment means this branch runs
                        // only on tick 0.
                        if (takte++ == 0)
                            abgleich.BeginInvoke(new Action(() => ((System.Windows.Forms.Button)abgleich.Controls.Find("btnConnectorAbgleich", true).Single()).PerformClick()));
                        else if (takte > 300)
                            abgleich.Close(); // a dialog left open fails the test instead of hanging it
                    };
                    timer.Start();
                    // Run blocks until the platform dialog has closed.
                    PlattformAbgleichController.Run(plattform);
                    timer.Stop();
                }

                // Only the connector shop 4 is asked (the blocked 6 before it and the shop sync shop 3 are not), and its failure ends the run.
                Assert.That(_shop.Pfade, Is.EqualTo(new[] { "/connector" }));
                // The single failure is shown once as an aggregate of one exception.
                messages.Received(1).ShowMultipleErrors(Arg.Is<AggregateException>(e => e.InnerExceptions.Single().Message.StartsWith("Fehler beim Verbindungsaufbau")), Arg.Any<string>());
                // The marketplace window is told to refresh its connector shops.
                Assert.That(plattform.RefreshConnector, Is.True);
                // Fewer than 300 ticks means the dialog closed by itself and not through the cap.
                Assert.That(takte, Is.LessThan(300), "the dialog closed after the sync");
            });
        }

        [Test]
        public void RunShopabgleich_FromTheSyncDialogsShopButton_ListsTheShopSyncShops_SyncsOnlyTheFirstWithoutTheMultishopLicence_AndMarksTheShopsForRefresh()
        {
            var stand = new Verbindungsstand();
            // The SQL connection factory is saved and restored in finally.
            Func<SqlConnection, IDatabaseConnection> sqlFactory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            var wawi = Substitute.For<IDatabaseConnection>();
            // The session MERGE answers 9, and the lowest shop key answers 3, which makes shop 3
            // the first shop.
            wawi.ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("MERGE dbo.tUniqueSession")), Arg.Any<object>(), Arg.Any<int?>()).Returns(9);
            wawi.ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("SELECT MIN(kShop) FROM dbo.tShop")), Arg.Any<object>(), Arg.Any<int?>()).Returns(3);
            bool lizenz = ConnectorMultiShopLicence.MultishopLizenzAktiv;
            // The licence flag is saved, then set off for the run.
            ConnectorMultiShopLicence.MultishopLizenzAktiv = false;
            var verbindung = Substitute.For<IDatabaseConnection>();
            verbindung.ConnectionString.Returns("Data Source=fake;Initial Catalog=eazybusiness");
            // Two of the three listed shops are of type DBES. The connector shop is expected not
            // to appear in the dialog.
            verbindung.Query<melveFen.Forms.OnlineshopAbgleich.ShopEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<melveFen.Forms.OnlineshopAbgleich.ShopEntity>
                {
                    new melveFen.Forms.OnlineshopAbgleich.ShopEntity { ShopId = 3, Name = "Hauptshop", ShopTyp = ShopTyp.DBES },
                    new melveFen.Forms.OnlineshopAbgleich.ShopEntity { ShopId = 5, Name = "Connectorshop", ShopTyp = ShopTyp.CONNECTOR },
                    new melveFen.Forms.OnlineshopAbgleich.ShopEntity { ShopId = 7, Name = "Zweitshop", ShopTyp = ShopTyp.DBES }
                });
            List<melveFen.Forms.OnlineshopAbgleich.OnlineshopAbgleichStatus> status = null;
            var plattform = new melveFen.ControllerClasses.Abgleich.PlattformAbgleichDataSource(verbindung) { SchließenNachAbgleich = true };
            try
            {
                MitShopaktionen(messages =>
                {
                    // Both factories point at the wawi substitute, so the sync's statements and
                    // log entries reach it.
                    prireTec.DB.DatabaseConnectionFactory = _ => wawi;
                    DbConnectionExtensionsType.DatabaseConnectionFactory = _ => wawi;
                    prireTec.DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
                    bool geklickt = false, gestartet = false;
                    int takte = 0;
                    using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        timer.Tick += (sender, e) =>
                        {
                            var abgleich = System.Windows.Forms.Application.OpenForms.OfType<melveFen.ControllerClasses.Abgleich.PlattformAbgleichForm>().FirstOrDefault(f => f.Visible);
                            var dialog = System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.OnlineshopAbgleich.OnlineshopAbgleichForm>().FirstOrDefault(f => f.Visible);
                            // Past 300 ticks, both dialogs are closed so the test fails instead of
                            // hanging.
                            if (++takte > 300)
                            {
                                dialog?.Close(); // a dialog left open fails the test instead of hanging it
                                abgleich?.Close();
                                return;
                            }
                            // The platform sync dialog's shop button opens the shop sync dialog.
                            if (dialog == null)
                            {
                                // Until the shop sync dialog is open, the shop button of the
                                // platform dialog is clicked once, through BeginInvoke.
                                if (abgleich != null && !geklickt)
                                {
                                    geklickt = true;
                                    abgleich.BeginInvoke(new Action(() => ((System.Windows.Forms.Button)abgleich.Controls.Find("btnShopAbgleich", true).Single()).PerformClick()));
                                }
                                return;
                            }
                            // The first visit to the dialog presses start. Later visits wait until
                            // start is enabled again, meaning the sync has ended. The statuses are
                            // then taken once and the dialog is closed.
                            var starten = dialog.Controls.Find("btnAbgleichStarten", true).OfType<System.Windows.Forms.Button>().Single();
                            if (!gestartet)
                            {
                                gestartet = true;
                                starten.PerformClick();
                            }
                            else if (starten.Enabled && status == null)
                            {
                                status = dialog.DataSource.ShopUserDataSource.GetData().Select(shop => shop.AbgleichStatus).ToList();
                                dialog.Close();
                            }
                        };
                        timer.Start();
                        PlattformAbgleichController.Run(plattform);
                        timer.Stop();
                    }

                    // DidNotReceiveWithAnyArgs ignores the null arguments and checks that no
                    // errors were shown at all.
                    messages.DidNotReceiveWithAnyArgs().ShowMultipleErrors(null, null);
                });
            }
            finally
            {
                ConnectorMultiShopLicence.MultishopLizenzAktiv = lizenz;
                DbConnectionExtensionsType.DatabaseConnectionFactory = sqlFactory;
                stand.Zuruecksetzen();
            }

            // The dialog lists the two shop sync shops (not the connector shop); both end as done: the first synced, the
            // second refused for the licence, which the log says.
            Assert.That(status, Is.EqualTo(new[] { melveFen.Forms.OnlineshopAbgleich.OnlineshopAbgleichStatus.Abgeschlossen, melveFen.Forms.OnlineshopAbgleich.OnlineshopAbgleichStatus.Abgeschlossen }));
            wawi.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO Sync.tLogeintrag")),
                Arg.Is<object>(p => ((string)p.GetType().GetProperty("cMeldung").GetValue(p) ?? "").Contains("Multishop-Lizenz")), Arg.Any<int?>());
            // The lowest shop key is queried exactly twice in the run.
            wawi.Received(2).ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("SELECT MIN(kShop) FROM dbo.tShop")), Arg.Any<object>(), Arg.Any<int?>());
            // The platform sync dialog closed, its caller (the marketplace window) is told to refresh its shops.
            Assert.That(plattform.RefreshShop, Is.True);
        }

        [Test]
        public void RunShopabgleich_LogbuchButton_OpensTheSyncLogViewer()
        {
            // The viewer builds its data source first, the accounts that its entry filters offer, then its window, whose session
            // tree is a WPF ElementHost that mono cannot load (it throws here): the accounts' query shows the viewer was started.
            var stand = new Verbindungsstand();
            Func<SqlConnection, IDatabaseConnection> sqlFactory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            var wawi = Substitute.For<IDatabaseConnection>();
            EventHandler bedienen = null;
            Exception fehler = null;
            try
            {
                MitShopaktionen(() =>
                {
                    DbConnectionExtensionsType.DatabaseConnectionFactory = _ => wawi;
                    prireTec.DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
                    // Once the shop sync dialog is visible, the handler removes itself, so the
                    // button is pressed only once.
                    bedienen = (sender, e) =>
                    {
                        var dialog = System.Windows.Forms.Application.OpenForms.OfType<melveFen.Forms.OnlineshopAbgleich.OnlineshopAbgleichForm>().FirstOrDefault(f => f.Visible);
                        if (dialog == null)
                            return;
                        System.Windows.Forms.Application.Idle -= bedienen;
                        // What the button throws is noted and the dialog closed either way, so a failure cannot leave it open.
                        try
                        {
                            dialog.Controls.Find("btnLogbuch", true).OfType<System.Windows.Forms.Button>().Single().PerformClick();
                        }
                        catch (Exception ausnahme)
                        {
                            fehler = ausnahme;
                        }
                        dialog.Close();
                    };
                    System.Windows.Forms.Application.Idle += bedienen;

                    // RunShopabgleich opens the dialog modally and returns after the handler has
                    // closed it.
                    OnlineshopVerwaltungServices.RunShopabgleich(Verbindung());
                });
            }
            finally
            {
                System.Windows.Forms.Application.Idle -= bedienen;
                DbConnectionExtensionsType.DatabaseConnectionFactory = sqlFactory;
                stand.Zuruecksetzen();
            }

            Assert.That(fehler, Is.InstanceOf<TypeLoadException>());
            // A Query call whose SQL joins dbo.tShopSubshop is the accounts' query, which the
            // existing comment above describes.
            Assert.That(wawi.ReceivedCalls().Any(c => c.GetMethodInfo().Name == "Query" && c.GetArguments()[0] is string sql && sql.Contains("LEFT JOIN dbo.tShopSubshop")), Is.True);
        }

        /// <summary>The action's connection: its shops are the shop sync shop 3 and the connector shop 5.</summary>
        private static IDatabaseConnection Verbindung()
        {
            // Every Query for ShopEntity answers with both shops, whatever the SQL is.
            var verbindung = Substitute.For<IDatabaseConnection>();
            verbindung.ConnectionString.Returns("Data Source=fake;Initial Catalog=eazybusiness");
            verbindung.Query<melveFen.Forms.OnlineshopAbgleich.ShopEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<melveFen.Forms.OnlineshopAbgleich.ShopEntity>
                {
                    new melveFen.Forms.OnlineshopAbgleich.ShopEntity { ShopId = 3, Name = "Hauptshop", ShopTyp = ShopTyp.DBES },
                    new melveFen.Forms.OnlineshopAbgleich.ShopEntity { ShopId = 5, Name = "Connectorshop", ShopTyp = ShopTyp.CONNECTOR }
                });
            return verbindung;
        }

        private static talteNor.Actions.ActionRunEventArgs<IList<OnlineshopKundeViewModel>> Neukunden(params int[] ids)
        {
            // Shop 3 has two groups, of which group 1 is the default. Each customer starts in
            // group 1 of shop 3, with its ID as the shop customer key.
            var gruppen = new List<KundenGruppeEntity> { new KundenGruppeEntity { KundenGruppeId = 1, ShopId = 3, Standard = true }, new KundenGruppeEntity { KundenGruppeId = 2, ShopId = 3 } };
            return new talteNor.Actions.ActionRunEventArgs<IList<OnlineshopKundeViewModel>>(ids.Select(id =>
                new OnlineshopKundeViewModel(new prireTec.BusinessLayer.Shopverwaltung.OnlineshopKundeBase { InetKundeId = id, ShopId = 3, KundenGruppeId = 1 }, gruppen)).ToList());
        }

        private static talteNor.Actions.ActionRunEventArgs<IList<OnlineshopFehlerhafteBestellungViewModel>> FehlerhafteBestellungen(params int[] ids)
        {
            // Each ID becomes a faulty order of shop 3.
            return new talteNor.Actions.ActionRunEventArgs<IList<OnlineshopFehlerhafteBestellungViewModel>>(ids.Select(id =>
                new OnlineshopFehlerhafteBestellungViewModel(new prireTec.BusinessLayer.Shopverwaltung.OnlineshopFehlerhafteBestellungBase { InetBestellungId = id, ShopId = 3 })).ToList());
        }

        /// <summary>
        /// Runs the take-over of faulty orders in the container the start builds: the record layer and the facade's own
        /// connection (DB.ConnectionFactory) answered by the fake, the sync log written to <c>log</c>.
        /// </summary>
        private void MitBestellungsuebernahme(Action<IDatabaseConnection> aktion)
        {
            var stand = new Verbindungsstand();
            // The record layer's own connection factory is saved and put back in finally.
            Func<string, System.Data.Common.DbConnection> verbindungen = DbConnectionManager.ConnectionFactory;
            var log = Substitute.For<IDatabaseConnection>();
            try
            {
                MitShopaktionen(() =>
                {
                    // SetupConnection runs first, and the two factories are set after it. This way
                    // the fake and the log substitute are the ones in place when the action runs.
                    prireTec.DB.SetupConnection("fake", "eazybusiness", "sa", "geheim", 1);
                    DbConnectionManager.ConnectionFactory = _ => _fake;
                    // This replaces the throwaway log factory that MitShopaktionen set, and its
                    // finally restores the factory that was saved before.
                    prireTec.DB.DatabaseConnectionFactory = _ => log;
                    aktion(log);
                });
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
            }
        }

        /// <summary>Runs the marketplace window's shop action in the container the start builds, its questions answered Yes.</summary>
        private static void MitShopaktionen(Action aktion) => MitShopaktionen(messages => aktion());

        private static void MitShopaktionen(Action<IMessageWindowService> aktion)
        {
            Func<string, IDatabaseConnection> logFactory = prireTec.DB.DatabaseConnectionFactory;
            var messages = Substitute.For<IMessageWindowService>();
            // Every yes/no question is answered with Yes, so the actions proceed without a dialog.
            messages.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNo, Arg.Any<MessageBoxIcon>(), Arg.Any<bool>())
                .Returns(CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            // The core is started and the message module loaded before the action runs, so the
            // action finds the substitute in the container.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new MeldungenModule(messages) });
            // Each call to the factory gets a new substitute, so log writes leave no trace unless
            // a test replaces this factory.
            prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<IDatabaseConnection>();
            try
            {
                aktion(messages);
            }
            finally
            {
                prireTec.DB.DatabaseConnectionFactory = logFactory;
                // The real message service is loaded again for later tests.
                DiContainer.Instance.LoadModules(new[] { new MeldungenModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
                // The cached columns of the customer and order tables are cleared, because the
                // fake gave them test layouts.
                var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                lock (spalten)
                {
                    foreach (string tabelle in new[] { "tKunde", "tInetKundeShop", "Verkauf.tAuftrag", "Verkauf.tAuftragText", "Verkauf.tAuftragAdresse", "Verkauf.tAuftragPosition" })
                        spalten.Remove(tabelle);
                }
            }
        }

        private sealed class LizenzModule : CYLATRO.Infrastructure.Modularity.ModuleBase
        {
            private readonly ILicenseService _lizenz;

            public LizenzModule(ILicenseService lizenz) => _lizenz = lizenz;

            /// <summary>
            /// The given license service is registered as a singleton.
            /// </summary>
            public override void Configure(CYLATRO.Infrastructure.Ioc.ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_lizenz);
        }

        private sealed class MeldungenModule : CYLATRO.Infrastructure.Modularity.ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public MeldungenModule(IMessageWindowService messages)
            {
                _messages = messages;
            }

            public override void Configure(CYLATRO.Infrastructure.Ioc.ITypeRegistrar typeRegistrar)
            {
                // The given message service is registered as a singleton.
                typeRegistrar.AddSingleton(_messages);
            }
        }

        private static DataTable Tabelle(string[] spalten, params object[][] zeilen)
        {
            // Every column is of type object, so any value fits. With no rows, the result is an
            // empty table that has only columns, which is how the layout queries are answered.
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
            // daten is inserted without escaping, so it must already be valid XML. For example,
            // ("Ok", "xsd:string", "x") gives <nCode>Ok</nCode><oData
            // xsi:type="xsd:string">x</oData>.
            return "<ResponseData xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
                + "<nCode>" + code + "</nCode><oData xsi:type=\"" + typ + "\">" + daten + "</oData></ResponseData>";
        }

        /// <summary>A shop on this machine: it keeps each form it is sent and answers with the test's XML.</summary>
        private sealed class LokalerShop : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();

            /// <summary>
            /// The serving task adds each request's form here, and its URL path to Pfade.
            /// </summary>
            public readonly List<NameValueCollection> Anfragen = new List<NameValueCollection>();
            public readonly List<string> Pfade = new List<string>();
            /// <summary>
            /// The answer is built per request from the current delegate, so a test can change it
            /// between requests.
            /// </summary>
            public Func<NameValueCollection, string> Antwort = anfrage => "";
            public readonly string Adresse;

            public LokalerShop()
            {
                // Port 0 makes the system pick a free port. The listener is stopped again so that
                // HttpListener can take that port.
                var frei = new TcpListener(IPAddress.Loopback, 0);
                frei.Start();
                int port = ((IPEndPoint)frei.LocalEndpoint).Port;
                frei.Stop();
                Adresse = "http://localhost:" + port;
                // HttpListener prefixes must end with '/'.
                _listener.Prefixes.Add(Adresse + "/");
                _listener.Start();
                // Requests are served on a background task, so the test thread can make calls that
                // block.
                Task.Run(Bedienen);
            }

            private void Bedienen()
            {
                // GetContext blocks until a request arrives. After Close it throws, and returning
                // then ends the task.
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
                        // The body is read as a URL-encoded form, so each field can be read by
                        // name.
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
                // Closing stops the listener and releases a GetContext call that is waiting.
                _listener.Close();
            }
        }
    }
}
