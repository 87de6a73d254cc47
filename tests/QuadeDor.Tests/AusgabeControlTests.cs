using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Forms.Ausgabe.Controls;
using NUnit.Framework;
using prireTec.Attributes;

namespace QuadeDor.Tests
{
    /// <summary>
    /// 001's output controls and AusgabeController: an invoice selected in a list is put out through the print manager and
    /// 035's connector to List &amp; Label's stand-in, which keeps each print job or writes the file (the record layer is faked).
    /// </summary>
    [TestFixture]
    public class AusgabeControlTests
    {
        private string ordner;

        [SetUp]
        public void Database()
        {
            ordner = Path.Combine(Path.GetTempPath(), "AusgabeControlTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", Path.Combine(ordner, "drucker"));
            prireTec.DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            prireTec.DB.Verbindung = () => new FakeConnection(Answer);
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", null);
            Directory.Delete(ordner, true);
        }

        private static DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            if (sql.Contains("proc_ausgabeGetVorlagen"))
                return FakeConnection.Row("frmdesign_ID", 5, "frmdesign_Bezeichnung", "Rechnung Standard");
            if (sql.Contains("tLLVorlage"))
                return FakeConnection.Row("kLLVorlage", 5, "nTyp", 2, "cName", "Rechnung Standard", "bData", Encoding.Unicode.GetBytes("V1.0\r\nV__Firma.Name\r\n"));
            if (sql.Contains("tRechnung"))
            {
                int kRechnung = Convert.ToInt32(parameters.Values.First());
                return FakeConnection.Row("kRechnung", kRechnung, "cRechnungsNr", "RE-2024-" + kRechnung, "kFirma", 1, "tBestellung_kBestellung", 3, "tKunde_kKunde", 4);
            }
            if (sql.Contains("tBestellung"))
                return FakeConnection.Row("kBestellung", 3, "kSprache", 1, "kFirma", 1, "tKunde_kKunde", 4, "tRechnung_kRechnung", 17);
            if (sql.Contains("tKunde"))
                return FakeConnection.Row("kKunde", 4, "kKundenGruppe", 2, "kSprache", 1);
            return null;
        }

        private static ToolStripItemCollection Menu(AusgabeControl control)
        {
            var button = (privaNix.SplitButton)control.Controls[0];
            button.SplitMenuStrip.Show(control, new System.Drawing.Point(0, 0));
            button.SplitMenuStrip.Close();
            return button.SplitMenuStrip.Items;
        }

        [Test]
        public void Drucken_FromTheMenu_PrintsTheSelectedInvoiceAndReportsIt()
        {
            using (var control = new AusgabeControl())
            {
                control.Controls.Add(new privaNix.SplitButton { Text = "Drucken" });
                control.DataSource = new RechnungAusgabeElement(new[] { 17 });
                var gemeldet = new List<AusgabeControlAusgabeEventArgs>();
                control.AusgabeDrucken += (sender, e) => gemeldet.Add(e);

                ToolStripItemCollection menu = Menu(control);
                Assert.That(menu.Cast<ToolStripItem>().Select(item => item.Text), Is.EqualTo(new[] { "Drucken", "Vorschau", "Mailen", "Faxen", "Speichern", "Exportieren" }));
                menu[0].PerformClick();

                string[] auftraege = Directory.GetFiles(Path.Combine(ordner, "drucker"));
                Assert.That(auftraege, Has.Length.EqualTo(1));
                Assert.That(File.ReadAllText(auftraege[0]), Does.Contain("cylatroRechnung.cRechnungsNr: RE-2024-17"));
                Assert.That(gemeldet.Single().AusgabeElement, Is.SameAs(control.DataSource));
                Assert.That(gemeldet.Single().Modus, Is.EqualTo(AusgabeModus.Drucken));
            }
        }

        [Test]
        public void Menu_OffersTheWaysOfTheElementsType_ItsChildElements_AndNothingWithoutAnElement()
        {
            using (var control = new AusgabeControl())
            {
                control.Controls.Add(new privaNix.SplitButton());

                Assert.That(Menu(control).Cast<ToolStripItem>().Select(item => item.Enabled), Is.EqualTo(new[] { false }));

                control.DataSource = new PicklisteAusgabeElement(new[] { 3 });
                Assert.That(Menu(control).Cast<ToolStripItem>().Select(item => item.Text), Is.EqualTo(new[] { "Drucken", "Vorschau", "Mailen", "Speichern", "Exportieren" }));

                control.DataSource = new LieferscheinAusgabeElement(new[] { 9 });
                var rechnungen = (ToolStripMenuItem)Menu(control).Cast<ToolStripItem>().Last();
                Assert.That(rechnungen.Text, Is.EqualTo("Rechnungen"));
                Assert.That(rechnungen.DropDownItems.Count, Is.EqualTo(6));
            }
        }

        [Test]
        public void Drucken_FromTheContextMenusEntry_PrintsThePickList()
        {
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("tPickliste") ? FakeConnection.Row("kPickliste", 3, "kWarenLager", 1) : Answer(sql, parameters));
            var eintrag = new AusgabeToolStripItem { DataSource = new PicklisteAusgabeElement(new[] { 3 }) };
            using (var menu = new ContextMenuStrip())
            {
                menu.Items.Add(eintrag);
                menu.Show(new System.Drawing.Point(0, 0));
                eintrag.ShowDropDown();
                menu.Close();

                Assert.That(eintrag.Text, Is.EqualTo("Ausgabe"));
                eintrag.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "Drucken").PerformClick();
            }

            string[] auftraege = Directory.GetFiles(Path.Combine(ordner, "drucker"));
            Assert.That(auftraege, Has.Length.EqualTo(1));
            Assert.That(File.ReadAllText(auftraege[0]), Does.Contain("cylatroPickliste.kPickliste: 3"));
        }

        [Test]
        public void Execute_Email_MailsThePickListAsPdfToTheRecipient()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) =>
                sql.Contains("tMailVersand") ? FakeConnection.Row("kMailVersand", 1, "nPDFMail", 1, "nPDFDelete", 1)
                : sql.Contains("tFirmaMailEinstellung") ? FakeConnection.Row("kFirma", 1, "cMailAdresse", "versand@firma.de", "cBCC", "", "cSMTPServer", "127.0.0.1", "nPort", port, "nSecure", 0, "cBenutzerName", "", "cPass", "")
                : sql.Contains("tPickliste") ? FakeConnection.Row("kPickliste", 3, "kWarenLager", 1)
                : Answer(sql, parameters));
            try
            {
                var element = new PicklisteAusgabeElement(new[] { 3 });
                Task<string> empfangen = Task.Run(() => CYLATRO_SendMailTests.Receive(server));

                AusgabeController.Instance.Execute(element, new AusgabeEinstellungen(element, AusgabeModus.Email) { Empfaenger = "lager@firma.de" });

                Assert.That(empfangen.Wait(10000), Is.True, "no mail reached the server");
                Assert.That(empfangen.Result, Does.Contain("RCPT TO:<lager@firma.de>").And.Contain(".pdf"));
            }
            finally
            {
                server.Stop();
            }
        }

        [Test]
        public void Execute_Speichern_WritesAFileForEachInvoice_NamedWithItsKey()
        {
            var element = new RechnungAusgabeElement(new[] { 17, 18 });
            string datei = Path.Combine(ordner, "rechnung.pdf");

            AusgabeController.Instance.Execute(element, new AusgabeEinstellungen(element, AusgabeModus.Speichern) { Pfad = datei });

            Assert.That(Directory.GetFiles(ordner).Select(Path.GetFileName), Is.EquivalentTo(new[] { "rechnung_17.pdf", "rechnung_18.pdf" }));
            Assert.That(File.ReadAllText(Path.Combine(ordner, "rechnung_18.pdf"), Encoding.GetEncoding(1252)), Does.StartWith("%PDF-1.4").And.Contain("RE-2024-18"));
        }

        [TestCase("Lieferantenbestellung", 16)]
        [TestCase("Preisanfrage", 17)]
        [TestCase("Auftrag", 3)]
        [TestCase("Gutschrift", 4)]
        public void Execute_EachElement_PrintsWithTheTemplatesOfItsOwnType(string art, int formulartyp)
        {
            var fake = new FakeConnection((sql, parameters) =>
                sql.Contains("tLieferantenBestellung") ? FakeConnection.Row("kLieferantenBestellung", 8, "kFirma", 1, "kSprache", 1)
                : sql.Contains("tgutschrift") ? FakeConnection.Row("kGutschrift", 8, "kFirma", 1, "kKunde", 4)
                : sql.Contains("tBestellung") ? FakeConnection.Row("kBestellung", 8, "kFirma", 1, "tKunde_kKunde", 4)
                : Answer(sql, parameters));
            prireTec.DB.Verbindung = () => fake;
            IAusgabeElement element = art == "Lieferantenbestellung" ? new LieferantenbestellungAusgabeElement(new[] { 8 })
                : art == "Preisanfrage" ? new LieferantenPreisanfrageAusgabeElement(new[] { 8 })
                : art == "Auftrag" ? new AuftragAusgabeElement(new[] { 8 })
                : (IAusgabeElement)new GutschriftAusgabeElement(new[] { 8 });

            AusgabeController.Instance.Execute(element, new AusgabeEinstellungen(element, AusgabeModus.Drucken));

            Assert.That(fake.Sent("EXEC dbo.proc_ausgabeGetVorlagen").Single()["@nFormType"], Is.EqualTo(formulartyp));
            Assert.That(Directory.GetFiles(Path.Combine(ordner, "drucker")), Has.Length.EqualTo(1));
        }

        [Test]
        public void Execute_WithoutATemplateOfTheType_Fails()
        {
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("proc_ausgabeGetVorlagen") ? null : Answer(sql, parameters));
            var element = new RechnungAusgabeElement(new[] { 17 });

            Assert.That(() => AusgabeController.Instance.Execute(element, new AusgabeEinstellungen(element, AusgabeModus.Drucken)), Throws.InvalidOperationException);
        }
    }
}
