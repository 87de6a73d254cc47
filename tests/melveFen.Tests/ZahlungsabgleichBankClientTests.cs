using System;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Logging;
using Galvira.EBICS;
using Galvira.FinTS;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.FilePreview;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.Client;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The bank modules' clients (Modules/Sepa/FinTS/Client, Modules/Sepa/EBICS/Client): which account and customer id a
    /// FinTS order goes out for, how a fetch without a user unlocks the EBICS key file, and the preview of an EBICS
    /// order's answer (Forms/Zahlungsabgleich/FilePreview).
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichBankClientTests
    {
        [Test]
        public void FinTsClient_TakesTheAccountTheBankLists_WithItsCustomerId_ElseTheContactsBankCodeAndDefaultCustomerId()
        {
            // The contact's BankCode and DefaultCustID are the fallbacks the client must use for
            // an account number the bank does not list.
            var contact = new FinContact { BankCode = "12030000", DefaultCustID = "kunde" };
            // Only account 4711 is listed, and it has its own CustID. So "4711" resolves to this
            // entry and "0815" does not.
            contact.UPD.Add(new FinAcctInfo { AcctNo = "4711", BankCode = "12030000", IBAN = "DE02120300000000004711", CustID = "konto-kunde", AcctCcy = "EUR" });
            var context = Substitute.For<IZahlungsabgleichContext>();

            var gelistet = new FinTsClient(contact, "4711", context, Substitute.For<ILogger>());
            // The padded PIN checks that the client trims surrounding whitespace: "  1234 " reads
            // back as "1234".
            var neu = new FinTsClient(contact, "0815", context, Substitute.For<ILogger>()) { Pin = "  1234 " };

            // A listed account is taken as the bank sent it, with its IBAN and its own customer id
            // instead of the contact's default.
            Assert.That((gelistet.Account.IBAN, gelistet.CustomerId), Is.EqualTo(("DE02120300000000004711", "konto-kunde")));
            // For the unlisted 0815 the client builds the account itself: the contact's bank code,
            // currency EUR, no IBAN, and the contact's default customer id "kunde".
            Assert.That((neu.Account.AcctNo, neu.Account.BankCode, neu.Account.Currency, neu.Account.IBAN, neu.CustomerId),
                Is.EqualTo(("0815", "12030000", "EUR", (string)null, "kunde")));
            Assert.That(neu.Pin, Is.EqualTo("1234"));
            // Without the account's IBAN no SEPA transfer can be built: the client refuses before it calls the bank.
            Assert.Throws<FinTsErrorException>(() => neu.SendPayments(new[] { new FinTsPaymentInfo("Anna", "DE44500105175407324931", "INGDDEFFXXX", 10m, "Rechnung 1") }));
        }

        [Test]
        public void SilentEbicsAuthenticator_ForgetsAStoredPasswordTheKeyFileRefuses_AndAsksNoUserForASmartCard()
        {
            var credentials = Substitute.For<IZahlungsabgleichCredentialManager>();
            // The callback fills the out argument with "falsch" and reports success, so the
            // authenticator has a stored password to try.
            credentials.TryGet(out Arg.Any<string>()).Returns(call => { call[0] = "falsch"; return true; });
            var keyFile = Substitute.For<IEbicsSecurityMedium>();
            keyFile.SecurityMediumType.Returns(EbicsSecurityMediumType.File);
            // The key file rejects exactly that password, which drives the invalid-credentials
            // path below.
            keyFile.Authenticate("falsch").Returns(false);
            var smartCard = Substitute.For<IEbicsSecurityMedium>();
            smartCard.SecurityMediumType.Returns(EbicsSecurityMediumType.SmartCard);
            var authenticator = new SilentEbicsAuthenticator(credentials);

            // A refused password surfaces as InvalidCredentialsException rather than a retry.
            Assert.Throws<InvalidCredentialsException>(() => authenticator.Unlock(keyFile));
            // The rejected password is invalidated exactly once, so the next run does not try it
            // again.
            credentials.Received(1).Invalidate();
            // The smart card is refused with InteractionRequiredException even though TryGet still
            // yields a password.
            Assert.Throws<InteractionRequiredException>(() => authenticator.Unlock(smartCard));

            // Reconfiguring TryGet to return false means no password is stored at all.
            credentials.TryGet(out Arg.Any<string>()).Returns(false);
            // With no stored password the key file is not tried; MissingCredentialsException is
            // thrown instead.
            Assert.Throws<MissingCredentialsException>(() => authenticator.Unlock(keyFile));
        }

        [Test]
        public void FilePreview_ShowsTheAnswerWithWindowsLineBreaks_AndOffersToSaveIt()
        {
            // TextContent uses bare "\n" breaks, and the text box is expected to show them as
            // "\r\n".
            using (var form = new FilePreviewForm { TextContent = "EBICS_OK\n\nHAA: STA, C53", Text = "EBICS-Auftrag HAA" })
            {
                form.Show();
                // DoEvents lets the shown form finish loading and fill its controls before they
                // are read.
                Application.DoEvents();

                Assert.That(form.Controls.Find("multilineTextBox1", true)[0].Text, Is.EqualTo("EBICS_OK\r\n\r\nHAA: STA, C53"));
                // Find with true searches nested controls, so the footer is found wherever the
                // designer placed it.
                var footer = (privaNix.cylatroDialogFooter)form.Controls.Find("cylatroDialogFooter1", true)[0];
                Assert.That(footer.FindButton(privaNix.cylatroFooterType.Save).Text, Is.EqualTo("Speichern"));
                // A set CancelButton lets Escape close the preview.
                Assert.That(form.CancelButton, Is.Not.Null);
            }
        }
    }
}
