/*
 * Exercises output from AusgabeControl's split button menu, from AusgabeToolStripItem and from
 * AusgabeController.Execute and Erweitert, down to the print connector. Print jobs are written as
 * files into a per-test folder named by LISTLABEL_DRUCKORDNER. SetUp points the record layer at
 * Answer and swaps the template connection for an NSubstitute substitute with no sets or
 * repository items. Tests add sets and templates through ZweiRechnungsVorlagensets or their own
 * items. SetUp and TearDown refresh VorlagensetRepository and AusgabeController, so every test
 * starts from the empty substitute. Mail tests send to a loopback listener and check the SMTP
 * dialogue it records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Report;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Classes.Ausgabe.Prozesse;
using melveFen.Classes.Ausgabe.Queues;
using melveFen.Forms.Ausgabe.Controls;
using Newtonsoft.Json;
using NSubstitute;
using NUnit.Framework;
using prireTec.Attributes;
using prireTec.classes.Models.Ausgabe.EMail;

namespace QuadeDor.Tests
{
    /// <summary>
    /// 001's output controls and AusgabeController: an invoice selected in a list is put out through the print manager and
    /// 035's connector to List &amp; Label's stand-in, which keeps each print job or writes the file (the record layer is faked,
    /// and so is the connection to the template sets and the template repository, which have none unless a test adds them).
    /// </summary>
    [TestFixture]
    public class AusgabeControlTests
    {
        /// <summary>
        /// A unique temporary folder per test, deleted with its contents in TearDown; print jobs
        /// land in its drucker subfolder.
        /// </summary>
        private string ordner;
        /// <summary>
        /// Substitute for the template connection; tests set what FindAll and Query return on it.
        /// </summary>
        private IDatabaseConnection vorlagen;
        /// <summary>
        /// The factory in place before SetUp, put back in TearDown.
        /// </summary>
        private Func<string, IDatabaseConnection> factory;

        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void Database()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            ordner = Path.Combine(Path.GetTempPath(), "AusgabeControlTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            // The connector writes each print job into this folder. SetUp does not create it, so
            // its absence shows that nothing was printed.
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", Path.Combine(ordner, "drucker"));
            prireTec.DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            prireTec.DB.Verbindung = () => new FakeConnection(Answer);
            vorlagen = Substitute.For<IDatabaseConnection>();
            // By default the substitute has no sets and no repository items.
            vorlagen.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity>());
            vorlagen.Query<RepositoryItem>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>());
            factory = prireTec.DB.DatabaseConnectionFactory;
            prireTec.DB.DatabaseConnectionFactory = _ => vorlagen;
            // Both reload here, so they hold what the substitute gives rather than what an earlier
            // test left.
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            AusgabeController.Instance.Refresh();
        }

        [TearDown]
        public void Reset()
        {
            _stand.Zuruecksetzen();
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            prireTec.DB.DatabaseConnectionFactory = factory;
            // Refreshed again after the factory is restored, so sets a test added do not carry
            // over.
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            AusgabeController.Instance.Refresh();
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", null);
            // Deleting recursively also removes print jobs and saved PDFs.
            Directory.Delete(ordner, true);
        }

        /// <summary>
        /// Scripted rows chosen by table name in the SQL, and the first match wins, so a statement
        /// naming both tRechnung and tBestellung gets the invoice row. The invoice number is built
        /// from the first parameter, e.g. 17 gives RE-2024-17, which the printouts are checked for.
        /// </summary>
        private static DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            if (sql.Contains("proc_ausgabeGetVorlagen"))
                return FakeConnection.Row("frmdesign_ID", 5, "frmdesign_Bezeichnung", "Rechnung Standard");
            // The form type's template record, with project text as UTF-16 bytes.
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
            // The control's first child is expected to be the split button the test added.
            var button = (privaNix.SplitButton)control.Controls[0];
            // The menu is shown and closed once so the control fills it before the entries are
            // read.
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
                // An invoice gets eight entries, with Faxen and an empty-text entry before
                // Erweitert....
                Assert.That(menu.Cast<ToolStripItem>().Select(item => item.Text), Is.EqualTo(new[] { "Drucken", "Vorschau", "Mailen", "Faxen", "Speichern", "Exportieren", "", "Erweitert..." }));
                menu[0].PerformClick();

                // One job file per print; its text lists the fields with their values.
                string[] auftraege = Directory.GetFiles(Path.Combine(ordner, "drucker"));
                Assert.That(auftraege, Has.Length.EqualTo(1));
                Assert.That(File.ReadAllText(auftraege[0]), Does.Contain("cylatroRechnung.cRechnungsNr: RE-2024-17"));
                // The event reports the control's own element and the mode used.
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

                // Without an element the menu holds one disabled entry.
                Assert.That(Menu(control).Cast<ToolStripItem>().Select(item => item.Enabled), Is.EqualTo(new[] { false }));

                control.DataSource = new PicklisteAusgabeElement(new[] { 3 });
                // A pick list gets no Faxen entry.
                Assert.That(Menu(control).Cast<ToolStripItem>().Select(item => item.Text), Is.EqualTo(new[] { "Drucken", "Vorschau", "Mailen", "Speichern", "Exportieren", "", "Erweitert..." }));

                control.DataSource = new LieferscheinAusgabeElement(new[] { 9 });
                // A delivery note adds a Rechnungen submenu for its child element, with six
                // entries of its own.
                var rechnungen = (ToolStripMenuItem)Menu(control).Cast<ToolStripItem>().Single(item => item.Text == "Rechnungen");
                Assert.That(rechnungen.Text, Is.EqualTo("Rechnungen"));
                Assert.That(rechnungen.DropDownItems.Count, Is.EqualTo(6));
            }
        }

        /// <summary>Two template sets of invoices; the second holds a template whose project prints the invoice's number.</summary>
        private void ZweiRechnungsVorlagensets()
        {
            // Three sets, of which only the two invoice sets may be offered for an invoice; set 1
            // is the standard set.
            vorlagen.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity>
            {
                new VorlagensetEntity { Id = 1, Name = "Standard", Vorlagensettyp = Vorlagensettyp.Rechnung.Id, IstStandard = true },
                new VorlagensetEntity { Id = 2, Name = "Mit Logo", Vorlagensettyp = Vorlagensettyp.Rechnung.Id },
                new VorlagensetEntity { Id = 3, Name = "Lager", Vorlagensettyp = Vorlagensettyp.Lieferschein.Id }
            });
            var projekt = Guid.NewGuid();
            // The template belongs to set 2, and its project is looked up by the key projekt.
            var vorlage = new Vorlage("Rechnung mit Logo", Vorlagentypen.Drucken, Vorlagensettyp.Rechnung, new VorlageListLabel(projekt.ToString())) { VorlagensetId = 2 };
            var items = new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) },
                new RepositoryItem { Id = projekt, Typ = RepositoryItemTyp.Projekt, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = "{}", Data = Encoding.Unicode.GetBytes("V1.0\r\nV__Logo\r\n"), Geaendert = DateTime.Now }
            };
            // Queries by template key (WHERE kVorlage) return the project and all others return
            // the template, so the set's template and its project both resolve.
            vorlagen.Query<RepositoryItem>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call => ((string)call[0]).Contains("WHERE kVorlage") ? items.Skip(1).ToList() : items.Take(1).ToList());
        }

        [Test]
        public void Erweitert_FromTheMenu_ChoosesTheTemplateSetAndCopies_AndOkPrintsWithTheSetsTemplate()
        {
            var fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
            ZweiRechnungsVorlagensets();
            string[] sets = null;
            bool[] sichtbar = null;
            EventHandler idle = null;
            // The handler removes itself once it finds the form, so the form is worked exactly
            // once.
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "AusgabeEinstellungenAuswahlForm");
                if (form == null)
                    return;
                Application.Idle -= idle;
                // All three ways are expected to be visible for an invoice.
                sichtbar = new[] { "ctrlDrucken", "ctrlFaxen", "ctrlMailen" }.Select(name => form.Controls.Find(name, true).Single().Visible).ToArray();
                var drucken = form.Controls.Find("ctrlDrucken", true).Single();
                var formular = (ComboBox)drucken.Controls.Find("cmbFormular", true).Single();
                sets = formular.Items.Cast<IVorlagenset>().Select(set => set.Name).ToArray();
                // Index 1 is Mit Logo, the set that holds the template.
                formular.SelectedIndex = 1;
                ((NumericUpDown)drucken.Controls.Find("nudKopien1", true).Single()).Value = 2;
                ((ComboBox)drucken.Controls.Find("cmbDrucker1", true).Single()).SelectedItem = CYLATRO.Ausgabe.Contracts.Drucker.AusVorlage;
                ((privaNix.cylatroDialogFooter)form.Controls.Find("footer", true).Single()).getButton(privaNix.cylatroFooterType.OKButton).PerformClick();
            };
            Application.Idle += idle;

            using (var control = new AusgabeControl())
            {
                control.Controls.Add(new privaNix.SplitButton { Text = "Drucken" });
                control.DataSource = new RechnungAusgabeElement(new[] { 17 });
                var gemeldet = new List<AusgabeModus>();
                control.AusgabeDrucken += (sender, e) => gemeldet.Add(e.Modus);

                // Erweitert... opens AusgabeEinstellungenAuswahlForm modally. The idle handler
                // fills it and presses OK, and only then does the click return.
                Menu(control).Cast<ToolStripItem>().Single(item => item.Text == "Erweitert...").PerformClick();

                Assert.That(sets, Is.EqualTo(new[] { "Standard", "Mit Logo" }));
                Assert.That(sichtbar, Is.EqualTo(new[] { true, true, true }));
                Assert.That(gemeldet, Is.EqualTo(new[] { AusgabeModus.Drucken }));
            }

            // Exactly one job is expected, and it must carry the two copies set in the form.
            string auftrag = File.ReadAllText(Directory.GetFiles(Path.Combine(ordner, "drucker")).Single());
            Assert.That(auftrag, Does.Contain("Kopien: 2").And.Contain("cylatroRechnung.cRechnungsNr: RE-2024-17"));
            // No form type template is queried, which shows the set's own template was used.
            Assert.That(fake.Sent("EXEC dbo.proc_ausgabeGetVorlagen"), Is.Empty, "the set's template prints, not the form type's");
        }

        [Test]
        public void Execute_Speichern_WithATemplateSet_WritesThePdfWithTheSetsTemplate()
        {
            var fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
            ZweiRechnungsVorlagensets();
            var element = new RechnungAusgabeElement(new[] { 17 });
            // A set id of 2 picks Mit Logo, and Pfad gives the PDF's full name.
            var einstellungen = new AusgabeEinstellungen(element, AusgabeModus.Speichern, 2) { Pfad = Path.Combine(ordner, "rechnung.pdf") };

            AusgabeController.Instance.Execute(element, einstellungen);

            // The PDF is read as single-byte 1252 text so its header and the invoice number can be
            // searched.
            Assert.That(File.ReadAllText(einstellungen.Pfad, Encoding.GetEncoding(1252)), Does.StartWith("%PDF-1.4").And.Contain("RE-2024-17"));
            Assert.That(fake.Sent("EXEC dbo.proc_ausgabeGetVorlagen"), Is.Empty, "the set's template saves, not the form type's");
        }

        [Test]
        public void Execute_Speichern_WithTheSetsSaveTemplate_WritesThePdfWithItsProjectUnderItsFileNameIntoTheFolder()
        {
            var fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
            vorlagen.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity> { new VorlagensetEntity { Id = 1, Name = "Standard", Vorlagensettyp = Vorlagensettyp.Rechnung.Id, IstStandard = true } });
            Guid projekt = Guid.NewGuid();
            var vorlage = new Vorlage("Rechnung als PDF", Vorlagentypen.Speichern, Vorlagensettyp.Rechnung, new VorlageListLabel(projekt.ToString())) { VorlagensetId = 1 };
            // Placeholders in double braces are filled from the invoice, so "Rechnung
            // {{cRechnungsNr}}" becomes Rechnung RE-2024-17.pdf for invoice 17.
            vorlage.Speichern.Dateiname = "Rechnung {{cRechnungsNr}}";
            var items = new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) },
                new RepositoryItem { Id = projekt, Typ = RepositoryItemTyp.Projekt, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = "{}", Data = Encoding.Unicode.GetBytes("V1.0\r\n"), Geaendert = DateTime.Now }
            };
            vorlagen.Query<RepositoryItem>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call => ((string)call[0]).Contains("WHERE kVorlage") ? items.Skip(1).ToList() : items.Take(1).ToList());
            var element = new RechnungAusgabeElement(new[] { 17 });
            var einstellungen = new AusgabeEinstellungen(element, AusgabeModus.Speichern, 1);
            // No Pfad is set: the file name comes from the save template and the file lands in
            // this folder.
            einstellungen.Speichern.Ordner = ordner;

            AusgabeController.Instance.Execute(element, einstellungen);

            Assert.That(File.ReadAllText(Path.Combine(ordner, "Rechnung RE-2024-17.pdf"), Encoding.GetEncoding(1252)), Does.StartWith("%PDF-1.4").And.Contain("RE-2024-17"));
            Assert.That(fake.Sent("EXEC dbo.proc_ausgabeGetVorlagen"), Is.Empty, "the set's save template saves, not the form type's");
        }

        [Test]
        public void Erweitert_Speichern_WritesThePdfIntoTheFolderChosenInTheFolderDialog()
        {
            ZweiRechnungsVorlagensets();
            string ziel = Path.Combine(ordner, "Belege");
            bool gewaehlt = false;
            EventHandler idle = null;
            // The folder dialog is looked for first because, while it is open over the settings
            // form, both are visible and the dialog must be answered.
            idle = (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "TemplateFolderDialog");
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "AusgabeEinstellungenAuswahlForm");
                if (dialog != null)
                {
                    dialog.Controls.Find("txtOrdner", true).Single().Text = ziel;
                    ((privaNix.cylatroDialogFooter)dialog.Controls.Find("footer", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                }
                else if (form != null && !gewaehlt)
                {
                    // gewaehlt makes the settings form be worked once. Its OK comes only after
                    // btnDurchsuchen has returned from the modal folder dialog with the chosen
                    // folder.
                    gewaehlt = true;
                    var speichern = form.Controls.Find("ctrlSpeichern", true).Single();
                    ((Button)speichern.Controls.Find("ctrlOrdner", true).Single().Controls.Find("btnDurchsuchen", true).Single()).PerformClick();
                    ((privaNix.cylatroDialogFooter)form.Controls.Find("footer", true).Single()).getButton(privaNix.cylatroFooterType.OKButton).PerformClick();
                }
            };
            Application.Idle += idle;
            var element = new RechnungAusgabeElement(new[] { 17 });
            try
            {
                Assert.That(AusgabeController.Instance.Erweitert(element, new AusgabeEinstellungen(element, AusgabeModus.Speichern)), Is.True);
            }
            finally
            {
                Application.Idle -= idle;
            }

            string pdf = Directory.GetFiles(ziel).Single();
            // Without a file name from a template, the key is appended, giving _17.pdf.
            Assert.That(Path.GetFileName(pdf), Does.EndWith("_17.pdf"));
            Assert.That(File.ReadAllText(pdf, Encoding.GetEncoding(1252)), Does.StartWith("%PDF-1.4").And.Contain("RE-2024-17"));
        }

        [Test]
        public void Erweitert_Cancelled_PutsNothingOut_AndAnActiveWayWithoutATemplateSetIsInvalid()
        {
            var element = new RechnungAusgabeElement(new[] { 17 });
            // Print and mail are both active, yet no invoice set exists at all.
            var einstellungen = new AusgabeEinstellungen(element, AusgabeModus.Drucken | AusgabeModus.Email);
            Assert.That(einstellungen.IsValid, Is.False, "no set of the type");

            bool? warnung = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "AusgabeEinstellungenAuswahlForm");
                if (form == null)
                    return;
                Application.Idle -= idle;
                warnung = form.Controls.Find("lblWarning", true).Single().Visible;
                ((privaNix.cylatroDialogFooter)form.Controls.Find("footer", true).Single()).getButton(privaNix.cylatroFooterType.CancelButton).PerformClick();
            };
            Application.Idle += idle;

            // Cancel gives false and writes no print job.
            Assert.That(AusgabeController.Instance.Erweitert(element, einstellungen), Is.False);
            Assert.That(warnung, Is.True);
            Assert.That(Directory.Exists(Path.Combine(ordner, "drucker")), Is.False);

            ZweiRechnungsVorlagensets();
            // Refresh makes the new sets count for the next settings.
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            einstellungen = new AusgabeEinstellungen(element, AusgabeModus.Drucken, 2);
            // Set id 2 gives Mit Logo; without an id the set marked IstStandard is taken.
            Assert.That(einstellungen.Drucken.Vorlagenset.Name, Is.EqualTo("Mit Logo"));
            Assert.That(new AusgabeEinstellungen(element, AusgabeModus.Drucken).Drucken.Vorlagenset.Name, Is.EqualTo("Standard"));
        }

        [Test]
        public void Drucken_FromTheContextMenusEntry_PrintsThePickList()
        {
            // tPickliste is checked before Answer so the pick list key 3 reaches the job.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("tPickliste") ? FakeConnection.Row("kPickliste", 3, "kWarenLager", 1) : Answer(sql, parameters));
            var eintrag = new AusgabeToolStripItem { DataSource = new PicklisteAusgabeElement(new[] { 3 }) };
            using (var menu = new ContextMenuStrip())
            {
                menu.Items.Add(eintrag);
                // Showing the menu and the entry's drop-down lets the entry fill its sub-entries
                // before they are read.
                menu.Show(new System.Drawing.Point(0, 0));
                eintrag.ShowDropDown();
                menu.Close();

                // The entry names itself Ausgabe on its own.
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
            // Port 0 lets the system pick a free port, and the mail settings below point the SMTP
            // server at it.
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
                // Receive runs on another task and collects the SMTP dialogue while Execute sends.
                Task<string> empfangen = Task.Run(() => CYLATRO_SendMailTests.Receive(server));

                var einstellungen = new AusgabeEinstellungen(element, AusgabeModus.Email);
                einstellungen.Mailen.Recipient = "lager@firma.de";
                AusgabeController.Instance.Execute(element, einstellungen);

                // The wait limits the test to one minute when no mail arrives.
                Assert.That(empfangen.Wait(60000), Is.True, "no mail reached the server");
                Assert.That(empfangen.Result, Does.Contain("RCPT TO:<lager@firma.de>").And.Contain(".pdf"));
            }
            finally
            {
                // The listener is stopped even when an assertion fails, freeing the port.
                server.Stop();
            }
        }

        [Test]
        public void Execute_Email_WithTheSetsMailTemplate_QueuesTheFilledInMailWithThePdfAndTheStoredFile()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            var fake = new FakeConnection((sql, parameters) =>
                sql.Contains("tFirmaMailEinstellung") ? FakeConnection.Row("kFirma", 9, "cMailAdresse", "buchhaltung@firma.de", "cBCC", "", "cSMTPServer", "127.0.0.1", "nPort", port, "nSecure", 0, "cBenutzerName", "", "cPass", "")
                : sql.Contains("tRechnung") ? FakeConnection.Row("kRechnung", 17, "cRechnungsNr", "RE-2024-17", "kFirma", 9, "tBestellung_kBestellung", 3, "tKunde_kKunde", 4)
                : Answer(sql, parameters));
            prireTec.DB.Verbindung = () => fake;
            vorlagen.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity> { new VorlagensetEntity { Id = 1, Name = "Standard", Vorlagensettyp = Vorlagensettyp.Rechnung.Id, IstStandard = true } });
            Guid projekt = Guid.NewGuid(), agb = Guid.NewGuid();
            var vorlage = new Vorlage("Rechnung per Mail", Vorlagentypen.Mailen, Vorlagensettyp.Rechnung, new VorlageListLabel(projekt.ToString())) { VorlagensetId = 1 };
            vorlage.UpdateDescriptors();
            vorlage.Mailen.To = "kunde-{{cRechnungsNr}}@beispiel.de";
            vorlage.Mailen.Cc = "vertrieb@firma.de";
            vorlage.Mailen.From = "rechnung-{{cRechnungsNr}}@firma.de";
            vorlage.Mailen.ReplyTo = "buchhaltung-{{cRechnungsNr}}@firma.de";
            vorlage.Mailen.PdfAnhangName = "Rechnung {{cRechnungsNr}}";
            vorlage.Mailen.Template.Subject = "Ihre Rechnung {{cRechnungsNr}}";
            vorlage.Mailen.Template.BodyPlain = "Anbei die Rechnung {{cRechnungsNr}}.";
            vorlage.Mailen.Attachments.Add(new VorlageAnhangBinär(agb, "AGB.txt"));
            var items = new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) },
                new RepositoryItem { Id = projekt, Typ = RepositoryItemTyp.Projekt, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = "{}", Data = Encoding.Unicode.GetBytes("V1.0\r\n"), Geaendert = DateTime.Now },
                new RepositoryItem { Id = agb, Typ = RepositoryItemTyp.Binaer, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = "{}", Data = Encoding.ASCII.GetBytes("Es gelten unsere AGB."), Geaendert = DateTime.Now }
            };
            // A query by template key returns the item whose Id equals the id property of the
            // anonymous parameter object, so project and attachment file are each found by their
            // own key.
            vorlagen.Query<RepositoryItem>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call => ((string)call[0]).Contains("WHERE kVorlage") ? items.Where(item => item.Id.Equals(call[1].GetType().GetProperty("id").GetValue(call[1]))).ToList() : items.Take(1).ToList());
            try
            {
                var element = new RechnungAusgabeElement(new[] { 17 });
                Task<string> empfangen = Task.Run(() => CYLATRO_SendMailTests.Receive(server));

                // Set 1 is passed by id, so its mail template drives the mail.
                AusgabeController.Instance.Execute(element, new AusgabeEinstellungen(element, AusgabeModus.Email, 1));

                Assert.That(empfangen.Wait(60000), Is.True, "no mail reached the server");
                string mail = empfangen.Result;
                // Every placeholder is filled with the invoice number, the copy recipient is
                // added, and the AGB file goes in base64.
                Assert.That(mail, Does.Contain("MAIL FROM:<rechnung-RE-2024-17@firma.de>").And.Contain("RCPT TO:<kunde-RE-2024-17@beispiel.de>").And.Contain("Subject: Ihre Rechnung RE-2024-17").And.Contain("RCPT TO:<vertrieb@firma.de>").And.Contain("Reply-To: buchhaltung-RE-2024-17@firma.de")
                    .And.Contain("application/pdf; name=\"Rechnung RE-2024-17.pdf\"").And.Contain("AGB.txt").And.Contain(Convert.ToBase64String(Encoding.ASCII.GetBytes("Es gelten unsere AGB."))));
                // The mail's files wait in a folder of their own under the temporary folder: it goes once the mail is sent (and logged).
                var prozess = MailQueue.Instance.Prozesse.OfType<MailProzess>().Last(p => p.Description.EndsWith("Ihre Rechnung RE-2024-17"));
                // ContinueWith completes even when the task faults, so this wait only limits the
                // time until sending ends.
                Assert.That(prozess.Task.ContinueWith(t => { }).Wait(30000), Is.True);
                Assert.That(fake.Sent("EXEC dbo.proc_ausgabeGetVorlagen"), Is.Empty, "the set's mail template, not the form type's");
                Assert.That(fake.Statements.Select(s => s.Key), Has.None.Contains("tMailTexte"), "not the mail texts of PDFMail");
                // The message is read through the private _message field to find where the first
                // attachment's file stream lay.
                var nachricht = ((IMailMessage)typeof(MailProzess).GetField("_message", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(prozess)).Nachricht;
                Assert.That(Directory.Exists(Path.GetDirectoryName(((FileStream)nachricht.Attachments.First().ContentStream).Name)), Is.False, "the mail's folder is removed once it is sent");
            }
            finally
            {
                server.Stop();
            }
        }

        [Test]
        public void Execute_Email_WithAnAttachmentFromTheChildElement_AttachesTheDeliveryNotesInvoiceSavedWithItsSetsSaveTemplate_UnderItsFileName()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            var fake = new FakeConnection((sql, parameters) =>
                sql.Contains("tFirmaMailEinstellung") ? FakeConnection.Row("kFirma", 1, "cMailAdresse", "versand@firma.de", "cBCC", "", "cSMTPServer", "127.0.0.1", "nPort", port, "nSecure", 0, "cBenutzerName", "", "cPass", "")
                : sql.Contains("tLieferschein") ? FakeConnection.Row("kLieferschein", 23, "cLieferscheinNr", "LS-2024-23", "kBestellung", 3, "kFirma", 1)
                : Answer(sql, parameters));
            prireTec.DB.Verbindung = () => fake;
            vorlagen.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity>
            {
                new VorlagensetEntity { Id = 1, Name = "Standard", Vorlagensettyp = Vorlagensettyp.Lieferschein.Id, IstStandard = true },
                new VorlagensetEntity { Id = 2, Name = "Standard", Vorlagensettyp = Vorlagensettyp.Rechnung.Id, IstStandard = true }
            });
            // The attachment as the mail template's dialog offers it: the delivery note type's child element (its invoices), saved with the invoices' set.
            IAusgabeKindElement rechnungen = Vorlagensettyp.Lieferschein.AusgabeElementFactory.GetEmpty(null).GetKindElemente().Single();
            Guid projekt = Guid.NewGuid();
            // The mail template has no project of its own; its attachment brings the PDF.
            var mail = new Vorlage("Lieferschein per Mail", Vorlagentypen.Mailen, Vorlagensettyp.Lieferschein, null) { VorlagensetId = 1 };
            mail.Mailen.To = "kunde@beispiel.de";
            mail.Mailen.Template.Subject = "Ihr Lieferschein {{cLieferscheinNr}}";
            // The attachment names the child element by InterneId and set 2, the invoice set,
            // whose save template gives the file name.
            mail.Mailen.Attachments.Add(new VorlageAnhangAusVorgang("Rechnung (Standard) [Speichern]", VorlageAnhangAusgabetyp.Speichern, rechnungen.InterneId, 2));
            var rechnung = new Vorlage("Rechnung als PDF", Vorlagentypen.Speichern, Vorlagensettyp.Rechnung, new VorlageListLabel(projekt.ToString())) { VorlagensetId = 2 };
            rechnung.Speichern.Dateiname = "Rechnung {{cRechnungsNr}}";
            var einstellungen = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };
            var items = new List<RepositoryItem>
            {
                new RepositoryItem { Id = mail.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Lieferschein.Id, Descriptor = JsonConvert.SerializeObject(mail, einstellungen) },
                new RepositoryItem { Id = rechnung.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = JsonConvert.SerializeObject(rechnung, einstellungen) },
                new RepositoryItem { Id = projekt, Typ = RepositoryItemTyp.Projekt, VorlagensettypId = Vorlagensettyp.Rechnung.Id, Descriptor = "{}", Data = Encoding.Unicode.GetBytes("V1.0\r\n"), Geaendert = DateTime.Now }
            };
            // Queries without a template key list only the templates, both the mail template and
            // the invoice save template.
            vorlagen.Query<RepositoryItem>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call => ((string)call[0]).Contains("WHERE kVorlage") ? items.Where(item => item.Id.Equals(call[1].GetType().GetProperty("id").GetValue(call[1]))).ToList() : items.Where(item => item.Typ == RepositoryItemTyp.Vorlage).ToList());
            try
            {
                var element = new LieferscheinAusgabeElement(new[] { 23 });
                Task<string> empfangen = Task.Run(() => CYLATRO_SendMailTests.Receive(server));

                AusgabeController.Instance.Execute(element, new AusgabeEinstellungen(element, AusgabeModus.Email, 1));

                Assert.That(empfangen.Wait(60000), Is.True, "no mail reached the server");
                // The attached PDF's name comes from invoice 17, which the order row in Answer
                // links to.
                Assert.That(empfangen.Result, Does.Contain("Subject: Ihr Lieferschein LS-2024-23").And.Contain("application/pdf; name=\"Rechnung RE-2024-17.pdf\""));
                var prozess = MailQueue.Instance.Prozesse.OfType<MailProzess>().Last(p => p.Description.EndsWith("Ihr Lieferschein LS-2024-23"));
                Assert.That(prozess.Task.ContinueWith(t => { }).Wait(30000), Is.True);
            }
            finally
            {
                server.Stop();
            }
        }

        [Test]
        public void Execute_Speichern_WritesAFileForEachInvoice_NamedWithItsKey()
        {
            // Two invoices share one Pfad, so each file gets its key appended to the name, e.g.
            // rechnung_18.pdf for 18.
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
        [TestCase("Lieferantenbestellungerinnerung", 18)]
        public void Execute_EachElement_PrintsWithTheTemplatesOfItsOwnType(string art, int formulartyp)
        {
            // tLieferantenBestellungErinnerung is checked before tLieferantenBestellung because
            // the shorter name is contained in the longer and would otherwise match first.
            var fake = new FakeConnection((sql, parameters) =>
                sql.Contains("tLieferantenBestellungErinnerung") ? FakeConnection.Row("kLieferantenBestellungErinnerung", 8, "kLieferantenBestellung", 8)
                : sql.Contains("tLieferantenBestellung") ? FakeConnection.Row("kLieferantenBestellung", 8, "kFirma", 1, "kSprache", 1)
                : sql.Contains("tgutschrift") ? FakeConnection.Row("kGutschrift", 8, "kFirma", 1, "kKunde", 4)
                : sql.Contains("tBestellung") ? FakeConnection.Row("kBestellung", 8, "kFirma", 1, "tKunde_kKunde", 4)
                : Answer(sql, parameters));
            prireTec.DB.Verbindung = () => fake;
            IAusgabeElement element = art == "Lieferantenbestellung" ? new LieferantenbestellungAusgabeElement(new[] { 8 })
                : art == "Preisanfrage" ? new LieferantenPreisanfrageAusgabeElement(new[] { 8 })
                : art == "Auftrag" ? new AuftragAusgabeElement(new[] { 8 })
                : art == "Lieferantenbestellungerinnerung" ? new LieferantenbestellungerinnerungAusgabeElement(new[] { 8 })
                : (IAusgabeElement)new GutschriftAusgabeElement(new[] { 8 });

            AusgabeController.Instance.Execute(element, new AusgabeEinstellungen(element, AusgabeModus.Drucken));

            // The form type requested must be the element's own, as each TestCase pairs them, and
            // exactly one job is printed.
            Assert.That(fake.Sent("EXEC dbo.proc_ausgabeGetVorlagen").Single()["@nFormType"], Is.EqualTo(formulartyp));
            Assert.That(Directory.GetFiles(Path.Combine(ordner, "drucker")), Has.Length.EqualTo(1));
        }

        /// <summary>
        /// A bin label, which the print connector has no record for, prints from 036's CYLATRO_Drucke through the template of
        /// its type's set; where the set holds none, the output controller's fallback to the form type's template ends in the
        /// connector's throw (with the first commit's text), not back in the controller.
        /// </summary>
        [Test]
        public void Drucke_ABinLabel_PrintsWithItsSetsTemplate_AndWithoutOneFailsWithTheUnknownTypesText()
        {
            // Bin 31, named A-01-03, answers the tWarenLagerPlatz query.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) =>
                sql.Contains("tWarenLagerPlatz") ? FakeConnection.Row("kWarenLagerPlatz", 31, "cName", "A-01-03") : Answer(sql, parameters));
            var element = new LagerplatzetikettAusgabeElement(new prireTec.classes.solsaTec.cylatroWarenlagerplatzList { new prireTec.classes.solsaTec.cylatroWarenlagerplatz { kWarenLagerPlatz = 31, cName = "A-01-03" } });
            // With no set yet, the controller falls back to the form type's template, and the
            // connector is expected to throw CppException whose message holds the unknown type
            // text key.
            Assert.That(() => AusgabeController.Instance.Execute(element, new AusgabeEinstellungen(element, AusgabeModus.Drucken)),
                Throws.TypeOf<melveFen.Classes.CppConnector.CppException>().With.Message.Contains("Ausgabe_Ausgeben_Error_Unbekannter_VorlagenTyp_"));

            vorlagen.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity> { new VorlagensetEntity { Id = 7, Name = "Lagerplatz 62x29", Vorlagensettyp = Vorlagensettyp.Lagerplatzetikett.Id, IstStandard = true } });
            var projekt = Guid.NewGuid();
            var vorlage = new Vorlage("Lagerplatz", Vorlagentypen.Etiketten, Vorlagensettyp.Lagerplatzetikett, new VorlageListLabel(projekt.ToString())) { VorlagensetId = 7 };
            var items = new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Lagerplatzetikett.Id, Descriptor = JsonConvert.SerializeObject(vorlage, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) },
                new RepositoryItem { Id = projekt, Typ = RepositoryItemTyp.Projekt, VorlagensettypId = Vorlagensettyp.Lagerplatzetikett.Id, Descriptor = "{}", Data = Encoding.Unicode.GetBytes("V1.0\r\nV__Lagerplatz\r\n"), Geaendert = DateTime.Now }
            };
            vorlagen.Query<RepositoryItem>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call => ((string)call[0]).Contains("WHERE kVorlage") ? items.Skip(1).ToList() : items.Take(1).ToList());
            // Refresh makes the added set known before the second print.
            VorlagensetRepository.ReadOnlyInstance.Refresh();

            int result = new CQuadeDor().CYLATRO_Drucke("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 320, "31", "Etikettendrucker", 0, 0);

            Assert.That(result, Is.EqualTo(0));
            string auftrag = File.ReadAllText(Directory.GetFiles(Path.Combine(ordner, "drucker")).Single());
            // The job names the printer passed in and the bin's name.
            Assert.That(auftrag, Does.Contain("Etikettendrucker").And.Contain("cylatroWarenlagerplatz.cName: A-01-03"));
        }

        [Test]
        public void Execute_WithoutATemplateOfTheType_Fails()
        {
            // The form type query returns no template at all.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("proc_ausgabeGetVorlagen") ? null : Answer(sql, parameters));
            var element = new RechnungAusgabeElement(new[] { 17 });

            // Without any template Execute is expected to throw InvalidOperationException.
            Assert.That(() => AusgabeController.Instance.Execute(element, new AusgabeEinstellungen(element, AusgabeModus.Drucken)), Throws.InvalidOperationException);
        }
    }
}
