/*
 * Runs the SEPA direct debit controller on four invoices that the FakeConnection returns and on
 * the company that it answers with. The modal dialog is filled in and accepted from
 * Application.Idle. The message service is swapped for an NSubstitute stub through a DI module, so
 * that the test can check the messages shown. The pain.008 file that is written is then read back
 * and checked element by element. Only one of the four invoices is expected to be collected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.SEPA;
using melveFen.Forms.SEPA;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The SEPA direct debit run as RechnungActionService.Sepa calls it (SEPAEinzugController.Run with the chosen invoices), on
    /// the record layer's faked connection: the exportable invoices go as pain.008 into the file chosen in its dialog.
    /// </summary>
    [TestFixture]
    public class SepaEinzugTests
    {
        private FakeConnection _fake;
        private IMessageWindowService _messages;
        /// <summary>
        /// This is a unique temporary path per test. TearDown deletes the file if it was written.
        /// </summary>
        private string _datei;
        /// <summary>
        /// The fake reads this field each time it answers, so a test can change it before the run
        /// starts.
        /// </summary>
        private string _glaeubigerId;

        /// <summary>
        /// The module registers the given message service as a singleton.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_messages);
        }

        [SetUp]
        public void SetUp()
        {
            _datei = Path.Combine(Path.GetTempPath(), "sepa_" + Guid.NewGuid().ToString("N") + ".xml");
            _glaeubigerId = "DE98ZZZ09999999999";
            _fake = new FakeConnection((sql, parameters) =>
            {
                // Invoice 1 is open, in euro and has an IBAN written with spaces. Invoice 2 has no
                // IBAN, invoice 3 is in USD and invoice 4 has nothing open. Only invoice 1 is
                // expected in the result.
                if (sql.StartsWith("SELECT tRechnung.kRechnung, tRechnung.cRechnungsnr, tRechnung.kFirma"))
                {
                    var tabelle = new DataTable();
                    foreach (var spalte in new[] { "kRechnung", "cRechnungsnr", "kFirma", "cWaehrung", "fOffen", "cIBAN", "cBIC", "cKontoInhaber", "cKundenNr", "dErstellt" })
                        tabelle.Columns.Add(spalte, spalte == "fOffen" ? typeof(decimal) : spalte == "dErstellt" ? typeof(DateTime) : spalte.StartsWith("k") ? typeof(int) : typeof(string));
                    // The open amount 119.005 is expected in the file as "119.01", and the IBAN
                    // without its spaces.
                    tabelle.Rows.Add(1, "RE-1", 1, "EUR", 119.005m, "DE89 3704 0044 0532 0130 00", "COBADEFFXXX", "Erika Muster", "K-7", new DateTime(2024, 3, 1));
                    tabelle.Rows.Add(2, "RE-2", 1, "EUR", 50m, "", null, "Ohne Konto", "K-8", new DateTime(2024, 3, 1));
                    tabelle.Rows.Add(3, "RE-3", 1, "USD", 20m, "DE89370400440532013000", null, "Dollar", "K-9", new DateTime(2024, 3, 1));
                    tabelle.Rows.Add(4, "RE-4", 1, "EUR", 0m, "DE89370400440532013000", null, "Bezahlt", "K-7", new DateTime(2024, 3, 1));
                    return tabelle;
                }
                // The company's creditor ID comes from _glaeubigerId at the moment the fake
                // answers.
                if (sql.StartsWith("SELECT * FROM tFirma WHERE kFirma = @kFirma"))
                    return FakeConnection.Row("kFirma", 1, "cName", "Muster GmbH", "cKontoInhaber", "Muster GmbH", "cIBAN", "DE02120300000000202051", "cBIC", "BYLADEM1001",
                        "cGlaeubigerID", _glaeubigerId);
                return null;
            });
            DB.Verbindung = () => _fake;
            _messages = Substitute.For<IMessageWindowService>();
            WawiKernStartup.Run(0, false);
            // The module is loaded after the core has started. TearDown loads the real message
            // service in the same way.
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
        }

        [TearDown]
        public void TearDown()
        {
            // This puts back DB.ConnectionFactory as the factory, not a value saved before the
            // test.
            DB.Verbindung = DB.ConnectionFactory;
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            if (File.Exists(_datei))
                File.Delete(_datei);
        }

        /// <summary>Runs the direct debit with the dialog's file set and the follow-up debit chosen.</summary>
        private List<int> Einziehen()
        {
            // The handler is declared before it is assigned, so that it can remove itself.
            EventHandler eingabe = null;
            // Run shows the dialog modally, so the dialog is filled in from Idle. Idle fires first
            // with no dialog open, and those calls do nothing. Once the dialog is there, the
            // handler removes itself so it runs only once. It then sets the file path, checks the
            // follow-up debit box and clicks the accept button.
            eingabe = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<SEPAEinzugForm>().FirstOrDefault();
                if (dialog == null)
                    return;
                Application.Idle -= eingabe;
                dialog.Controls.OfType<TextBox>().Single().Text = _datei;
                dialog.Controls.OfType<CheckBox>().Single(c => c.Text.StartsWith("Folgelastschrift")).Checked = true;
                ((Button)dialog.AcceptButton).PerformClick();
            };
            Application.Idle += eingabe;
            try
            {
                // All four invoices are offered. The result is the list of invoice IDs that were
                // collected.
                return SEPAEinzugController.Run(new[] { 1, 2, 3, 4 });
            }
            finally
            {
                // If the dialog never appeared, the handler would stay subscribed, so it is
                // removed here in any case.
                Application.Idle -= eingabe;
            }
        }

        [Test]
        public void Run_WritesTheOpenEuroInvoicesWithAnIbanAsPain008_AndReturnsThem()
        {
            var eingezogen = Einziehen();

            Assert.That(eingezogen, Is.EqualTo(new[] { 1 }));
            var sepa = XDocument.Load(_datei);
            XNamespace ns = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02";
            var block = sepa.Root.Element(ns + "CstmrDrctDbtInitn").Element(ns + "PmtInf");
            // With the follow-up debit checked, the sequence type is RCUR.
            Assert.That(block.Element(ns + "PmtTpInf").Element(ns + "SeqTp").Value, Is.EqualTo("RCUR"));
            Assert.That(block.Element(ns + "CdtrAcct").Descendants(ns + "IBAN").Single().Value, Is.EqualTo("DE02120300000000202051"));
            // The scheme ID holds nested Id elements, and the last one found by Descendants is the
            // innermost, which carries the creditor ID.
            Assert.That(block.Element(ns + "CdtrSchmeId").Descendants(ns + "Id").Last().Value, Is.EqualTo("DE98ZZZ09999999999"));
            var lastschrift = block.Elements(ns + "DrctDbtTxInf").Single();
            Assert.That(lastschrift.Element(ns + "InstdAmt").Value, Is.EqualTo("119.01"));
            // The mandate ID is the customer number, K-7.
            Assert.That(lastschrift.Descendants(ns + "MndtId").Single().Value, Is.EqualTo("K-7"));
            Assert.That(lastschrift.Element(ns + "DbtrAcct").Descendants(ns + "IBAN").Single().Value, Is.EqualTo("DE89370400440532013000"));
            Assert.That(lastschrift.Element(ns + "PmtId").Element(ns + "EndToEndId").Value, Is.EqualTo("RE-1"));
            // The message opens with the number collected, here 1.
            _messages.Received().ShowMessage(Arg.Is<string>(m => m.StartsWith("1 Lastschriften")), "SEPA-Lastschrift", MessageBoxButton.OK, MessageBoxIcon.Information);
        }

        [Test]
        public void Run_WithoutTheCompanysCreditorId_WritesNothingAndCollectsNothing()
        {
            // An empty creditor ID reaches the fake's company row when the run reads it.
            _glaeubigerId = "";

            var eingezogen = Einziehen();

            Assert.That(eingezogen, Is.Empty);
            // No file is written at all, not even an empty one.
            Assert.That(File.Exists(_datei), Is.False);
            _messages.Received().ShowMessage(Arg.Is<string>(m => m.Contains("Gläubiger-ID")), "SEPA-Lastschrift", MessageBoxButton.OK, MessageBoxIcon.Error);
        }
    }
}
