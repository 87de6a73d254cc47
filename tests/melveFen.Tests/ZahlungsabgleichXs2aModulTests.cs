/*
 * Tests the module's account dialog, login data, statement fetch, recipient list and transfers.
 * Bearbeiten blocks in a dialog, so those tests hook Application.Idle with a handler that waits
 * for the expected form to be visible, reads and fills its controls by name, unhooks itself and
 * clicks the accept button. A one-minute timer closes all open forms if that never happens, and
 * finally disposes the timer and unhooks the handler. The other tests run without a message loop:
 * login data kept as JSON, a failed fetch that clears the sync flag, the IBAN error icon, and
 * transfers refused before any credentials are asked for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.Client;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.Account;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Entities.dbo.Table;
using Newtonsoft.Json.Linq;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The XS2A bank access module (Forms/Zahlungsabgleich/Modules/Sepa/XS2A): its account dialog, the login data
    /// that it keeps between fetches, its statement import and its transfers.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichXs2aModulTests
    {
        [Test]
        public void AccountDialog_ShowsACardAccountWithoutIban_AndSavesThePasswordOnlyForTheVault()
        {
            // A credit card account keeps a card number instead of an IBAN.
            var settings = new Xs2aAccountSettings { AccountType = Xs2aKontotyp.Kreditkarte, CreditCardNumber = "4111111111111111" };
            var konto = new ZahlungsabgleichKontoEntity { Name = "Firmenkarte" };
            var credentials = Xs2aCredentials.Deserialize("geheim");
            // With vault access set, StoreCredentialsInTresor decides below what becomes of the
            // password.
            var dataSource = new Xs2aAccountDataSource(settings, konto, credentials) { HasSecureVaultAccess = true };
            using (var form = new Xs2aAccountForm { DataSource = dataSource })
            {
                form.Show();
                // Lets queued window messages run before the controls are read.
                Application.DoEvents();
                var kartennummer = (TextBox)form.Controls.Find("tbCreditCardNumber", true)[0];
                Assert.That(((TextBox)form.Controls.Find("tbAccountName", true)[0]).Text, Is.EqualTo("Firmenkarte"));
                Assert.That(kartennummer.Text, Is.EqualTo("4111111111111111"));
                // Card accounts hide the IBAN box.
                Assert.That(form.Controls.Find("tbIban", true)[0].Visible, Is.False);

                // Without storing in the vault the password is emptied; the card's first six digits name the account.
                dataSource.StoreCredentialsInTresor = false;
                dataSource.Title = "Kreditkarte Hausbank";
                dataSource.SyncToDatabase();
                Assert.That(konto.Name, Is.EqualTo("Kreditkarte Hausbank"));
                Assert.That(credentials.Password, Is.Empty);
                // Emptying the password counts as a change of the credentials.
                Assert.That(credentials.HasChanges, Is.True);
                // The account number comes from the settings' card number, not from the entity's
                // new title.
                Assert.That(settings.GetAccountNumber(), Is.EqualTo("411111"));
            }
        }

        [Test]
        public void LoginData_KeepsTheBanksQueryAnswers_ButNeitherPasswordUserNorTan()
        {
            // The constructor takes the answers of earlier logins as JSON; the login fields are
            // set on top of them.
            var credentials = new Xs2aLoginCredentials(@"{""Kontoauswahl"":""2""}")
            {
                UserId = "kunde1",
                Password = "geheim",
                ChallengeResponse = "123456"
            };
            // AppendInfo adds one more answer under its own key.
            credentials.AppendInfo("Verfahren", "pushTAN");

            // GetAdditionalCredentials serialises only the kept answers as one JSON object.
            var kept = JObject.Parse(credentials.GetAdditionalCredentials());

            // EquivalentTo ignores order; none of UserId, Password or ChallengeResponse appears
            // among the keys.
            Assert.That(kept.Properties().Select(p => p.Name), Is.EquivalentTo(new[] { "Kontoauswahl", "Verfahren" }));
            Assert.That((string)kept["Verfahren"], Is.EqualTo("pushTAN"));
            // The password stays on the object; it is only left out of the JSON.
            Assert.That(credentials.Password, Is.EqualTo("geheim"));
            // Text that is not JSON does not throw; UserId is then null.
            Assert.That(new Xs2aLoginCredentials("kein JSON").UserId, Is.Null);
        }

        [Test]
        public void Bearbeiten_OfANewTransfer_OpensTheTransferDialog_AndWritesTheRecipientBack()
        {
            // A current account over a fresh module; its settings carry no IBAN or login data.
            var konto = new Xs2aKonto(new Xs2aModul(), new Xs2aAccountSettings { AccountType = Xs2aKontotyp.Girokonto },
                new ZahlungsabgleichKontoEntity { Name = "Hausbank" });
            var ausgang = Substitute.For<IZahlungsabgleichZahlungsausgang>();
            // Set rather than configured with Returns, so the substitute keeps any value the
            // dialog writes and a later assert can see it.
            ausgang.Betrag = 12.5m;
            ausgang.WaehrungIso.Returns("EUR");
            ausgang.EmpfaengerName = "Alt";
            // Null booking and error dates make this a new transfer.
            ausgang.Buchungsdatum.Returns((DateTime?)null);
            ausgang.Fehlerdatum.Returns((DateTime?)null);
            var context = Substitute.For<IZahlungsabgleichContext>();
            // ParentWindow is null, so no owner window exists in the test.
            context.ParentWindow.Returns((IWin32Window)null);

            string angezeigt = null;
            // Declared before it is assigned so that the lambda can unhook itself by name.
            EventHandler idle = null;
            idle = (_, _) =>
            {
                // Idle fires each time the dialog's message loop runs dry, so the handler keeps
                // returning until the form is shown.
                var form = Application.OpenForms.OfType<SepaEditPaymentForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Unhooked first, so idle events while the dialog closes do not act a second time.
                Application.Idle -= idle;
                // The recipient already on the payment, kept to prove that the dialog showed it.
                angezeigt = form.Controls.Find("tbName", true)[0].Text;
                form.Controls.Find("tbName", true)[0].Text = "Lieferant GmbH";
                form.Controls.Find("tbIBAN", true)[0].Text = "DE89370400440532013000";
                ((Button)form.AcceptButton).PerformClick();
            };
            Application.Idle += idle;
            // Bound: the dialogs still open after a minute are closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                // True means the dialog was accepted and its values written back.
                Assert.That(konto.Bearbeiten(null, context, ausgang, Substitute.For<IPaymentRecipientManager>(), ReceiptInformation.None, null), Is.True);
            }
            finally
            {
                // Disposed so the timer cannot close the forms of a later test.
                zeit.Dispose();
                Application.Idle -= idle;
            }

            Assert.That(angezeigt, Is.EqualTo("Alt"));
            Assert.That(ausgang.EmpfaengerName, Is.EqualTo("Lieferant GmbH"));
            Assert.That(ausgang.EmpfaengerKonto, Is.EqualTo("DE89370400440532013000"));
            // The amount stays as set; the dialog only changed the recipient.
            Assert.That(ausgang.Betrag, Is.EqualTo(12.5m));
        }

        [Test]
        public void Bearbeiten_TakesTheRecipientChosenFromTheSavedOnes()
        {
            var konto = new Xs2aKonto(new Xs2aModul(), new Xs2aAccountSettings { AccountType = Xs2aKontotyp.Girokonto },
                new ZahlungsabgleichKontoEntity { Name = "Hausbank" });
            var ausgang = Substitute.For<IZahlungsabgleichZahlungsausgang>();
            ausgang.WaehrungIso.Returns("EUR");
            ausgang.Buchungsdatum.Returns((DateTime?)null);
            ausgang.Fehlerdatum.Returns((DateTime?)null);
            var context = Substitute.For<IZahlungsabgleichContext>();
            context.ParentWindow.Returns((IWin32Window)null);
            var recipients = Substitute.For<IPaymentRecipientManager>();
            // Two saved recipients; the handler picks the second one.
            recipients.GetSEPARecipients().Returns(new List<SEPAPaymentRecipient>
            {
                new SEPAPaymentRecipient(1, "Andere GmbH", "DE89370400440532013000", "COBADEFFXXX", "Commerzbank"),
                new SEPAPaymentRecipient(2, "Stammlieferant AG", "DE02120300000000202051", "BYLADEM1001", "DKB")
            });

            // gewaehlt records that the selection dialog was used; auswahlOffen blocks the
            // transfer form branch while the click that opens the selection dialog is still
            // running, since idle events of that nested dialog call this handler again.
            bool gewaehlt = false, auswahlOffen = false;
            int? angeboten = null;
            EventHandler idle = null;
            idle = (_, _) =>
            {
                // Checked first: while the selection dialog is up, the transfer form is visible
                // beneath it too.
                var auswahl = Application.OpenForms.OfType<SepaSelectRecipientForm>().FirstOrDefault(f => f.Visible);
                if (auswahl != null)
                {
                    var liste = (DataListView)auswahl.Controls.Find("dlvRecipients", true)[0];
                    angeboten = liste.Items.Count;
                    // Selects only the row whose view model carries the wanted name and deselects
                    // the rest.
                    foreach (ListViewItem zeile in liste.Items)
                        zeile.Selected = ((SepaRecipientViewModel)zeile.Tag).Name == "Stammlieferant AG";
                    ((Button)auswahl.AcceptButton).PerformClick();
                    // Accepting closes the selection dialog, and the still running click on the
                    // transfer form returns.
                    return;
                }

                var form = Application.OpenForms.OfType<SepaEditPaymentForm>().FirstOrDefault(f => f.Visible);
                if (form == null || auswahlOffen)
                    return;
                if (!gewaehlt)
                {
                    auswahlOffen = true;
                    ((Button)form.Controls.Find("btnSelectRecipient", true)[0]).PerformClick();
                    auswahlOffen = false;
                    // The next idle event on the transfer form then accepts it.
                    gewaehlt = true;
                    return;
                }

                // Unhooked before the last click so the closing form is not handled again.
                Application.Idle -= idle;
                ((Button)form.AcceptButton).PerformClick();
            };
            Application.Idle += idle;
            // Bound: the dialogs still open after a minute are closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                Assert.That(konto.Bearbeiten(null, context, ausgang, recipients, ReceiptInformation.None, null), Is.True);
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
            }

            // Both saved recipients were offered.
            Assert.That(angeboten, Is.EqualTo(2));
            Assert.That(ausgang.EmpfaengerName, Is.EqualTo("Stammlieferant AG"));
            Assert.That(ausgang.EmpfaengerKonto, Is.EqualTo("DE02120300000000202051"));
            // The chosen recipient's BIC goes into EmpfaengerKontozusatz.
            Assert.That(ausgang.EmpfaengerKontozusatz, Is.EqualTo("BYLADEM1001"));
        }

        [Test]
        public void Bearbeiten_OfARefund_OffersTheOpenRestOfTheReceivedPayment_AndSavesTheRefund()
        {
            var konto = new Xs2aKonto(new Xs2aModul(), new Xs2aAccountSettings { AccountType = Xs2aKontotyp.Girokonto },
                new ZahlungsabgleichKontoEntity { Name = "Hausbank" });
            var ausgang = Substitute.For<IZahlungsabgleichZahlungsausgang>();
            ausgang.Betrag = 20m;
            ausgang.WaehrungIso.Returns("EUR");
            ausgang.ReferenzBetragOffen.Returns(30m);
            ausgang.EmpfaengerName = "Kunde";
            ausgang.EmpfaengerKonto = "DE89370400440532013000";
            ausgang.Buchungsdatum.Returns((DateTime?)null);
            ausgang.Fehlerdatum.Returns((DateTime?)null);
            // Passing this received payment as the last argument of Bearbeiten opens the refund
            // dialog instead of the transfer dialog.
            var eingang = Substitute.For<IZahlungsabgleichReferenzTransaktion>();
            eingang.Betrag.Returns(100m);
            eingang.Name.Returns("Kunde");
            eingang.Buchungsdatum.Returns(new DateTime(2026, 3, 2));
            var context = Substitute.For<IZahlungsabgleichContext>();
            context.ParentWindow.Returns((IWin32Window)null);

            string erstattbar = null;
            EventHandler idle = null;
            idle = (_, _) =>
            {
                var form = Application.OpenForms.OfType<SepaEditRefundForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                // The refundable amount as the dialog shows it.
                erstattbar = form.Controls.Find("tbRefundableAmount", true)[0].Text;
                form.Controls.Find("tbVerwendungszweck", true)[0].Text = "Erstattung 4711";
                ((Button)form.AcceptButton).PerformClick();
            };
            Application.Idle += idle;
            // Bound: the dialogs still open after a minute are closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                Assert.That(konto.Bearbeiten(null, context, ausgang, Substitute.For<IPaymentRecipientManager>(), ReceiptInformation.None, eingang), Is.True);
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
            }

            // Refundable: the 30 still open of the received 100, plus the 20 of this refund.
            Assert.That(erstattbar, Does.StartWith(50m.ToString("N2")));
            // The purpose typed in the dialog reaches the payment, and the recipient's account is
            // kept.
            Assert.That(ausgang.Verwendungszweck, Is.EqualTo("Erstattung 4711"));
            Assert.That(ausgang.EmpfaengerKonto, Is.EqualTo("DE89370400440532013000"));
        }

        /// <summary>
        /// An account named with a holder over the given module and settings, so a test can check
        /// the module afterwards.
        /// </summary>
        private static Xs2aKonto Hausbank(Xs2aModul modul, Xs2aAccountSettings settings) =>
            new Xs2aKonto(modul, settings, new ZahlungsabgleichKontoEntity { Name = "Hausbank", Inhaber = "Muster GmbH" });

        [Test]
        public void Empfangen_LogsInAtTheAccountsBank_NoBankServiceTakesItsIban_SoNothingIsImported_AndTheAccountStaysUnsynchronised()
        {
            // IsSynchronized starts true, so the final check shows that the failed fetch reset it.
            var settings = new Xs2aAccountSettings { AccountType = Xs2aKontotyp.Girokonto, IBAN = "DE02120300000000202051", BIC = "BYLADEM1001", UserId = "kunde1", IsSynchronized = true };
            var modul = new Xs2aModul();
            var konto = Hausbank(modul, settings);
            // The account's first fetch: no transaction yet.
            var transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
            transaktionen.GetLatestTransaction().Returns((IZahlungsabgleichTransaktion)null);

            // The fetch fails at login with the message from the module's resources.
            var fehler = Assert.Throws<Xs2aException>(() => konto.Empfangen(new ZahlungsabgleichStaticCredentialManager(null),
                Substitute.For<IZahlungsabgleichContext>(), Substitute.For<IZahlungsabgleichLogger>(), transaktionen));

            // The scraper stand-in serves no bank: the login names IBAN and BIC to check.
            Assert.That(fehler.Message, Is.EqualTo(ZahlungResources.Xs2aClient_LoginSession_Es_wurde_kein_Scraper_für_den_angegebenen_Account_gefunden__Bitte_prüfen_Sie_in_den_XS2A_Kontoeinstellungen_die_angegebene_IBAN_und_BIC_auf_Korrektheit_));
            Assert.That(settings.IsSynchronized, Is.False);
            // The module is saved with the account's state even though the fetch failed.
            Assert.That(modul.IsDirty, Is.True);
            // No transaction was created.
            transaktionen.DidNotReceive().AddNew();
        }

        [Test]
        public void RecipientList_ARecipientsIbanEditedToAWrongChecksum_IsShownWithTheErrorIcon()
        {
            // The row starts with a valid IBAN, so any error icon comes from the edit.
            var empfaenger = new SepaRecipientViewModel(new SEPAPaymentRecipient(0, "Stammlieferant AG", "DE89370400440532013000", "COBADEFFXXX", "Bank"));
            // The list reads the row again on each change the row tells of.
            byte[] symbol = null;
            // IsValid returns the row's icon as image bytes; the handler reads it on each change.
            empfaenger.PropertyChanged += (sender, e) => symbol = empfaenger.IsValid;

            // Only the last digit changes, and with it the IBAN's mod-97 check digits no longer
            // match.
            empfaenger.IBAN = "DE89370400440532013001";

            // SameAs compares references: the row hands out the shared static error image.
            Assert.That(symbol, Is.SameAs(SepaRecipientViewModel.ErrorPictureSmall));
        }

        [Test]
        public void Senden_OfAnAccountWhoseBankTakesNoTransfers_FailsEveryPayment_BeforeLoggingIn()
        {
            // CanHandlePayments false marks the account as taking no transfers.
            var konto = Hausbank(new Xs2aModul(), new Xs2aAccountSettings { AccountType = Xs2aKontotyp.Girokonto, IBAN = "DE02120300000000202051", BIC = "BYLADEM1001", CanHandlePayments = false });
            var credentials = Substitute.For<IZahlungsabgleichCredentialManager>();
            // Two requests, each with a real result object so that Senden's outcome can be read
            // back.
            var zahlungen = Enumerable.Range(0, 2).Select(_ =>
            {
                var zahlung = Substitute.For<IZahlungsabgleichZahlungsausgangRequest>();
                zahlung.Result.Returns(new ZahlungsabgleichZahlungsausgangRequestResult());
                return zahlung;
            }).ToList();

            konto.Senden(credentials, zahlungen, Substitute.For<IZahlungsabgleichContext>(), Substitute.For<IZahlungsabgleichAusgangLogger>());

            Assert.That(zahlungen.Select(z => (z.Result.Success, z.Result.ErrorText)), Has.All.EqualTo((false, "Das Konto unterstützt keine Zahlungsausgänge")));
            // TryGet was never called with any arguments, so no credentials were fetched.
            credentials.DidNotReceiveWithAnyArgs().TryGet(out _);
        }
    }
}
