/*
 * Drives the bank modules through their real WinForms dialogs and the providers list control.
 * SetUp starts the Wawi core and registers a substitute message service in the DI container, so
 * prompts can be answered and errors verified. It also swaps the database connection factory for
 * one that hands out substitutes; TearDown restores that factory and a real message service.
 * Bedienen is the shared helper: it hooks Application.Idle to work a dialog once it is visible,
 * while the modal call runs on the same thread. A one-minute timer closes every form so a stuck
 * dialog cannot hang the run. Several tests also point DB.Verbindung at a FakeConnection and reset
 * it to DB.ConnectionFactory in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using Galvira.EBICS;
using Galvira.EBICS.Admin;
using Galvira.FinTS;
using Galvira.FinTS.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.Client;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.UI;
using melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Tests
{
    /// <summary>
    /// The bank modules' account setup as the providers' window runs it (Anlegen, Bearbeiten): the FinTS module's
    /// access dialog with its settings tabs, the EBICS module's two set-up phases; the providers list's menu of a bank's own commands; the FinTS account's fetch of its statements and its transfers; the EBICS account's in the background.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichBankModulTests
    {
        /// <summary>
        /// Every dialog's prompts and errors go to this substitute. Tests program its answers and
        /// verify its calls.
        /// </summary>
        private IMessageWindowService _messages;
        /// <summary>
        /// Keeps the factory that was in place before SetUp, so TearDown can put it back.
        /// </summary>
        private Func<string, CYLATRO.Database.IDatabaseConnection> _factory;

        /// <summary>
        /// Minimal module whose only job is to register the given message service as a singleton.
        /// Code that resolves IMessageWindowService from the container then gets this test's
        /// instance.
        /// </summary>
        private sealed class MessagesModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public MessagesModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_messages);
        }

        /// <summary>
        /// Created fresh in SetUp and reset in TearDown, so whatever it holds does not carry into
        /// the next test.
        /// </summary>
        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            _messages = Substitute.For<IMessageWindowService>();
            // The core is started before the container is loaded with the test's module on the
            // next line.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new MessagesModule(_messages) });
            // No key to the secure vault's slot.
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // Saved before the swap below; TearDown restores it.
            _factory = DB.DatabaseConnectionFactory;
            DB.DatabaseConnectionFactory = _ => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
        }

        [TearDown]
        public void TearDown()
        {
            // Reset first, before the factory and services it may depend on are swapped back.
            _stand.Zuruecksetzen();
            DB.DatabaseConnectionFactory = _factory;
            // Loads a real MessageWindowService again, so later code does not talk to this test's
            // substitute.
            DiContainer.Instance.LoadModules(new[] { new MessagesModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>Runs <paramref name="zeigen"/> while <paramref name="bedienen"/> works the first visible form of type T; closes what is open after a minute.</summary>
        private static bool Bedienen<T>(Func<bool> zeigen, Action<T> bedienen) where T : Form
        {
            // Declared null first so that the lambda can refer to itself when it unsubscribes.
            EventHandler idle = null;
            idle = (_, _) =>
            {
                // Idle fires many times while the modal dialog's message loop runs. The handler
                // does nothing until a visible form of type T exists.
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Unsubscribing before bedienen runs makes the action happen once, even if
                // bedienen pumps messages or the form stays open.
                Application.Idle -= idle;
                bedienen(form);
            };
            Application.Idle += idle;
            // A WinForms Timer ticks on the UI thread inside the dialog's message loop. After
            // 60000 ms it closes every open form, which ends the modal call so zeigen returns
            // instead of hanging.
            var zeit = new Timer { Interval = 60000 };
            // OpenForms is copied with ToList because closing forms changes that collection while
            // it is enumerated.
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                // zeigen usually opens a modal dialog and returns only after bedienen clicked a
                // button or the timer closed the form.
                return zeigen();
            }
            finally
            {
                // Runs even if the form never appeared, so no timer or Idle handler survives into
                // the next test.
                zeit.Dispose();
                Application.Idle -= idle;
            }
        }

        /// <summary>A FinTS module as the account repository reads it: a synchronised PIN/TAN access with one checking account.</summary>
        private static FinTsModul GespeichertesFinTsModul()
        {
            // IsSynchronised marks the access as already set up, and its single checking account
            // carries IBAN and BIC.
            var contact = new FinContact { ContactName = "Sparkasse", BankCode = "12030000", UserID = "anna", DefaultCustID = "anna", IsSynchronised = true };
            contact.UPD.Add(new FinAcctInfo { AcctNo = "4711", BankCode = "12030000", IBAN = "DE69120300000000004711", BIC = "BYLADEM1001", AcctCcy = "EUR", AcctTypeClass = FinAcctTypeClass.Checking });
            var modul = new FinTsModul();
            // The settings go in serialised as JSON, as the repository stores them. Initialisieren
            // with id 7 and no account entities must succeed.
            Assert.That(modul.Initialisieren(7, JsonConvert.SerializeObject(new FinTsAccountSettings(contact)), Enumerable.Empty<ZahlungsabgleichKontoEntity>()), Is.True);
            return modul;
        }

        [Test]
        public void FinTsAccountSetup_ShowsTheAccessWithItsSettingsTabs_AndSavesTheFetchOptions_PendingBookingsOnlyOnceTheWarningIsConfirmed()
        {
            var modul = GespeichertesFinTsModul();
            // Returns(No, Yes) answers the first pending-bookings warning with No and the second
            // with Yes. This matches the two Checked = true steps below.
            _messages.ShowMessage(Arg.Any<string>(), "Vorgemerkte Umsätze abholen", MessageBoxButton.YesNo, MessageBoxIcon.Warning, false)
                .Returns(DialogResult.No, DialogResult.Yes);

            string[] reiter = null;
            bool? nachNein = null, sicherheitOffen = null;
            // Bedienen passes on what Bearbeiten returns once the accept button has closed the
            // dialog.
            var gespeichert = Bedienen<FinContactForm>(() => modul.Bearbeiten(null), form =>
            {
                var tabs = form.Controls.OfType<TabControl>().Single();
                reiter = tabs.TabPages.Cast<TabPage>().Select(page => page.Text).ToArray();
                // The settings tab's first control is the settings control whose FetchMethod is
                // set directly.
                var einstellungen = (FinTsAccountSettingsControl)tabs.TabPages[1].Controls[0];
                einstellungen.FetchMethod = FinTsFetchMethod.Swift;
                var vorgemerkte = (CheckBox)einstellungen.Controls.Find("cbVorgemerkteUmsaetze", true)[0];
                // Checking the box raises the warning, which is answered No, so the box must end
                // up unchecked.
                vorgemerkte.Checked = true;
                nachNein = vorgemerkte.Checked;
                // The second check is answered Yes and stays checked.
                vorgemerkte.Checked = true;
                ((CheckBox)einstellungen.Controls.Find("cbBatchBookings", true)[0]).Checked = true;
                // Records whether the security tab's content is enabled; for this PIN/TAN access
                // it is expected disabled.
                sicherheitOffen = tabs.TabPages[2].Controls[0].Enabled;
                ((Button)form.AcceptButton).PerformClick();
            });

            Assert.That(gespeichert, Is.True);
            Assert.That(reiter, Is.EqualTo(new[] { "Zugang", "Einstellungen", "Sicherheit", "Problemanalyse" }));
            Assert.That(nachNein, Is.False);
            Assert.That(sicherheitOffen, Is.False);
            // The saved settings are JSON: enums as integers, booleans, and Contact as a string
            // holding the bank code and account number as quoted attributes.
            var einstellungenGespeichert = JObject.Parse(modul.HoleEinstellungen());
            Assert.That((int)einstellungenGespeichert["FetchMethod"], Is.EqualTo((int)FinTsFetchMethod.Swift));
            Assert.That((bool)einstellungenGespeichert["FetchNonBookedTransactions"], Is.True);
            Assert.That((bool)einstellungenGespeichert["UseBatchBookings"], Is.True);
            Assert.That((string)einstellungenGespeichert["Contact"], Does.Contain("BankCode=\"12030000\"").And.Contain("AcctNo=\"4711\""));
        }

        [Test]
        public void EbicsAccountSetup_TakesTheNewAccessInPhaseOne_AndPhaseTwoStopsWithTheErrorWhenTheBanksKeysCannotBeFetched()
        {
            // A new module with no settings, so Anlegen starts phase one of the EBICS set-up.
            var modul = new EbicsModul();
            var angelegt = Bedienen<EbicsContactForm>(() => modul.Anlegen(null), form =>
            {
                form.Controls.Find("tbName", true)[0].Text = "Volksbank";
                form.Controls.Find("tbHostId", true)[0].Text = "VBHOST";
                form.Controls.Find("tbPartnerId", true)[0].Text = "K123";
                form.Controls.Find("tbUserId", true)[0].Text = "T456";
                // The host is under the reserved .invalid domain, so no request to it can reach a
                // server.
                form.Controls.Find("tbUrl", true)[0].Text = "https://ebics.bank.invalid/ebics";
                ((Button)form.AcceptButton).PerformClick();
            });

            Assert.That(angelegt, Is.True);
            // Phase one only changes the module in memory: it is dirty, named after tbName, and
            // not yet configured.
            Assert.That(modul.IsDirty, Is.True);
            Assert.That(modul.Bezeichnung, Is.EqualTo("Volksbank"));
            Assert.That(modul.IstKonfiguriert, Is.False);
            // The phase-one notice is shown exactly once and its text mentions the
            // Initialisierungsbrief.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("Initialisierungsbrief")), "Phase 1 der Ebics-Einrichtung in CYLATRO-Wawi ist abgeschlossen.");

            string[] reiter = null;
            // Editing now runs phase two, which must fetch the bank's keys from the unreachable
            // URL. That fails, so Bearbeiten returns false.
            var bearbeitet = Bedienen<EbicsContactForm>(() => modul.Bearbeiten(null), form =>
            {
                reiter = form.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(page => page.Text).ToArray();
                ((Button)form.AcceptButton).PerformClick();
            });

            Assert.That(bearbeitet, Is.False);
            Assert.That(reiter, Is.EqualTo(new[] { "Zugang", "Einstellungen", "Sicherheit", "Problemanalyse" }));
            // The failure reaches the user once, as an EbicsException titled "Fehler" whose text
            // names the host id VBHOST.
            _messages.Received(1).ShowError(Arg.Any<EbicsException>(), "Fehler", Arg.Is<string>(text => text.Contains("VBHOST")));
            // After the failed phase two the module still counts as not configured.
            Assert.That(modul.IstKonfiguriert, Is.False);
        }

        [Test]
        public void ProvidersList_OffersTheSelectedBanksOwnCommands_FinTsReplacesItsAccessThroughTheNewAccessDialog()
        {
            // A fake connection whose callback answers every query with null.
            var verbindung = new FakeConnection((sql, parameters) => null);
            DB.Verbindung = () => verbindung;
            try
            {
                var finTs = GespeichertesFinTsModul();
                // Both view models share the same payment-type dictionary.
                var zahlungsarten = ZahlungsanbieterController.GetZahlungsartDictionary();
                var finTsZeile = new ZahlungsanbieterKontoViewModel(new cylatroZahlungsabgleichmodul(), finTs, zahlungsarten);
                var payPalZeile = new ZahlungsanbieterKontoViewModel(new cylatroZahlungsabgleichmodul(), new PayPalModul(), zahlungsarten);
                // A hosting form gives the control a handle so its context menu can be shown.
                using (var fenster = new Form())
                {
                    var control = new ZahlungsanbieterControl { Dock = DockStyle.Fill };
                    fenster.Controls.Add(control);
                    fenster.Show();
                    var liste = (DataListView)control.Controls.Find("dlvZahlungsanbieter", true)[0];
                    // One row for the FinTS module and one for PayPal, so the menu can be compared
                    // per selection.
                    liste.DataSource = new List<ZahlungsanbieterKontoViewModel> { finTsZeile, payPalZeile };

                    // PayPal has no commands of its own: no menu.
                    liste.SelectedItem = payPalZeile;
                    // Show is called, but the menu must stay closed because PayPal contributes no
                    // commands.
                    liste.ContextMenuStrip.Show(liste, 0, 0);
                    Assert.That(liste.ContextMenuStrip.Visible, Is.False, "PayPal");

                    liste.SelectedItem = finTsZeile;
                    liste.ContextMenuStrip.Show(liste, 0, 0);
                    // For FinTS the menu holds exactly one item, the command that replaces the
                    // access.
                    Assert.That(liste.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text), Is.EqualTo(new[] { "Zugangsverfahren ändern / Zugang ersetzen" }));
                    string titel = null;
                    // The click opens the access dialog modally. zeigen returns true once the
                    // click returns after the cancel.
                    Bedienen<FinContactForm>(() =>
                    {
                        liste.ContextMenuStrip.Items[0].PerformClick();
                        return true;
                    }, dialog =>
                    {
                        // The title is read before cancelling, to tell the create dialog from the
                        // edit one.
                        titel = dialog.Text;
                        ((Button)dialog.CancelButton).PerformClick();
                    });

                    // Replacing an access opens the dialog for a new access, not the edit dialog
                    // of the existing one.
                    Assert.That(titel, Is.EqualTo("FinTS-Zugang anlegen"));
                    // Cancelled: the access stays.
                    Assert.That(finTs.Beschreibung, Is.EqualTo("Anmeldename: anna, Bankleitzahl: 12030000"));
                }
            }
            finally
            {
                // Puts the regular connection factory back for the tests that follow.
                DB.Verbindung = DB.ConnectionFactory;
            }
        }

        [Test]
        public void FinTsImport_WithoutAStoredPinAndNoWindowToAskIn_StopsBeforeTheBank_WithThePinItAsksTheBankForTheStatements()
        {
            var verbindung = new FakeConnection((sql, parameters) => null);
            DB.Verbindung = () => verbindung;
            try
            {
                // The stored module yields exactly one account, used here as an incoming-payments
                // account.
                var konto = (IZahlungsabgleichZahlungseingangKonto)GespeichertesFinTsModul().GetZahlungsabgleichKonten().Single();
                var transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
                // No previous transaction, so there is no earlier booking to continue from.
                transaktionen.GetLatestTransaction().Returns((IZahlungsabgleichTransaktion)null);
                var hintergrund = Substitute.For<IZahlungsabgleichContext>();
                // With CanUseUi false there is no window in which to ask for a PIN.
                hintergrund.CanUseUi.Returns(false);

                // A credential manager holding null means no stored PIN. Without UI, the import
                // stops with MissingCredentialsException.
                Assert.Throws<MissingCredentialsException>(() =>
                    konto.Empfangen(new ZahlungsabgleichStaticCredentialManager(null), hintergrund, Substitute.For<IZahlungsabgleichLogger>(), transaktionen));

                // With the PIN the statements are asked of the account's bank, whose FinTS server this build does not reach.
                var fehler = Assert.Throws<FinTsErrorException>(() =>
                    konto.Empfangen(new ZahlungsabgleichStaticCredentialManager("12345"), hintergrund, Substitute.For<IZahlungsabgleichLogger>(), transaktionen));
                // The error names bank code 12030000, showing the statement request was aimed at
                // the account's bank.
                Assert.That(fehler.Message, Does.Contain("12030000"));
                // Neither failed run added a transaction.
                transaktionen.DidNotReceive().AddNew();
            }
            finally
            {
                DB.Verbindung = DB.ConnectionFactory;
            }
        }

        [Test]
        public void FinTsTransfer_SendsAllPaymentsInOneOrder_SoEachGetsTheBanksAnswer()
        {
            var verbindung = new FakeConnection((sql, parameters) => null);
            DB.Verbindung = () => verbindung;
            try
            {
                var modul = GespeichertesFinTsModul();
                // The same single account, used here as an outgoing-payments account.
                var konto = (IZahlungsabgleichZahlungsausgangKonto)modul.GetZahlungsabgleichKonten().Single();
                // Builds a substitute request whose Data returns the recipient's name, IBAN, BIC,
                // amount and a purpose made from the name.
                IZahlungsabgleichZahlungsausgangRequest Zahlung(string empfaenger, string iban, decimal betrag)
                {
                    var request = Substitute.For<IZahlungsabgleichZahlungsausgangRequest>();
                    request.Data.EmpfaengerName.Returns(empfaenger);
                    request.Data.EmpfaengerKonto.Returns(iban);
                    request.Data.EmpfaengerKontozusatz.Returns("INGDDEFFXXX");
                    request.Data.Betrag.Returns(betrag);
                    request.Data.Verwendungszweck.Returns("Rechnung " + empfaenger);
                    return request;
                }
                // Two payments of 10 and 20 to different recipients, sent in one call.
                var zahlungen = new[] { Zahlung("Anna", "DE44500105175407324931", 10m), Zahlung("Ben", "DE89370400440532013000", 20m) };
                // A PIN/TAN access with its PIN stored sends without asking anyone.
                var hintergrund = Substitute.For<IZahlungsabgleichContext>();
                hintergrund.CanUseUi.Returns(false);

                // Senden does not throw here; its outcome is reported through each request's
                // Result.
                konto.Senden(new ZahlungsabgleichStaticCredentialManager("12345"), zahlungen, hintergrund, Substitute.For<IZahlungsabgleichAusgangLogger>());

                // The order goes to the account's bank, which the banking SDK's stand-in does not reach: both payments fail with its answer.
                foreach (var zahlung in zahlungen)
                {
                    // Each payment receives SetError exactly once with the bank's unreachable
                    // message, the same answer for both.
                    zahlung.Result.Received(1).SetError(Arg.Is<Exception>(fehler => fehler.Message.Contains("Bank 12030000 ist nicht erreichbar")));
                    // No payment is marked as sent.
                    zahlung.Result.DidNotReceive().SetSuccess(Arg.Any<string>());
                }
            }
            finally
            {
                DB.Verbindung = DB.ConnectionFactory;
            }
        }

        [Test]
        public void EbicsKonto_InTheBackground_ASmartCardAccessStopsTheImportAsAskingForInteraction_ButLeavesTransfersForTheNextRun()
        {
            // The contact's medium type is NPKIRING rather than File; no other contact data is
            // set.
            var contact = new EbicsContact { SecurityMediumType = EbicsSecurityMediumType.NPKIRING };
            // The account is built directly from settings and account info, not through module
            // initialisation.
            var konto = new EbicsKonto(new EbicsModul(), new EbicsAccountSettings(contact), new EbicsAccountInfo { IBAN = "DE02120300000000202051", BIC = "BYLADEM1001" },
                new ZahlungsabgleichKontoEntity { Name = "Hausbank" });
            var hintergrund = Substitute.For<IZahlungsabgleichContext>();
            hintergrund.CanUseUi.Returns(false);
            var transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();

            // In the background the import throws InteractionRequiredException rather than trying
            // the medium.
            Assert.Throws<InteractionRequiredException>(() => konto.Empfangen(new ZahlungsabgleichStaticCredentialManager(null), hintergrund, Substitute.For<IZahlungsabgleichLogger>(), transaktionen));
            // The interrupted import adds no transactions.
            transaktionen.DidNotReceive().AddNew();

            // A transfer gets no result: it stays unsent, not failed, for a run where the card can be used.
            var zahlung = Substitute.For<IZahlungsabgleichZahlungsausgangRequest>();
            konto.Senden(new ZahlungsabgleichStaticCredentialManager(null), new[] { zahlung }, hintergrund, Substitute.For<IZahlungsabgleichAusgangLogger>());
            // ReceivedCalls being empty means neither SetError nor SetSuccess was called on the
            // payment's Result.
            Assert.That(zahlung.Result.ReceivedCalls(), Is.Empty);
        }
    }
}
