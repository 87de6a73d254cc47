/*
 * Tests PayPalSoapTransactionConverter with hand-built SOAP search results and transaction
 * details, and the PayPalClientSoap constructor's checks. Each converter test records the
 * transactions created through a substitute list, in order, and compares ids, amounts, booking
 * types, references and texts. One call to Add can create a payment plus a separate fee
 * transaction, or nothing at all for the kinds the converter leaves out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.ClientSoapApi;
using NSubstitute;
using NUnit.Framework;
using PayPalSoapApi;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Tests
{
    /// <summary>
    /// The PayPal module's import over the SOAP API (Modules/PayPal/PayPalSoapTransactionConverter): the transactions a
    /// search result and its details become.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichPayPalSoapTests
    {
        /// <summary>
        /// Builds a search result with a fixed UTC timestamp and EUR amounts. The amounts are
        /// strings, as the SOAP types carry them, so the tests also cover their parsing into
        /// decimals.
        /// </summary>
        private static PaymentTransactionSearchResultType Suchergebnis(string id, string type, string status, string brutto, string gebuehr) => new PaymentTransactionSearchResultType
        {
            TransactionID = id,
            Type = type,
            Status = status,
            Timestamp = new DateTime(2026, 3, 2, 9, 30, 0, DateTimeKind.Utc),
            Payer = "kunde@example.com",
            PayerDisplayName = "Anna Schmidt",
            GrossAmount = new BasicAmountType { Value = brutto, currencyID = CurrencyCodeType.EUR },
            FeeAmount = new BasicAmountType { Value = gebuehr, currencyID = CurrencyCodeType.EUR }
        };

        /// <summary>
        /// The Custom field marks a payment as coming from Mollie; InvoiceID, the item and PayerID
        /// feed Referenz, Verwendungszweck and Kontozusatz.
        /// </summary>
        private static GetTransactionDetailsResponseType Details(string custom) => new GetTransactionDetailsResponseType
        {
            PaymentTransactionDetails = new PaymentTransactionType
            {
                PayerInfo = new PayerInfoType { PayerID = "PAYER1" },
                PaymentItemInfo = new PaymentItemInfoType { InvoiceID = "RE-1001", Custom = custom, PaymentItem = new[] { new PaymentItemType { Number = "ART-7", Name = "Kaffee" } } }
            }
        };

        [Test]
        public void ACompletedPaymentBecomesThePaymentAndItsFee_MolliePaymentsAndUnknownKindsAreLeftOut()
        {
            var added = new List<IZahlungsabgleichTransaktion>();
            var transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
            transaktionen.AddNew().Returns(_ =>
            {
                var transaktion = Substitute.For<IZahlungsabgleichTransaktion>();
                added.Add(transaktion);
                return transaktion;
            });
            var logger = Substitute.For<IZahlungsabgleichLogger>();
            // With ignoreMollieTransactions true, PP-2 is dropped for its Custom value
            // "tr_mollie"; PP-3 is dropped for its Transfer type.
            var converter = new PayPalSoapTransactionConverter(transaktionen, ignoreMollieTransactions: true);

            converter.Add(Suchergebnis("PP-1", "Payment", "Completed", "49.90", "-1.80"), Details(null), logger);
            converter.Add(Suchergebnis("PP-2", "Payment", "Completed", "20.00", "-0.70"), Details("tr_mollie"), logger);
            converter.Add(Suchergebnis("PP-3", "Transfer", "Completed", "5.00", "0.00"), Details(null), logger);

            // The fee row has the id "PP-1:Fee", the negative fee amount and a reference to PP-1,
            // and it shares the payment's Referenz and Kontozusatz.
            Assert.That(added.Select(t => (t.TransaktionId, t.Betrag, t.Buchungstyp, t.ReferenzTransaktionId, t.Referenz, t.Kontozusatz)), Is.EqualTo(new[]
            {
                ("PP-1", 49.90m, ZahlungsabgleichUmsatzBuchungstyp.Zahlung, (string)null, "RE-1001", "PAYER1"),
                ("PP-1:Fee", -1.80m, ZahlungsabgleichUmsatzBuchungstyp.Gebuehr, "PP-1", "RE-1001", "PAYER1")
            }));
            // Verwendungszweck joins invoice id, item number and item name with " - ".
            Assert.That(added[0].Verwendungszweck, Is.EqualTo("RE-1001 - ART-7 - Kaffee"));
            Assert.That(added.All(t => t.Waehrung == "EUR" && t.Status == ZahlungsabgleichUmsatzstatus.New));
        }

        [Test]
        public void ARefundWithoutAFeeAmountBecomesTheRefundAlone_AndTheImportGoesOn()
        {
            var added = new List<IZahlungsabgleichTransaktion>();
            var transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
            transaktionen.AddNew().Returns(_ => { var transaktion = Substitute.For<IZahlungsabgleichTransaktion>(); added.Add(transaktion); return transaktion; });
            var converter = new PayPalSoapTransactionConverter(transaktionen, ignoreMollieTransactions: false);
            // A refund with its FeeAmount set to null must create only the refund, and the payment
            // added after it must still convert with its fee.
            var erstattung = Suchergebnis("PP-4", "Refund", "Completed", "-10.00", null);
            erstattung.FeeAmount = null;

            converter.Add(erstattung, Details(null), Substitute.For<IZahlungsabgleichLogger>());
            converter.Add(Suchergebnis("PP-5", "Payment", "Completed", "30.00", "-1.20"), Details(null), Substitute.For<IZahlungsabgleichLogger>());

            Assert.That(added.Select(t => (t.TransaktionId, t.Betrag, t.Buchungstyp)), Is.EqualTo(new[]
            {
                ("PP-4", -10.00m, ZahlungsabgleichUmsatzBuchungstyp.Rückzahlung),
                ("PP-5", 30.00m, ZahlungsabgleichUmsatzBuchungstyp.Zahlung),
                ("PP-5:Fee", -1.20m, ZahlungsabgleichUmsatzBuchungstyp.Gebuehr)
            }));
        }

        [Test]
        public void TheSoapClientRefusesAnAccountWithoutUserNameOrSignature_BeforeItAsksForThePassword()
        {
            var credentials = Substitute.For<IZahlungsabgleichCredentialManager>();

            // The null password and whitespace-only signature must throw
            // InvalidConfigurationException while the client is being constructed.
            Assert.Throws<InvalidConfigurationException>(() => new PayPalClientSoap(credentials, Substitute.For<IZahlungsabgleichContext>(),
                useSandbox: true, username: "haendler_api1.example.com", password: null, signature: " ", extendedLogging: false, allowInteractiveCredentialRetry: false));
            // TryGet was never called, so the configuration check runs before any password lookup.
            credentials.DidNotReceiveWithAnyArgs().TryGet(out Arg.Any<string>());
        }
    }
}
