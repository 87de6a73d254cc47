/*
 * Tests the XML statement module through its single account and its two dialogs. SetUp builds a
 * substitute transaction list whose AddNew, GetAddedTransactions and Remove all work on the shared
 * _added list, so a test reads the import's outcome from _added rather than from recorded calls.
 * The import and preview tests write Camt053 to a uniquely named temporary file and delete it in
 * finally. The import test has the context hand back that path where the user would pick a file.
 * The dialog test binds a view model to its form and checks that edits reach the entity only on
 * SyncToDatabase.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml.UI.Account;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml.UI.Preview;
using Galvira.Sepa;
using System.Windows.Forms;
using CYLATRO.Entities.dbo.Table;
using NSubstitute;
using NUnit.Framework;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Tests
{
    /// <summary>
    /// The XML file module (Forms/Zahlungsabgleich/Modules/Sepa/Xml): its one account imports a camt.053 statement file
    /// that the user chose into the account's transactions.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichXmlModulTests
    {
        /// <summary>
        /// One statement for one account with two booked credit entries of 119.00 and 40.00, booked
        /// on either side of the import blocking date that the import test uses; only the 119.00
        /// entry names a debtor account.
        /// </summary>
        private const string Camt053 = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Document xmlns=""urn:iso:std:iso:20022:tech:xsd:camt.053.001.02"">
 <BkToCstmrStmt>
  <GrpHdr><MsgId>M1</MsgId></GrpHdr>
  <Stmt>
   <Id>S1</Id>
   <Acct><Id><IBAN>DE89370400440532013000</IBAN></Id></Acct>
   <Ntry>
    <Amt Ccy=""EUR"">119.00</Amt><CdtDbtInd>CRDT</CdtDbtInd><Sts>BOOK</Sts>
    <BookgDt><Dt>2024-03-01</Dt></BookgDt>
    <NtryDtls><TxDtls>
     <RltdPties><Dbtr><Nm>Anna Schmidt</Nm></Dbtr><DbtrAcct><Id><IBAN>DE02120300000000202051</IBAN></Id></DbtrAcct></RltdPties>
     <RmtInf><Ustrd>Rechnung RE-4711</Ustrd></RmtInf>
    </TxDtls></NtryDtls>
   </Ntry>
   <Ntry>
    <Amt Ccy=""EUR"">40.00</Amt><CdtDbtInd>CRDT</CdtDbtInd><Sts>BOOK</Sts>
    <BookgDt><Dt>2024-02-20</Dt></BookgDt>
    <NtryDtls><TxDtls>
     <RltdPties><Dbtr><Nm>Bernd Maier</Nm></Dbtr></RltdPties>
     <RmtInf><Ustrd>Rechnung RE-4700</Ustrd></RmtInf>
    </TxDtls></NtryDtls>
   </Ntry>
  </Stmt>
 </BkToCstmrStmt>
</Document>";

        /// <summary>
        /// The transactions handed out by AddNew, in order, less those passed to Remove; SetUp
        /// builds it anew for each test.
        /// </summary>
        private List<IZahlungsabgleichTransaktion> _added;
        private IZahlungsabgleichTransaktionList _transaktionen;

        [SetUp]
        public void SetUp()
        {
            _added = new List<IZahlungsabgleichTransaktion>();
            _transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
            // The callback form runs on every call, so each AddNew gives a new substitute; an
            // interface substitute keeps values set on its properties, which is what lets the test
            // read Name and Betrag back.
            _transaktionen.AddNew().Returns(_ =>
            {
                var transaktion = Substitute.For<IZahlungsabgleichTransaktion>();
                _added.Add(transaktion);
                return transaktion;
            });
            // Each call returns a fresh copy, so code that calls Remove while going over the
            // result does not change the list it enumerates.
            _transaktionen.GetAddedTransactions().Returns(_ => _added.ToList());
            // Mirrors Remove into _added, so entries the import drops again vanish from what the
            // test counts.
            _transaktionen.When(liste => liste.Remove(Arg.Any<IZahlungsabgleichTransaktion>())).Do(call => _added.Remove(call.Arg<IZahlungsabgleichTransaktion>()));
        }

        /// <summary>
        /// Single throws unless the module offers exactly one account; the cast gives access to
        /// Empfangen.
        /// </summary>
        private static IZahlungsabgleichZahlungseingangKonto Konto()
        {
            return (IZahlungsabgleichZahlungseingangKonto)new XmlModul().GetZahlungsabgleichKonten().Single();
        }

        [Test]
        public void ChosenStatementFile_BecomesTheAccountsTransactions_UpToTheImportBlockingDate()
        {
            // A GUID in "N" format makes the name unique, so repeated or parallel runs do not
            // write the same file.
            var file = Path.Combine(Path.GetTempPath(), "camt053_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, Camt053, Encoding.UTF8);
            try
            {
                // The context stands for the user, who picks the file in the module's open dialog on the UI thread.
                var context = Substitute.For<IZahlungsabgleichContext>();
                context.CanUseUi.Returns(true);
                // Any function sent to the UI thread returns the path, so no dialog opens and the
                // import reads the temporary file.
                context.SendToUiThread(Arg.Any<Func<string>>()).Returns(file);
                // Falls between the two entries' booking dates: the 119.00 entry lies after it,
                // the 40.00 entry before it.
                _transaktionen.GetImportBlockingDate().Returns(new DateTime(2024, 2, 28));

                Konto().Empfangen(null, context, Substitute.For<IZahlungsabgleichLogger>(), _transaktionen);

                // The entry dated before the import blocking date is removed again.
                Assert.That(_added.Count, Is.EqualTo(1));
                Assert.That(_added[0].Name, Is.EqualTo("Anna Schmidt"));
                Assert.That(_added[0].Betrag, Is.EqualTo(119.00m));
                Assert.That(_added[0].Verwendungszweck, Is.EqualTo("Rechnung RE-4711"));
                // The entry's CRDT indicator yields an incoming payment.
                Assert.That(_added[0].Buchungstyp, Is.EqualTo(ZahlungsabgleichUmsatzBuchungstyp.Zahlungseingang));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Test]
        public void WithoutUi_TheImportAsksForInteraction()
        {
            var context = Substitute.For<IZahlungsabgleichContext>();
            // Without UI the module has no way to ask for a file.
            context.CanUseUi.Returns(false);

            Assert.Throws<InteractionRequiredException>(() => Konto().Empfangen(null, context, Substitute.For<IZahlungsabgleichLogger>(), _transaktionen));
            // The exception comes before any transaction is created.
            Assert.That(_added, Is.Empty);
        }
        [Test]
        public void AccountDialog_ShowsTheAccountsName_AndSavesWhatWasTyped()
        {
            var konto = new ZahlungsabgleichKontoEntity { Name = "Kontoauszüge", Beschreibung = "camt-Dateien" };
            var viewModel = new XmlAccountViewModel(new XmlAccountSettings(), konto);
            using (var form = new XmlAccountForm { DataSource = viewModel })
            {
                // Show creates the controls and their bindings; Find with true also searches
                // nested containers.
                form.Show();
                var name = (TextBox)form.Controls.Find("tbAccountName", true)[0];
                var beschreibung = (TextBox)form.Controls.Find("tbDescription", true)[0];
                Assert.That(name.Text, Is.EqualTo("Kontoauszüge"));
                Assert.That(beschreibung.Text, Is.EqualTo("camt-Dateien"));

                name.Text = "Hausbank XML";
                // Typing changes the view model only; the entity keeps its name until
                // SyncToDatabase copies it over.
                Assert.That(konto.Name, Is.EqualTo("Kontoauszüge"));
                viewModel.SyncToDatabase();
                Assert.That(konto.Name, Is.EqualTo("Hausbank XML"));
                Assert.That(konto.Beschreibung, Is.EqualTo("camt-Dateien"));
            }
        }

        [Test]
        public void TestFilePreview_ListsTheStatementsEntries_WithTheParsersLog()
        {
            var file = Path.Combine(Path.GetTempPath(), "camt053_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, Camt053, Encoding.UTF8);
            try
            {
                // As the account dialog's "load test file" does: parse with a log into a list, then preview both.
                var log = new List<string>();
                // The diagnostic logger appends each parser message to log; ToList runs the parse
                // to its end before log is read.
                var eintraege = new SepaDocumentParser().ParseTransactions(SepaDocument.NewDocument(file), LoggerFactory.CreateDiagnosticLogger(log)).ToList();
                var viewModel = new XmlPreviewViewModel(eintraege.Select(e => new XmlPreviewEntryViewModel(e)).ToArray(), log);
                using (var form = new XmlPreviewForm { DataSource = viewModel })
                {
                    form.Show();
                    // Entries keep document order, not booking date order.
                    Assert.That(viewModel.Items.Select(e => e.UmsatzName), Is.EqualTo(new[] { "Anna Schmidt", "Bernd Maier" }));
                    // AccountId is the statement account's IBAN, not the debtor's.
                    Assert.That(viewModel.Items[0].AccountId, Is.EqualTo("DE89370400440532013000"));
                    Assert.That(log, Is.Not.Empty);
                    // The log box shows the messages one per line, joined with
                    // Environment.NewLine.
                    Assert.That(((TextBox)form.Controls.Find("tbLog", true)[0]).Text, Is.EqualTo(string.Join(Environment.NewLine, log)));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
