/*
 * Tests the PayPal module through its WinForms dialogs and its refund sending. SetUp starts the
 * core and registers a substitute IMessageWindowService through a DI module, so tests can assert
 * the warnings shown; TearDown registers the real service again. Fragen and Bedienen open a modal
 * dialog and work it from an Application.Idle handler that acts once on the first visible form of
 * the wanted type. Tests that touch the database swap DB.Verbindung for a FakeConnection and
 * restore the connection factory in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Account;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Credentials;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Edit;
using Newtonsoft.Json.Linq;
using prireTec;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Tests
{
    /// <summary>
    /// The PayPal module (Modules/PayPal): its account setup, the credentials dialog (the API key typed in or taken from
    /// the secure vault), the refund dialog of its account and the sending of refunds.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichPayPalTests
    {
        /// <summary>
        /// A fresh substitute for each test, so Received counts start at zero.
        /// </summary>
        private IMessageWindowService _messages;

        /// <summary>
        /// A DI module that registers the given message service as a singleton; loading it makes
        /// the dialogs use that service.
        /// </summary>
        private sealed class MessagesModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public MessagesModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_messages);
        }

        [SetUp]
        public void SetUp()
        {
            _messages = Substitute.For<IMessageWindowService>();
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new MessagesModule(_messages) });
        }

        [TearDown]
        public void TearDown()
        {
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new MessagesModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>
        /// Runs the credentials controller with a vault that always grants access and returns
        /// tresorInhalt, clicks the vault button in the dialog, and returns what Execute returns.
        /// </summary>
        private static bool Fragen(PayPalCredentialsDataSource dataSource, string tresorInhalt)
        {
            var controller = new PayPalCredentialsController(null, dataSource);
            // Grants access unconditionally; only the returned secret differs between cases.
            controller.GrantAccessToSecureVault += (_, e) =>
            {
                e.Success = true;
                e.Secret = tresorInhalt;
            };
            EventHandler idle = null;
            idle = (_, _) =>
            {
                var form = Application.OpenForms.OfType<PayPalCredentialsForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Unsubscribes before acting, so the button is clicked only once even though Idle
                // fires repeatedly.
                Application.Idle -= idle;
                ((Button)form.Controls.Find("btnOpenSecureVault", true)[0]).PerformClick();
                // A dialog that the vault did not close is cancelled.
                if (form.Visible)
                    form.DialogResult = DialogResult.Cancel;
            };
            // Subscribed before Execute, which shows the dialog modally and returns only once it
            // closes.
            Application.Idle += idle;
            try
            {
                return controller.Execute();
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void CredentialsDialog_TakesTheKeyFromTheVault_AnEmptyVaultTurnsTheVaultOffWithAWarning()
        {
            var leer = new PayPalCredentialsDataSource(true, string.Empty) { EnableSecureVault = true };
            // A null secret: the dialog is not confirmed, the vault is switched off, no password
            // is kept and exactly one warning is shown.
            Assert.That(Fragen(leer, null), Is.False);
            Assert.That(leer.EnableSecureVault, Is.False);
            Assert.That(leer.Password, Is.Null);
            _messages.Received(1).ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.OK, MessageBoxIcon.Warning);

            var gefuellt = new PayPalCredentialsDataSource(false, string.Empty) { EnableSecureVault = true };
            // A secret from the vault confirms the dialog and becomes the password.
            Assert.That(Fragen(gefuellt, "EKx-geheim"), Is.True);
            Assert.That(gefuellt.Password, Is.EqualTo("EKx-geheim"));
        }
        /// <summary>Runs <paramref name="zeigen"/> while <paramref name="bedienen"/> works the first visible form of type T; closes what is open after a minute.</summary>
        private static bool Bedienen<T>(Func<bool> zeigen, Action<T> bedienen) where T : Form
        {
            // Acts once on the first visible form of type T, then unsubscribes.
            EventHandler idle = null;
            idle = (_, _) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                bedienen(form);
            };
            Application.Idle += idle;
            // A WinForms timer ticks on the UI thread inside the modal loop; after 60 seconds it
            // closes every open form, so a dialog that is never confirmed cannot block the run.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                return zeigen();
            }
            finally
            {
                // Disposing the timer stops it, so a later test's forms are not closed by it.
                zeit.Dispose();
                Application.Idle -= idle;
            }
        }

        [Test]
        public void AccountSetup_SavesNameUserAndSignatureIntoTheModulesSettings_AndItsAccountIsThePayPalAccount()
        {
            // No key to the secure vault's slot: the password box stays locked, no password is kept.
            var verbindung = new FakeConnection((sql, parameters) => null);
            // Any SQL goes to a FakeConnection whose handler returns null; finally restores the
            // connection factory.
            DB.Verbindung = () => verbindung;
            try
            {
                var modul = new PayPalModul();
                bool? passwortOffen = null;
                var angelegt = Bedienen<PayPalAccountForm>(() => modul.Anlegen(null), form =>
                {
                    form.Controls.Find("tbTitle", true)[0].Text = "PayPal Shop";
                    // The spaces around the user name are removed on save, as the Username and
                    // InstanceName assertions show.
                    form.Controls.Find("tbUsername", true)[0].Text = " api1.shop.example.com ";
                    form.Controls.Find("tbSignature", true)[0].Text = "AFcWxV21C7fd0v3bYYYRCpSSRl31A";
                    // Read before confirming: the password box must be disabled when the vault
                    // cannot be used.
                    passwortOffen = form.Controls.Find("tbPassword", true)[0].Enabled;
                    // The boxes are checked as they lose focus; only then is the confirm button enabled.
                    form.ValidateChildren();
                    ((Button)form.AcceptButton).PerformClick();
                });

                Assert.That(angelegt, Is.True);
                // Still null would mean the handler never ran; false means the box was disabled.
                Assert.That(passwortOffen, Is.False);
                var einstellungen = JObject.Parse(modul.HoleEinstellungen());
                Assert.That((string)einstellungen["Username"], Is.EqualTo("api1.shop.example.com"));
                Assert.That((string)einstellungen["Signature"], Is.EqualTo("AFcWxV21C7fd0v3bYYYRCpSSRl31A"));
                Assert.That(modul.InstanceName, Is.EqualTo("api1.shop.example.com"));
                var konto = modul.GetZahlungsabgleichKonten().Single();
                Assert.That(konto, Is.InstanceOf<PayPalKonto>());
                Assert.That(konto.Bezeichnung, Is.EqualTo("PayPal Shop"));
                // No credentials are kept when no password was entered.
                Assert.That(modul.Credentials, Is.Null);
            }
            finally
            {
                DB.Verbindung = DB.ConnectionFactory;
            }
        }

        [Test]
        public void Bearbeiten_OfARefund_ShowsTheReceivedPayment_AndWritesAmountAndCommentsBack()
        {
            // The module offers one account even without Initialisieren.
            var modul = new PayPalModul();
            var konto = (PayPalKonto)modul.GetZahlungsabgleichKonten().Single();
            // ReferenzBetrag of 50 is what the form shows as refundable; Betrag, EmpfaengerName
            // and Verwendungszweck are auto-properties, so the form's writes can be read back.
            var ausgang = Substitute.For<IZahlungsabgleichZahlungsausgang>();
            ausgang.ReferenzBetrag.Returns(50m);
            ausgang.WaehrungIso.Returns("EUR");
            ausgang.Betrag = 50m;
            ausgang.EmpfaengerName = "Anna Schmidt";
            ausgang.ReferenzTransaktionId.Returns("8MC585209K746392H");
            ausgang.Buchungsdatum.Returns((DateTime?)null);
            ausgang.Fehlerdatum.Returns((DateTime?)null);
            var context = Substitute.For<IZahlungsabgleichContext>();
            context.ParentWindow.Returns((IWin32Window)null);

            string absender = null, erstattbar = null;
            // Reads the sender and refundable amount the form shows, enters 20 and a comment, and
            // confirms.
            var gespeichert = Bedienen<PayPalEditRefundForm>(
                () => konto.Bearbeiten(null, context, ausgang, Substitute.For<IPaymentRecipientManager>(), ReceiptInformation.None, null),
                form =>
                {
                    absender = form.Controls.Find("tbSender", true)[0].Text;
                    erstattbar = form.Controls.Find("tbAmountRefundable", true)[0].Text;
                    form.Controls.Find("tbAmountRefund", true)[0].Text = "20";
                    form.Controls.Find("tbComment", true)[0].Text = "Teilerstattung";
                    ((Button)form.AcceptButton).PerformClick();
                });

            Assert.That(gespeichert, Is.True);
            Assert.That(absender, Does.StartWith("Anna Schmidt"));
            Assert.That(erstattbar, Does.Contain("50"));
            // The entered 20 replaces the prefilled 50 on the refund.
            Assert.That(ausgang.Betrag, Is.EqualTo(20m));
            Assert.That(ausgang.Verwendungszweck, Is.EqualTo("Teilerstattung"));
        }

        [Test]
        public void Senden_ARefundWithoutThePaidTransaction_FailsOnItsOwn_WithoutAskingPayPal()
        {
            var modul = new PayPalModul();
            // Username and signature come from the settings; the password comes from the
            // credential manager below.
            modul.Initialisieren(1, @"{""Username"":""api1.shop.example.com"",""Signature"":""SIG""}", Enumerable.Empty<ZahlungsabgleichKontoEntity>());
            var konto = (PayPalKonto)modul.GetZahlungsabgleichKonten().Single();
            var credentials = Substitute.For<IZahlungsabgleichCredentialManager>();
            // TryGet fills its out argument through x[0] with serialized PayPalCredentials and
            // reports success.
            credentials.TryGet(out Arg.Any<string>()).Returns(x => { x[0] = new PayPalCredentials("geheim").Serialize(); return true; });
            var ohneReferenz = Substitute.For<IZahlungsabgleichZahlungsausgangRequest>();
            // A refund with no reference to the paid transaction.
            ohneReferenz.Data.ReferenzTransaktionId.Returns((string)null);

            konto.Senden(credentials, new[] { ohneReferenz }, Substitute.For<IZahlungsabgleichContext>(), Substitute.For<IZahlungsabgleichAusgangLogger>());

            // The error is set exactly once with MissingReferenceTransactionIdException, and no
            // success is recorded.
            ohneReferenz.Result.Received(1).SetError(Arg.Any<MissingReferenceTransactionIdException>());
            ohneReferenz.Result.DidNotReceive().SetSuccess(Arg.Any<string>());
        }
    }
}
