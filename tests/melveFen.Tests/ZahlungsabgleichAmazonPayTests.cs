using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Credentials;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.SettlementList;
using melveFen.Forms.Zahlungsabgleich.Resources;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using ILogger = CYLATRO.Framework.Core.Tools.Logging.ILogger;

namespace melveFen.Tests
{
    /// <summary>
    /// The Amazon Pay module's settlement reports (Modules/AmazonPay): a report document, read as the account reads the
    /// one Amazon names (here a file), becomes transactions with their fees.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichAmazonPayTests
    {
        private const string Bericht = "\"Amazon Payments Advanced\"\n\"Settlement Report\"\n\"SettlementId: 4711\"\n\"Zeitraum\"\n\n"
            + "TransactionPostedDate,SettlementId,AmazonTransactionId,SellerReferenceId,TransactionType,AmazonOrderReferenceId,SellerOrderId,StoreName,CurrencyCode,TransactionDescription,TransactionAmount,TransactionPercentageFee,TransactionFixedFee,TotalTransactionFee,NetTransactionAmount\n"
            + "2024-03-01T10:00:00+01:00,4711,S02-1234567-1234567-C000001,REF-1,Capture,S02-1234567-1234567,AU-4711,Shop,EUR,Zahlung,\"119,00\",\"-1,50\",\"-0,35\",\"-1,85\",\"117,15\"\n"
            + "2024-03-02T10:00:00+01:00,4711,S02-1234567-1234567-R000001,REF-2,Refund,S02-1234567-1234567,AU-4711,Shop,EUR,,\"-19,00\",\"0,00\",\"0,00\",\"0,00\",\"-19,00\"\n"
            + "2024-03-03T10:00:00+01:00,4711,CB-1,,Chargeback,S02-1234567-1234567,AU-4711,Shop,EUR,Rückbuchung zu S02-1234567-1234567-C000001,\"-50,00\",\"0,00\",\"0,00\",\"0,00\",\"-50,00\"\n"
            + "2024-03-04T10:00:00+01:00,4711,CB-1,,Chargeback,S02-1234567-1234567,AU-4711,Shop,EUR,Rückbuchung zu S02-1234567-1234567-C000001,\"-100,00\",\"0,00\",\"-20,00\",\"-20,00\",\"-120,00\"\n"
            + "2024-03-05T10:00:00+01:00,4711,T-1,,Transfer,,,Shop,EUR,Auszahlung,\"-500,00\",\"0,00\",\"0,00\",\"0,00\",\"-500,00\"\n";

        [Test]
        public void SettlementReport_BecomesPaymentsRefundsAndTheLastChargeback_WithTheirFees()
        {
            var added = new List<IZahlungsabgleichTransaktion>();
            var transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
            transaktionen.AddNew().Returns(_ =>
            {
                var transaktion = Substitute.For<IZahlungsabgleichTransaktion>();
                added.Add(transaktion);
                return transaktion;
            });

            var datei = Path.Combine(Path.GetTempPath(), "settlement_" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(datei, Bericht, new UTF8Encoding(false));
            try
            {
                // Amazon's report document is downloaded from the address it names; the amounts are read as the client reads them (de-DE).
                using var bericht = new SettlementReportReader(new Uri(datei).AbsoluteUri, CultureInfo.CreateSpecificCulture("de-DE"));
                new AmazonPayTransactionConverter(transaktionen).AddRange(bericht.GetSettlementEntries(), Substitute.For<ILogger>());
            }
            finally
            {
                File.Delete(datei);
            }

            // The transfer is no booking; of the chargeback booked twice the later (whole) one counts.
            Assert.That(added.Select(t => t.TransaktionId), Is.EqualTo(new[] { "S02-1234567-1234567-C000001", "S02-1234567-1234567-C000001:Fee", "S02-1234567-1234567-R000001", "CB-1", "CB-1:Fee" }));
            var zahlung = added[0];
            Assert.That((zahlung.Betrag, zahlung.Waehrung, zahlung.Buchungstyp, zahlung.Status, zahlung.Referenz), Is.EqualTo((119.00m, "EUR", ZahlungsabgleichUmsatzBuchungstyp.Zahlung, ZahlungsabgleichUmsatzstatus.New, "AU-4711 - S02-1234567-1234567")));
            Assert.That(zahlung.Buchungsdatum, Is.EqualTo(new DateTimeOffset(2024, 3, 1, 10, 0, 0, TimeSpan.FromHours(1)).LocalDateTime));
            Assert.That((added[1].Betrag, added[1].Buchungstyp, added[1].ReferenzTransaktionId), Is.EqualTo((-1.85m, ZahlungsabgleichUmsatzBuchungstyp.Gebuehr, "S02-1234567-1234567-C000001")));
            Assert.That((added[2].Betrag, added[2].Buchungstyp, added[2].Verwendungszweck), Is.EqualTo((-19.00m, ZahlungsabgleichUmsatzBuchungstyp.Rückzahlung, "AmaOrderId: S02-1234567-1234567")));
            // The chargeback names the payment it takes back.
            Assert.That((added[3].Betrag, added[3].Buchungstyp, added[3].ReferenzTransaktionId), Is.EqualTo((-100.00m, ZahlungsabgleichUmsatzBuchungstyp.Ruecklastschrift, "S02-1234567-1234567-C000001")));
            Assert.That(added[4].Betrag, Is.EqualTo(-20.00m));
        }

        /// <summary>Fetches through the authenticated client without a stored key; <paramref name="bedienen"/> works the credentials dialog.</summary>
        private static Exception Abrufen(Action<AmazonPayCredentialsForm> bedienen)
        {
            var context = Substitute.For<IZahlungsabgleichContext>();
            context.CanUseUi.Returns(true);
            context.SendToUiThread(Arg.Any<Func<bool>>()).Returns(call => call.Arg<Func<bool>>()());
            var client = new AmazonPayAuthenticatedClient(new ZahlungsabgleichStaticCredentialManager(null), context, Amazon.Pay.API.Types.Region.Europe, false, "PUBKEY");
            EventHandler idle = null;
            idle = (_, _) =>
            {
                var form = Application.OpenForms.OfType<AmazonPayCredentialsForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                bedienen(form);
                // A dialog that its action left open is closed, and the test fails on what is missing.
                if (form.Visible)
                    form.Close();
            };
            Application.Idle += idle;
            var verbindung = new FakeConnection((sql, parameters) => null);
            DB.Verbindung = () => verbindung;
            try
            {
                return Assert.Catch(() => client.Execute(c => c.GetSettlementReports(DateTime.Today.AddDays(-14)).ToList()));
            }
            finally
            {
                Application.Idle -= idle;
                DB.Verbindung = DB.ConnectionFactory;
            }
        }

        [Test]
        public void AuthenticatedClient_WithoutAStoredKey_AsksForIt_AndCallsAmazonWithTheTypedKey_OrStopsWhenCancelled()
        {
            var abgebrochen = Abrufen(form => form.DialogResult = DialogResult.Cancel);
            Assert.That(abgebrochen, Is.InstanceOf<MissingCredentialsException>());

            var eingegeben = Abrufen(form =>
            {
                form.Controls.Find("tbPrivateKey", true)[0].Text = "-----BEGIN PRIVATE KEY-----";
                form.ValidateChildren();
                ((Button)form.AcceptButton).PerformClick();
            });
            // With the key the call goes to Amazon Pay, which this build does not reach: Amazon's error answer is raised
            // with the call and its reason code.
            Assert.That(eingegeben, Is.InstanceOf<Amazon.Pay.API.Exceptions.AmazonPayClientException>());
            Assert.That(eingegeben.Message, Does.StartWith("GetReports (503) - ServiceUnavailable - "));
        }

        [Test]
        public void AccountSetup_SavesNameRegionAndPublicKeyIdIntoTheModulesSettings_AndItsAccountIsTheAmazonPayAccount()
        {
            // No key to the secure vault's slot: the private key cannot be stored.
            var verbindung = new FakeConnection((sql, parameters) => null);
            DB.Verbindung = () => verbindung;
            EventHandler idle = null;
            bool? tresorOffen = null;
            idle = (_, _) =>
            {
                var form = Application.OpenForms.OfType<melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Views.AmazonPayAccountForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                form.Controls.Find("textBoxBezeichnung", true)[0].Text = "Amazon Pay Shop";
                form.Controls.Find("textBoxPublicKeyId", true)[0].Text = "SANDBOX-AHXXX";
                tresorOffen = form.Controls.Find("checkBoxStoreCredentials", true)[0].Enabled;
                form.ValidateChildren();
                ((Button)form.AcceptButton).PerformClick();
                // A dialog that its action left open is closed, and the test fails on what is missing.
                if (form.Visible)
                    form.Close();
            };
            Application.Idle += idle;
            try
            {
                var modul = new AmazonPayModul();

                Assert.That(modul.Anlegen(null), Is.True);

                Assert.That(tresorOffen, Is.False);
                Assert.That((string)Newtonsoft.Json.Linq.JObject.Parse(modul.HoleEinstellungen())["PublicKeyId"], Is.EqualTo("SANDBOX-AHXXX"));
                Assert.That(modul.InstanceName, Is.EqualTo("SANDBOX-AHXXX"));
                var konto = modul.GetZahlungsabgleichKonten().Single();
                Assert.That(konto, Is.InstanceOf<AmazonPayKonto>());
                Assert.That(konto.Bezeichnung, Is.EqualTo("Amazon Pay Shop"));
            }
            finally
            {
                Application.Idle -= idle;
                DB.Verbindung = DB.ConnectionFactory;
            }
        }

        [Test]
        public void SettlementList_FetchesTheReportsOfTheAccountsClient_AndShowsWhyAmazonPayGaveNone()
        {
            // The account dialog's "list the reports" hands its client on; Amazon Pay is not reached from this build.
            var client = new AmazonPayClient(Amazon.Pay.API.Types.Region.Europe, Amazon.Pay.API.Types.Environment.Sandbox, "PUBKEY", "-----BEGIN PRIVATE KEY-----");
            string rohdaten = null;
            bool? exportOffen = null;
            var abgerufen = false;
            EventHandler idle = null;
            idle = (_, _) =>
            {
                var form = Application.OpenForms.OfType<AmazonPaySettlementListForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                if (!abgerufen)
                {
                    abgerufen = true;
                    ((Button)form.Controls.Find("btnRun", true)[0]).PerformClick();
                    return;
                }

                // The reports are fetched on a worker; the answer comes back on the window's thread.
                if (form.Error == null)
                    return;
                Application.Idle -= idle;
                rohdaten = form.Controls.Find("plainTemplateControl", true)[0].Text;
                exportOffen = form.Controls.Find("btnExport", true)[0].Enabled;
                form.Close();
            };
            Application.Idle += idle;
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                AmazonPayOverviewController.Run(null, client);
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
            }

            Assert.That(rohdaten, Does.Contain("GetReports (503) - ServiceUnavailable"));
            Assert.That(exportOffen, Is.False);
        }

        [Test]
        public void Senden_EachRefundGoesToAmazonPayOnItsOwn_OneWithoutTheChargeOrInACurrencyAmazonPayLacksFailsBeforeTheCall()
        {
            var konto = new AmazonPayKonto(new AmazonPayModul(), new AmazonPayAccountSettings("PUBKEY", AmazonPayRegion.Europa, false, false),
                new ZahlungsabgleichKontoEntity { Name = "Amazon Pay Shop" });
            IZahlungsabgleichZahlungsausgangRequest Erstattung(string charge, string waehrung)
            {
                var anfrage = Substitute.For<IZahlungsabgleichZahlungsausgangRequest>();
                anfrage.Data.ReferenzTransaktionId.Returns(charge);
                anfrage.Data.Betrag.Returns(19.00m);
                anfrage.Data.WaehrungIso.Returns(waehrung);
                anfrage.UniqueId.Returns(Guid.NewGuid().ToString());
                anfrage.Result.Returns(new ZahlungsabgleichZahlungsausgangRequestResult());
                return anfrage;
            }
            var ohneCharge = Erstattung(null, "EUR");
            var fremdeWaehrung = Erstattung("S02-1234567-1234567-C000001", "XTS");
            var erstattung = Erstattung("S02-1234567-1234567-C000002", "EUR");

            konto.Senden(new ZahlungsabgleichStaticCredentialManager(new AmazonPayCredentials("-----BEGIN PRIVATE KEY-----").Serialize()),
                new[] { ohneCharge, fremdeWaehrung, erstattung }, Substitute.For<IZahlungsabgleichContext>(), Substitute.For<IZahlungsabgleichAusgangLogger>());

            Assert.That(ohneCharge.Result.ErrorText, Is.EqualTo(new MissingReferenceTransactionIdException(ohneCharge).Message));
            Assert.That(fremdeWaehrung.Result.ErrorText, Is.EqualTo(string.Format(ZahlungResources.AmazonPayApiClient_GetCurrencyApiVersion2_Es_konnte_kein_Amazon_Pay_Währungscode_für_die_Währung___0___gefunden_werden_, "XTS")));
            // The refund in euros is asked of Amazon Pay, which this build does not reach: Amazon's error answer is kept with it.
            Assert.That(erstattung.Result.ErrorText, Does.StartWith("CreateRefund (503) - ServiceUnavailable"));
            Assert.That(new[] { ohneCharge, fremdeWaehrung, erstattung }.Select(a => a.Result.Success), Has.All.False);
        }
    }
}
