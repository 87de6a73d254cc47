/*
 * Tests the outgoing SEPA transfer path by building a pain.001 credit-transfer document and
 * checking the validators that run before it is sent. The builder takes a debtor and a list of
 * substituted payment requests, and the document is written to a stream and parsed back as XML, so
 * every assertion reads the serialized output. The IBAN and BIC validators are called directly.
 * Each one returns whether the input is valid and puts a severity code in an out parameter.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The payment matching's outgoing transfers (Forms/Zahlungsabgleich/Modules/Sepa/Common): the pain.001 document that the
    /// bank modules upload, and the checks of the payee's IBAN and BIC before it is sent.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichSepaAusgangTests
    {
        /// <summary>
        /// Builds a request whose Data returns the given payee fields; the currency is always EUR,
        /// and the BIC goes into EmpfaengerKontozusatz, so an empty or null bic reaches the
        /// builder's no-agent and validation branches.
        /// </summary>
        private static IZahlungsabgleichZahlungsausgangRequest Ueberweisung(string name, string iban, string bic, decimal betrag, string zweck)
        {
            var data = Substitute.For<IZahlungsabgleichZahlungsausgangRestricted>();
            data.EmpfaengerName.Returns(name);
            data.EmpfaengerKonto.Returns(iban);
            data.EmpfaengerKontozusatz.Returns(bic);
            data.Betrag.Returns(betrag);
            data.WaehrungIso.Returns("EUR");
            data.Verwendungszweck.Returns(zweck);
            // The outer request only wraps the data substitute; nothing else on it is configured,
            // so its other members keep NSubstitute's defaults.
            var request = Substitute.For<IZahlungsabgleichZahlungsausgangRequest>();
            request.Data.Returns(data);
            return request;
        }

        [Test]
        public void CreatePain_WritesOneCreditTransferPerPayment_FromTheDebtorsAccount()
        {
            // The debtor IBAN is given with spaces, and the second payee has an empty BIC and a
            // 150-character purpose. The final true is the batch-booking flag that reappears as
            // BtchBookg.
            var document = new SepaDocumentBuilder().CreatePain(
                new SepaDebitor("Muster Handel GmbH", "DE89 3704 0044 0532 0130 00", "COBADEFFXXX"),
                new[]
                {
                    Ueberweisung("Lieferant Eins", "DE02120300000000202051", "BYLADEM1001", 10.005m, "Rechnung L-1"),
                    Ueberweisung("Lieferant Zwei", "DE02100100100006820101", "", 5m, new string('x', 150)),
                },
                true);

            // The builder labels the document with the EBICS order type CCT, the one for credit
            // transfers.
            Assert.That(document.EbicsOrderType, Is.EqualTo("CCT"));
            var stream = new MemoryStream();
            document.WriteDocument(stream);
            // Decoding the stream as UTF-8 and reparsing it checks what is actually written. Every
            // element lookup needs the pain.001.001.03 namespace, or it matches nothing.
            var xml = XDocument.Parse(System.Text.Encoding.UTF8.GetString(stream.ToArray()));
            XNamespace ns = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03";

            // Single requires both transfers to sit in one payment block, since they share the
            // debtor.
            var payment = xml.Descendants(ns + "PmtInf").Single();
            Assert.That(payment.Element(ns + "BtchBookg").Value, Is.EqualTo("true"));
            // The spaces given in the debtor IBAN are stripped in the output.
            Assert.That(payment.Element(ns + "DbtrAcct").Value, Is.EqualTo("DE89370400440532013000"));
            Assert.That(payment.Element(ns + "Dbtr").Value, Is.EqualTo("Muster Handel GmbH"));
            // The control sum is 10.01 plus 5.00, the sum of the already rounded amounts, not the
            // raw 15.005, and it is written with a dot and two decimals.
            Assert.That(xml.Descendants(ns + "CtrlSum").First().Value, Is.EqualTo("15.01"));

            var transfers = payment.Elements(ns + "CdtTrfTxInf").ToList();
            Assert.That(transfers.Count, Is.EqualTo(2));
            // Amounts are rounded to cents away from zero; a payee without BIC gets no agent.
            Assert.That(transfers[0].Element(ns + "Amt").Value, Is.EqualTo("10.01"));
            Assert.That(transfers[0].Element(ns + "CdtrAgt").Value, Is.EqualTo("BYLADEM1001"));
            // Element returns null when the child is absent, so this requires the agent element to
            // be left out entirely, not written empty.
            Assert.That(transfers[1].Element(ns + "CdtrAgt"), Is.Null);
            // The 150-character purpose is cut to 140 characters, the length of SEPA unstructured
            // remittance information.
            Assert.That(transfers[1].Element(ns + "RmtInf").Value.Length, Is.EqualTo(140));
        }

        [Test]
        public void CreatePain_RefusesAPayeeWithAnInvalidIban()
        {
            // The payee IBAN differs from the valid one in the first test only in its last digit,
            // so its check digits no longer fit; the builder is expected to throw rather than
            // return a document.
            Assert.Throws<ArgumentException>(() => new SepaDocumentBuilder().CreatePain(
                new SepaDebitor("Muster Handel GmbH", "DE89370400440532013000", null),
                new[] { Ueberweisung("Lieferant", "DE02120300000000202052", null, 1m, "x") },
                false));
        }

        /// <summary>
        /// Lower case and spaces are accepted. A changed last digit and an empty string both give
        /// 255, and a German IBAN two characters short of 22 gives 1.
        /// </summary>
        [TestCase("DE89370400440532013000", true, 0)]
        [TestCase("de89 3704 0044 0532 0130 00", true, 0)]
        [TestCase("DE89370400440532013001", false, 255)]
        [TestCase("DE863704004405320130", false, 1)]
        [TestCase("", false, 255)]
        public void IBANValidator_TellsFormatErrorsFromTheCountrysLength(string iban, bool valid, int severity)
        {
            // The first out value is discarded; only the return value and the severity are
            // checked.
            Assert.That(new IBANValidator().Validate(iban, out _, out var found), Is.EqualTo(valid));
            Assert.That(found, Is.EqualTo(severity));
        }

        /// <summary>
        /// An empty BIC passes with 0, a seven-character one fails with 255, and an eight-character
        /// one whose country letters are QQ fails with 1.
        /// </summary>
        [TestCase("COBADEFFXXX", true, 0)]
        [TestCase("", true, 0)]
        [TestCase("COBADEF", false, 255)]
        [TestCase("COBAQQFF", false, 1)]
        public void BICValidator_AcceptsAnEmptyBic_AndTellsFormatErrorsFromUnknownCountries(string bic, bool valid, int severity)
        {
            Assert.That(new BICValidator().Validate(bic, out _, out var found), Is.EqualTo(valid));
            Assert.That(found, Is.EqualTo(severity));
        }
    }
}
