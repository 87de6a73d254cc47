/*
 * Tests company management both through the dialog that CYLATRO_FirmenEinstellungen opens and
 * through FirmenVerwaltungController directly. SetUp routes the record layer to a faked connection
 * whose answer function serves three active companies, two VAT ids and mail settings for company
 * 1, an eBay account for company 2, and new keys for inserts. It also starts the core and
 * registers a substitute message service that answers Yes to yes/no questions. Each test acts,
 * then reads the recorded statements back to check what was written. Dialog tests work the forms
 * from Application.Idle handlers and close everything after 60 s.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.Einstellungen.Firmen;
using melveFen.Forms.Einstellungen.Firma;
using melveFen.Forms.Einstellungen.Firmen;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The company management as 036 CYLATRO_FirmenEinstellungen opens it, on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class FirmenverwaltungTests
    {
        private drariLin.Tests.FakeConnection _fake;
        /// <summary>
        /// Substitute message service; tests count its error messages.
        /// </summary>
        private IMessageWindowService _meldungen;

        /// <summary>
        /// Module whose only job is to register the given message service as a singleton in the DI
        /// container.
        /// </summary>
        private sealed class Meldungen : ModuleBase
        {
            private readonly IMessageWindowService _meldungen;

            public Meldungen(IMessageWindowService meldungen) => _meldungen = meldungen;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_meldungen);
        }

        [SetUp]
        public void SetUp()
        {
            _fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // Only the query for active companies with @cAktiv "Y" gets the three rows, keys 1
                // to 3.
                if (sql.StartsWith("SELECT * FROM tFirma WHERE cAktiv = @cAktiv") && (string)parameters["@cAktiv"] == "Y")
                    return Firmen(new object[] { 1, "Alpha", "Köln", "Y" }, new object[] { 2, "Beta", "Mainz", "Y" }, new object[] { 3, "Gamma", "Trier", "Y" });
                // A query for no rows is answered with the same columns and no rows.
                if (sql == "SELECT TOP 0 * FROM tFirma")
                    return Firmen();
                // A new company gets key 4, the key the tests expect on its VAT ids and mail
                // settings.
                if (sql.StartsWith("INSERT INTO tFirma "))
                    return drariLin.Tests.FakeConnection.Row("kFirma", 4);
                // Only company 1 has VAT ids: key 5 for DE, and key 6 for AT, which is also taken
                // as a shipping country.
                if (sql.StartsWith("SELECT * FROM tFirmaUStIdNr WHERE kFirma") && (int)parameters["@kFirma"] == 1)
                    return UstIdNummern(new object[] { 5, 1, "DE", "DE123", 0 }, new object[] { 6, 1, "AT", "ATU456", 1 });
                if (sql == "SELECT TOP 0 * FROM tFirmaUStIdNr")
                    return UstIdNummern();
                if (sql.StartsWith("INSERT INTO tFirmaUStIdNr "))
                    return drariLin.Tests.FakeConnection.Row("kFirmaUStIdNr", 9);
                if (sql.StartsWith("SELECT * FROM tFirmaMailEinstellung WHERE") && (int)parameters["@pk0"] == 1)
                    return drariLin.Tests.FakeConnection.Row("kFirma", 1, "cMailAdresse", "info@alpha.de", "cSMTPServer", "smtp.alpha.de", "nPort", 25, "nSecure", 0);
                if (sql == "SELECT TOP 0 * FROM tFirmaMailEinstellung")
                    return drariLin.Tests.FakeConnection.Row("kFirma", 0, "cMailAdresse", "", "cBCC", "", "cSMTPServer", "", "nPort", 0, "nSecure", 0, "cBenutzerName", "", "cPass", "");
                // Only company 1 counts a mail settings row, so its settings are expected as an
                // UPDATE and a new company's as an INSERT.
                if (sql.StartsWith("SELECT COUNT(*) FROM tFirmaMailEinstellung"))
                    return drariLin.Tests.FakeConnection.Row("n", (int)parameters["@pk0"] == 1 ? 1 : 0);
                // Company 2 (Beta) has an eBay account, which the tests expect to keep it from
                // being removed.
                if (sql.StartsWith("SELECT * FROM ebay_user WHERE kFirma") && (int)parameters["@kFirma"] == 2)
                    return drariLin.Tests.FakeConnection.Row("kEbayUser", 7, "kFirma", 2, "cName", "beta-shop");
                return null;
            });
            prireTec.DB.Verbindung = () => _fake;
            WawiKernStartup.Run(0, false);
            _meldungen = Substitute.For<IMessageWindowService>();
            // Any yes/no question is answered Yes, so confirmations such as removals go through.
            _meldungen.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNo, Arg.Any<MessageBoxIcon>(), Arg.Any<DialogResult>(), Arg.Any<bool>())
                .Returns(DialogResult.Yes);
            // Loading the module makes the program resolve this substitute wherever it asks for a
            // message service.
            DiContainer.Instance.LoadModules(new[] { new Meldungen(_meldungen) });
        }

        [TearDown]
        public void TearDown()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            // The program's own message windows again for the tests after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>
        /// One tFirma table with its four columns; each row's values are in column order.
        /// </summary>
        private static DataTable Firmen(params object[][] zeilen)
        {
            var tabelle = new DataTable();
            tabelle.Columns.Add("kFirma", typeof(int));
            tabelle.Columns.Add("cName", typeof(string));
            tabelle.Columns.Add("cOrt", typeof(string));
            tabelle.Columns.Add("cAktiv", typeof(string));
            foreach (var zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }

        private static DataTable UstIdNummern(params object[][] zeilen)
        {
            var tabelle = new DataTable();
            tabelle.Columns.Add("kFirmaUStIdNr", typeof(int));
            tabelle.Columns.Add("kFirma", typeof(int));
            tabelle.Columns.Add("cLandISO", typeof(string));
            tabelle.Columns.Add("cUStId", typeof(string));
            // The flag is an int column, so rows carry 0 or 1.
            tabelle.Columns.Add("bAuchAlsVersandlandBetrachten", typeof(int));
            foreach (var zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }

        [Test]
        public void FirmenEinstellungen_KeepsACompanyWithAnEbayAccount_SetsARemovedOneInactive_AndSavesANewAndAnEditedOne()
        {
            // Set by the timer only, so a test that hangs fails with its message instead of
            // blocking.
            var abgelaufen = false;
            string[] liste = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<FirmenverwaltungForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Removed first, so the nested message loops opened by the clicks below do not run
                // this again.
                Application.Idle -= idle;
                var firmen = (ListBox)form.Controls.Find("lbFirmen", true).Single();
                var loeschen = (Button)form.Controls.Find("btnLoeschen", true).Single();
                // Only the one company marked (mono's bound list box marks its current row again when others are unmarked first).
                void Waehle(int index)
                {
                    firmen.SelectedIndex = index;
                    for (var i = 0; i < firmen.Items.Count; i++)
                        if (i != index)
                            firmen.SetSelected(i, false);
                }

                // Beta has an eBay account: its removal is refused with one error and it stays in
                // the list.
                Waehle(1);
                loeschen.PerformClick();
                // After Beta's refusal index 2 is still Gamma, which is removed from the list and
                // later saved as inactive.
                Waehle(2);
                loeschen.PerformClick();
                ((Button)form.Controls.Find("btnAnlegen", true).Single()).PerformClick();
                // The name goes to the company just created, which the list expects as its third
                // entry.
                form.Controls.Find("tbcName", true).Single().Text = "Delta GmbH";
                Waehle(0);
                form.Controls.Find("tbcOrt", true).Single().Text = "Bonn";
                // The list is read before saving, because saving may close the form.
                liste = firmen.Items.Cast<object>().Select(firmen.GetItemText).ToArray();
                ((Button)form.AcceptButton).PerformClick();
                // Closes the form only when OK did not.
                if (form.Visible)
                    form.Close();
            };
            int ergebnis;
            // A Forms timer ticks on the UI thread; it closes the dialog so the call below
            // returns.
            using (var timer = new Timer { Interval = 60000 })
            {
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    abgelaufen = true;
                    foreach (var form in Application.OpenForms.OfType<FirmenverwaltungForm>().ToList())
                        form.Close();
                };
                Application.Idle += idle;
                timer.Start();
                try
                {
                    // Returns only after the dialog is closed.
                    ergebnis = new CQuadeDor().CYLATRO_FirmenEinstellungen("localhost", "eazybusiness", "sa", "x", 1);
                }
                finally
                {
                    Application.Idle -= idle;
                }
            }

            Assert.That(abgelaufen, Is.False, "the dialog was not worked within 60 s");
            Assert.That(ergebnis, Is.EqualTo(0));
            Assert.That(liste, Is.EqualTo(new[] { "Alpha", "Beta", "Delta GmbH" }));
            // Exactly one error: the refused removal of Beta.
            _meldungen.Received(1).ShowMessage(Arg.Any<string>(), null, MessageBoxButton.OK, MessageBoxIcon.Error, false);
            var updates = _fake.Sent("UPDATE tFirma SET");
            // Only Alpha (edited) and Gamma (removed) are updated, in either order; Gamma is set
            // to "N" rather than deleted.
            Assert.That(updates.Select(p => p["@pk0"]), Is.EquivalentTo(new object[] { 1, 3 }));
            Assert.That(updates.Single(p => (int)p["@pk0"] == 3).Values, Does.Contain("N"));
            Assert.That(updates.Single(p => (int)p["@pk0"] == 1).Values, Does.Contain("Bonn"));
            // The new company is inserted as active.
            Assert.That(_fake.Inserted("tFirma", "cName"), Is.EqualTo("Delta GmbH"));
            Assert.That(_fake.Inserted("tFirma", "cAktiv"), Is.EqualTo("Y"));
            Assert.That(_fake.Sent("DELETE FROM tFirma"), Is.Empty);
        }

        [Test]
        public void FirmenVerwaltung_RefusesToRemoveEveryActiveCompany_AndWritesNothingForANewCompanyRemovedAgain()
        {
            var controller = new FirmenVerwaltungController(_meldungen);
            controller.Laden();

            // A copy is passed, so the argument is not the collection being changed.
            controller.Loeschen(controller.Firmen.ToList());
            // All three are still there, because the last active company cannot be removed.
            var nachAllen = controller.Firmen.Count;
            var neu = controller.Anlegen();
            controller.Loeschen(new[] { neu });
            // The new company was removed before saving, so no INSERT is sent, and nothing is
            // changed on disk at all.
            controller.Speichern();

            Assert.That(nachAllen, Is.EqualTo(3));
            Assert.That(controller.Firmen.Select(f => f.cName), Is.EqualTo(new[] { "Alpha", "Beta", "Gamma" }));
            _meldungen.Received(1).ShowMessage(Arg.Any<string>(), null, MessageBoxButton.OK, MessageBoxIcon.Error, false);
            Assert.That(_fake.Statements.Where(s => !s.Key.StartsWith("SELECT")), Is.Empty);
        }
    
        [Test]
        public void FirmenVerwaltung_SavesTheVatIdsPerCompany_ANewCompanysUnderItsNewKey_AndDeletesARemovedOne_ButNoEmptyNumber()
        {
            var controller = new FirmenVerwaltungController(_meldungen);
            controller.Laden();
            // Alpha, key 1, with VAT ids 5 (DE123) and 6 (ATU456).
            var alpha = controller.Firmen[0];
            var nummern = controller.UstIdNummern(alpha);
            // The expected list shows the emptied number back at DE123, with one message, so an
            // empty number is never saved.
            nummern[0].Nummer = "";
            controller.UstIdNummerLoeschen(alpha, nummern[1]);
            controller.UstIdNummerHinzufuegen(alpha, "FR", "FR789", true);
            var neu = controller.Anlegen();
            controller.UstIdNummerHinzufuegen(neu, "NL", "NL321", false);
            // The new company is inserted first and gets key 4, which its VAT id is then saved
            // under.
            controller.Speichern();

            // The list shows the removal of ATU456 and the added FR789.
            Assert.That(nummern.Select(n => n.Nummer), Is.EqualTo(new[] { "DE123", "FR789" }));
            _meldungen.Received(1).ShowMessage(Arg.Any<string>(), false);
            // Only the removed id 6 is deleted, and the unchanged DE123 is not updated.
            Assert.That(_fake.Sent("DELETE FROM tFirmaUStIdNr").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 6 }));
            Assert.That(_fake.Sent("UPDATE tFirmaUStIdNr"), Is.Empty);
            var eingefuegt = _fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO tFirmaUStIdNr ")).Select(s => s.Value.Values.ToList()).ToList();
            // Inserts come in order: Alpha's FR789 under key 1 first, then the new company's NL321
            // under key 4.
            Assert.That(eingefuegt.Select(werte => werte.Contains(1) && werte.Contains("FR789")), Is.EqualTo(new[] { true, false }));
            Assert.That(eingefuegt.Select(werte => werte.Contains(4) && werte.Contains("NL321")), Is.EqualTo(new[] { false, true }));
        }
    
        [Test]
        public void FirmenVerwaltung_SavesTheMailSettingsOfACompany_ButWritesNoneForACompanyThatSendsWithTheGlobalOnes()
        {
            var controller = new FirmenVerwaltungController(_meldungen);
            controller.Laden();
            controller.MailEinstellung(controller.Firmen[0]).cSMTPServer = "mail.alpha.de";
            // Beta's settings are only opened; as it has no row, nothing is written for it.
            controller.MailEinstellung(controller.Firmen[1]);
            var neu = controller.Anlegen();
            controller.MailEinstellung(neu).cSMTPServer = "smtp.neu.de";
            controller.Speichern();

            // Exactly one update, carrying Alpha's new server under key 1.
            Assert.That(_fake.Sent("UPDATE tFirmaMailEinstellung SET").Select(p => p.Values.Contains("mail.alpha.de") && p["@pk0"].Equals(1)), Is.EqualTo(new[] { true }));
            Assert.That(_fake.Inserted("tFirmaMailEinstellung", "kFirma"), Is.EqualTo(4));
            Assert.That(_fake.Inserted("tFirmaMailEinstellung", "cSMTPServer"), Is.EqualTo("smtp.neu.de"));
            // The only insert is the new company's, under key 4.
            Assert.That(_fake.Sent("INSERT INTO tFirmaMailEinstellung").Count, Is.EqualTo(1));
        }

        [Test]
        public void FirmenEinstellungen_SendsATestMailWithTheEnteredMailSettings_ToTheRecipientGivenInTheMailTest()
        {
            // Port 0 lets the system pick a free port, which is read back below for the form.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            // Receives on a pool thread so the UI thread stays free to send.
            Task<string> empfangen = Task.Run(() => CYLATRO_SendMailTests.Receive(server));
            string status = null;
            // Three handlers are chained: each one adds the next once its form is up, and removes
            // itself so it runs once.
            EventHandler idle = null, test = null, gesendet = null;
            // Once sent, the mail test is enabled again and shows its status.
            gesendet = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<EmailTestForm>().SingleOrDefault();
                // Waits for the form to be enabled again, which marks the end of the send.
                if (form == null || !form.Enabled)
                    return;
                Application.Idle -= gesendet;
                status = form.Controls.Find("lblProgress", true).Single().Text;
                form.Close();
            };
            test = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<EmailTestForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= test;
                // Typed into the mail test dialog, which is modal inside the click below.
                form.Controls.Find("tbEmpfaenger", true).Single().Text = "pruefer@beispiel.de";
                Application.Idle += gesendet;
                // Sends as its OK does once the recipient is checked: under mono that check never ends (mono's ErrorProvider
                // adds an icon window to each control it is asked about, and the check walks the controls it adds).
                typeof(EmailTestForm).GetMethod("backgroundWorker_Execute", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, null);
            };
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<FirmenverwaltungForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                // Selects the third tab, where this test finds the mail controls, before the
                // server and port are entered.
                form.Controls.OfType<TabControl>().Single().SelectedIndex = 2;
                // The company's stored address stays as it is; only the server and port are
                // pointed at the local listener.
                form.Controls.Find("tbcSMTPServer", true).Single().Text = "127.0.0.1";
                ((NumericUpDown)form.Controls.Find("numPort", true).Single()).Value = port;
                Application.Idle += test;
                // The mail test is modal: this returns once it is closed; closing without Speichern saves nothing.
                ((Button)form.Controls.Find("btnVerbindungTesten", true).Single()).PerformClick();
                form.Close();
            };
            using (var timer = new Timer { Interval = 60000 })
            {
                // Closes every open form after 60 s, so a stuck dialog cannot hold the test.
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    foreach (var form in Application.OpenForms.OfType<Form>().ToList())
                        form.Close();
                };
                Application.Idle += idle;
                timer.Start();
                try
                {
                    Assert.That(new CQuadeDor().CYLATRO_FirmenEinstellungen("localhost", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
                }
                finally
                {
                    // All three handlers are removed and the listener is stopped, even when the
                    // call throws.
                    Application.Idle -= idle;
                    Application.Idle -= test;
                    Application.Idle -= gesendet;
                    server.Stop();
                }
            }

            // Read by gesendet from the mail test before it closed.
            Assert.That(status, Is.EqualTo("Mail erfolgreich gesendet."));
            // Waits up to 60 s for the listener task to end.
            Assert.That(empfangen.Wait(60000), Is.True, "no mail reached the server");
            // The sender is company 1's stored address and the recipient is the one typed in the
            // mail test.
            Assert.That(empfangen.Result, Does.Contain("MAIL FROM:<info@alpha.de>").And.Contain("RCPT TO:<pruefer@beispiel.de>"));
            Assert.That(_fake.Sent("UPDATE tFirmaMailEinstellung"), Is.Empty, "the test saves nothing");
        }
    }
}
