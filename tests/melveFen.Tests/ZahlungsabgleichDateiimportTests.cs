/*
 * Feeds fixed camt.053, MT940 and MT942 texts through the banking SDK readers and the converters
 * into a substituted transaction list. Each `AddNew` call on that list hands out a fresh
 * substitute and records it, so the tests can check the fields the converters set. One test
 * instead drives the real `ZahlungsabgleichTransaktionList` and gateway on a substituted database
 * connection. It checks the change set and the MERGE calls the gateway issues. `SetUp` runs before
 * every test, so `_added` only ever holds the current test's transactions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Galvira.Sepa;
using Galvira.Swift;
using CYLATRO.Database;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using NSubstitute;
using NUnit.Framework;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Tests
{
    /// <summary>
    /// The payment matching's statement files (Forms/Zahlungsabgleich/Modules/Sepa/Common): a camt.053 statement and an
    /// MT940/MT942 statement are read by the banking SDK and become the account's transactions.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichDateiimportTests
    {
        /// <summary>
        /// One statement for one account with three entries: a booked credit, a booked debit and a
        /// third entry with status PDNG. The tests expect only the two booked entries to come
        /// through. The debit has no value date and only a creditor, so it covers the other
        /// counterparty branch.
        /// </summary>
        private const string Camt053 = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Document xmlns=""urn:iso:std:iso:20022:tech:xsd:camt.053.001.02"">
 <BkToCstmrStmt>
  <GrpHdr><MsgId>M1</MsgId></GrpHdr>
  <Stmt>
   <Id>S1</Id>
   <Acct><Id><IBAN>DE89370400440532013000</IBAN></Id><Svcr><FinInstnId><BIC>COBADEFFXXX</BIC></FinInstnId></Svcr></Acct>
   <Ntry>
    <Amt Ccy=""EUR"">119.00</Amt><CdtDbtInd>CRDT</CdtDbtInd><Sts>BOOK</Sts>
    <BookgDt><Dt>2024-03-01</Dt></BookgDt><ValDt><Dt>2024-03-01</Dt></ValDt>
    <NtryDtls><TxDtls>
     <Refs><EndToEndId>RE-4711</EndToEndId></Refs>
     <RltdPties><Dbtr><Nm>Anna Schmidt</Nm></Dbtr><DbtrAcct><Id><IBAN>DE02120300000000202051</IBAN></Id></DbtrAcct></RltdPties>
     <RltdAgts><DbtrAgt><FinInstnId><BIC>BYLADEM1001</BIC></FinInstnId></DbtrAgt></RltdAgts>
     <RmtInf><Ustrd>Rechnung RE-4711</Ustrd></RmtInf>
    </TxDtls></NtryDtls>
   </Ntry>
   <Ntry>
    <Amt Ccy=""EUR"">25.50</Amt><CdtDbtInd>DBIT</CdtDbtInd><Sts>BOOK</Sts>
    <BookgDt><Dt>2024-03-02</Dt></BookgDt>
    <NtryDtls><TxDtls>
     <RltdPties><Cdtr><Nm>Paketdienst GmbH</Nm></Cdtr><CdtrAcct><Id><IBAN>DE02100100100006820101</IBAN></Id></CdtrAcct></RltdPties>
     <RmtInf><Ustrd>Porto Maerz</Ustrd></RmtInf>
    </TxDtls></NtryDtls>
   </Ntry>
   <Ntry>
    <Amt Ccy=""EUR"">10.00</Amt><CdtDbtInd>CRDT</CdtDbtInd><Sts>PDNG</Sts>
    <BookgDt><Dt>2024-03-03</Dt></BookgDt>
    <NtryDtls><TxDtls><RmtInf><Ustrd>vorgemerkt</Ustrd></RmtInf></TxDtls></NtryDtls>
   </Ntry>
  </Stmt>
 </BkToCstmrStmt>
</Document>";

        /// <summary>
        /// Three :61: lines, each followed by its :86: details: a credit with structured ?20 to ?32
        /// subfields, a debit with business code 105 and a mandate reference, and a debit with only
        /// a short text. The balances agree: 1000,00 + 119,00 - 42,00 - 7,50 = 1069,50.
        /// </summary>
        private const string Mt940 = @":20:STARTUMSE
:25:37040044/0532013000
:28C:00001/001
:60F:C240301EUR1000,00
:61:2403010301CR119,00NTRFNONREF//B1
:86:166?00GUTSCHRIFT?10931?20EREF+RE-4711?21SVWZ+Rechnung RE-4711?30BYLADEM1001?31DE02120300000000202051?32Anna Schmidt
:61:2403020302DR42,00NDDTNONREF
:86:105?00LASTSCHRIFT?20MREF+M-1?21CRED+DE98ZZZ09999999999?22SVWZ+Beitrag Maerz?32Verein e.V.
:61:2403030303DR7,50NMSCNONREF
:86:805?00ENTGELT?20Kontofuehrung
:62F:C240303EUR1069,50
-";

        /// <summary>
        /// Two credit lines. The second one's :86: has neither an SVWZ purpose nor a ?32 name, so
        /// the test expects only the first to be added.
        /// </summary>
        private const string Mt942 = @":20:VORMERK
:25:37040044/0532013000
:28C:00001/001
:34F:EURD0,
:13D:2403041200+0100
:61:240304C55,00NTRFNONREF
:86:166?00GUTSCHRIFT?20SVWZ+Anzahlung?32Bernd Maier
:61:240304C12,00NTRFNONREF
:86:166?00GUTSCHRIFT
-";

        private IZahlungsabgleichLogger _logger;
        /// <summary>
        /// Every transaction the substitute list has handed out, in call order, so index 0 is the
        /// first entry the converter turned into a transaction.
        /// </summary>
        private List<IZahlungsabgleichTransaktion> _added;
        private IZahlungsabgleichTransaktionList _transaktionen;

        [SetUp]
        public void SetUp()
        {
            _logger = Substitute.For<IZahlungsabgleichLogger>();
            _added = new List<IZahlungsabgleichTransaktion>();
            _transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
            // A lambda is used so that each `AddNew` call creates a new substitute instead of
            // returning one shared instance. NSubstitute keeps values assigned to read/write
            // properties, so the assertions read back what the converter set.
            _transaktionen.AddNew().Returns(_ =>
            {
                var transaktion = Substitute.For<IZahlungsabgleichTransaktion>();
                _added.Add(transaktion);
                return transaktion;
            });
        }

        private static SepaDocument Lies(string xml)
        {
            // `SepaDocument.NewDocument` reads from a path, so the XML goes to a temp file with a
            // unique name. The file is deleted in `finally` even when reading throws.
            var file = Path.Combine(Path.GetTempPath(), "camt053_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, xml, Encoding.UTF8);
            try
            {
                return SepaDocument.NewDocument(file);
            }
            finally
            {
                File.Delete(file);
            }
        }

        private static IEnumerable<Swift9xxBase> LiesSwift(string text, int mt)
        {
            // The text is encoded as ISO-8859-1 before `ReadAllMessages` reads it from a memory
            // stream. The second argument selects the message type, 940 or 942.
            return Swift9xxBase.ReadAllMessages(new MemoryStream(Encoding.GetEncoding("iso-8859-1").GetBytes(text)), mt);
        }

        [Test]
        public void Camt053_BookedEntriesBecomeTransactions_PendingOnesAreLeftOut()
        {
            var parser = new SepaDocumentParser();
            new SepaTransactionConverter(_transaktionen).AddRange(parser.ParseTransactions(Lies(Camt053), _logger));

            // Two transactions, not three, because the PDNG entry is not converted.
            Assert.That(_added.Count, Is.EqualTo(2));
            var eingang = _added[0];
            Assert.That(eingang.Name, Is.EqualTo("Anna Schmidt"));
            Assert.That(eingang.Konto, Is.EqualTo("DE02120300000000202051"));
            Assert.That(eingang.Kontozusatz, Is.EqualTo("BYLADEM1001"));
            Assert.That(eingang.Betrag, Is.EqualTo(119.00m));
            Assert.That(eingang.Waehrung, Is.EqualTo("EUR"));
            Assert.That(eingang.Buchungsdatum, Is.EqualTo(new DateTime(2024, 3, 1)));
            Assert.That(eingang.Verwendungszweck, Is.EqualTo("Rechnung RE-4711"));
            Assert.That(eingang.Buchungstyp, Is.EqualTo(ZahlungsabgleichUmsatzBuchungstyp.Zahlungseingang));
            Assert.That(eingang.Status, Is.EqualTo(ZahlungsabgleichUmsatzstatus.Unbearbeitet));
            // The expected id is recomputed from the counterparty's account, bank code, name,
            // booking date, amount, currency and purpose. Changing any of these fields, or how the
            // converter fills them, changes the id.
            Assert.That(eingang.TransaktionId, Is.EqualTo(SepaTransactionIdService.GenerateLegacy("DE02120300000000202051", "BYLADEM1001", "Anna Schmidt", new DateTime(2024, 3, 1), 119m, "EUR", "Rechnung RE-4711")));

            // A debit's counterparty is the creditor, and its amount is negative.
            Assert.That(_added[1].Name, Is.EqualTo("Paketdienst GmbH"));
            Assert.That(_added[1].Betrag, Is.EqualTo(-25.50m));
            Assert.That(_added[1].Buchungstyp, Is.EqualTo(ZahlungsabgleichUmsatzBuchungstyp.Scheckbuchung));
        }

        [Test]
        public void Camt053_FetchedIntoTheAccountsTransactionList_IsWrittenByTheGateway_WithThePendingOnesThatChanged()
        {
            var connection = Substitute.For<IDatabaseConnection>();
            // Every `Select` call gets a new query bound to the same substitute connection.
            connection.Select<ZahlungsabgleichEntity>().Returns(_ => new SelectQuery<ZahlungsabgleichEntity>(connection));
            // Two stored pending transactions of account 3. The test later books one and removes
            // the other.
            var vorgemerkt = new ZahlungsabgleichEntity { Id = 70, ZahlungsabgleichKontoId = 3, TransaktionId = "T-70", Buchungstyp = (int)ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz };
            var verfallen = new ZahlungsabgleichEntity { Id = 71, ZahlungsabgleichKontoId = 3, TransaktionId = "T-71", Buchungstyp = (int)ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz };
            // Only SQL that reads the transaction table filtered by account id returns these two
            // entities. Any other query gets NSubstitute's default result.
            connection.Query<ZahlungsabgleichEntity>(Arg.Is<string>(sql => sql.Contains("FROM [dbo].[tZahlungsabgleichUmsatz]") && sql.Contains("kZahlungsabgleichKonto = @KontoId")), Arg.Any<object>(), Arg.Any<int?>())
                      .Returns(new List<ZahlungsabgleichEntity> { vorgemerkt, verfallen });
            var merges = new List<string>();
            var nächsteId = 100;
            // Each MERGE call records "transaction id@account id", read by reflection from the
            // anonymous parameter object. It returns 100, then 101 and so on, in call order.
            connection.ExecuteScalar<int?>(Arg.Is<string>(sql => sql.Contains("MERGE INTO [dbo].[tZahlungsabgleichUmsatz]")), Arg.Any<object>(), Arg.Any<int?>())
                      .Returns(call =>
                      {
                          var parameter = call.ArgAt<object>(1);
                          merges.Add((string)parameter.GetType().GetProperty("cTransaktionID").GetValue(parameter) + "@" + parameter.GetType().GetProperty("kZahlungsabgleichKonto").GetValue(parameter));
                          return nächsteId++;
                      });
            var gateway = new ZahlungsabgleichTransaktionGateway(connection);
            // The asserts show that 3 ends up as `ZahlungsabgleichKontoId` and 5 as `BenutzerId`
            // on the added entities.
            var liste = new ZahlungsabgleichTransaktionList(3, 9, "DE89370400440532013000", 5, gateway);

            // The module reads its pending transactions, books one of them and drops the other, then adds the statement's.
            var offen = liste.GetPendingTransactions().ToList();
            // Changing the booking type is what puts this entity among the modified items.
            offen[0].Buchungstyp = ZahlungsabgleichUmsatzBuchungstyp.Zahlungseingang;
            liste.Remove(offen[1]);
            new SepaTransactionConverter(liste).AddRange(new SepaDocumentParser().ParseTransactions(Lies(Camt053), _logger));

            // The entity's own names for the columns (TransaktionId, Waehrung, Details) are read from no column.
            connection.Received(1).Query<ZahlungsabgleichEntity>(Arg.Is<string>(sql => sql.Contains("[cTransaktionID]") && !sql.Contains("[TransaktionId]") && !sql.Contains("[Details]")), Arg.Any<object>(), Arg.Any<int?>());

            var änderungen = liste.GetChangeSet();
            Assert.That(änderungen.ModifiedItems, Is.EqualTo(new[] { vorgemerkt }));
            Assert.That(änderungen.DeletedItems, Is.EqualTo(new[] { verfallen }));
            // Only the two booked statement entries are added, each stamped with account 3 and
            // user 5.
            Assert.That(änderungen.AddedItems.Select(umsatz => (umsatz.ZahlungsabgleichKontoId, umsatz.BenutzerId, umsatz.Betrag)), Is.EqualTo(new[] { (3, 5, 119.00m), (3, 5, -25.50m) }));

            gateway.CreateOrUpdate(änderungen.AddedItems.ToList());
            // One MERGE per added item, in the same order, each carrying account 3.
            Assert.That(merges, Is.EqualTo(änderungen.AddedItems.Select(umsatz => umsatz.TransaktionId + "@3")));
            // The returned ids are written back onto the added entities in the order of the MERGE
            // calls.
            Assert.That(änderungen.AddedItems.Select(umsatz => umsatz.Id), Is.EqualTo(new[] { 100, 101 }));
        }

        [Test]
        public void Camt053_StatementOfAnotherAccountIsSkipped()
        {
            // With a current account whose IBAN differs from the statement's account, the whole
            // statement is skipped.
            var parser = new SepaDocumentParser { CurrentAccount = new AccountInfo("DE02100100100006820101", null, null, null) };

            Assert.That(parser.ParseTransactions(Lies(Camt053), _logger).ToList(), Is.Empty);

            // The statement's IBAN written with spaces still matches, so both booked entries come
            // back.
            parser.CurrentAccount = new AccountInfo("DE89 3704 0044 0532 0130 00", null, null, null);
            Assert.That(parser.ParseTransactions(Lies(Camt053), _logger).Count(), Is.EqualTo(2));
        }

        [Test]
        public void Mt940_LinesBecomeTransactions_WithTheirBookingTypes()
        {
            // `AddStatements` adds one transaction per accepted :61: line, in file order.
            new SwiftStatementLineConverter(_transaktionen, _logger).AddStatements(LiesSwift(Mt940, 940));

            Assert.That(_added.Count, Is.EqualTo(3));
            Assert.That(_added[0].Name, Is.EqualTo("Anna Schmidt"));
            Assert.That(_added[0].Konto, Is.EqualTo("DE02120300000000202051"));
            Assert.That(_added[0].Kontozusatz, Is.EqualTo("BYLADEM1001"));
            Assert.That(_added[0].Verwendungszweck, Is.EqualTo("Rechnung RE-4711"));
            Assert.That(_added[0].Betrag, Is.EqualTo(119m));
            Assert.That(_added[0].Buchungsdatum, Is.EqualTo(new DateTime(2024, 3, 1)));
            // The credit line maps to `Eingang`, whereas the camt credit above maps to
            // `Zahlungseingang`.
            Assert.That(_added[0].Buchungstyp, Is.EqualTo(ZahlungsabgleichUmsatzBuchungstyp.Eingang));
            // `Details` holds the :86: subfields as JSON text, including the end-to-end reference.
            StringAssert.Contains("\"EREF\":\"RE-4711\"", _added[0].Details);

            // GVC 105 is a direct debit, a plain debit is outgoing.
            Assert.That(_added[1].Buchungstyp, Is.EqualTo(ZahlungsabgleichUmsatzBuchungstyp.Lastschrift));
            // A debit line's amount becomes negative.
            Assert.That(_added[1].Betrag, Is.EqualTo(-42m));
            Assert.That(_added[1].Verwendungszweck, Is.EqualTo("Beitrag Maerz"));
            Assert.That(_added[2].Buchungstyp, Is.EqualTo(ZahlungsabgleichUmsatzBuchungstyp.Ausgang));
            Assert.That(_added[2].Verwendungszweck, Is.EqualTo("Kontofuehrung"));
        }

        [Test]
        public void Mt942_PendingLinesAreMarked_AndOnesWithoutPurposeOrSenderAreLeftOut()
        {
            // The 942 type tells `ReadAllMessages` to read the text as an interim report, whose
            // lines become pending transactions.
            new SwiftStatementLineConverter(_transaktionen, _logger).AddStatements(LiesSwift(Mt942, 942));

            Assert.That(_added.Count, Is.EqualTo(1));
            Assert.That(_added[0].Name, Is.EqualTo("Bernd Maier"));
            Assert.That(_added[0].Waehrung, Is.EqualTo("EUR"));
            Assert.That(_added[0].Buchungstyp, Is.EqualTo(ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz));
        }
    }
}
