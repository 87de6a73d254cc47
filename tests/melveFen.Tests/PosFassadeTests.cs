/*
 * Tests the sync facade's POS calls (cancel, pay, deliver) and the POS order queue against a
 * FakeConnection, which answers each SQL statement by matching its text and records what was sent.
 * SetUp starts the container and points the connection manager, DB.Verbindung and the log
 * connection factory at the fake or at a substitute, and TearDown puts the saved factories back.
 * Each test replaces _antwort with its own answers, runs the call, then asserts on the statements,
 * their parameters and the captured log entries. The facade tests reach the call only through
 * HinterDerLizenz, so a refused licence fails the test before any POS statement runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using melveFen.Classes.Sync.Pos;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The sync facade's POS members as the POS sync core (a host in no file) calls them: the facade from the container the
    /// start builds, each job behind the POS licence check (granted by the first commit's own check: the licence server's
    /// stand-in refuses, which the check lets through), on a faked connection; and the run of the POS queue, which resumes
    /// the order steps of the POS orders whose steps failed.
    /// </summary>
    [TestFixture]
    public class PosFassadeTests
    {
        /// <summary>
        /// Every statement of a test goes through this connection, and the asserts read the
        /// statements it recorded through Sent, Inserted and Statements.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// The fake's lambda reads this field at every call and does not copy it in SetUp, so a
        /// test that reassigns it after SetUp changes the answers from then on.
        /// </summary>
        private Func<string, IDictionary<string, object>, DataTable> _antwort;
        /// <summary>
        /// Created first in SetUp and reset in TearDown.
        /// </summary>
        private Verbindungsstand _stand;
        /// <summary>
        /// Saved before SetUp replaces it, so TearDown can restore the factory for the fixtures
        /// that run after this one.
        /// </summary>
        private Func<string, DbConnection> _verbindungen;
        private Func<string, IDatabaseConnection> _logFactory;
        /// <summary>
        /// Parameter objects of the captured log inserts; every add and every read takes the list's
        /// lock.
        /// </summary>
        private List<object> _logeintraege;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            // The default answer is null for every statement, and tests that need rows override
            // it.
            _antwort = (sql, p) => null;
            // The logged-in user 7 (tBenutzer); every other statement is answered by the test.
            _fake = new FakeConnection((sql, p) => sql.Contains("FROM tBenutzer") ? FakeConnection.Row("kBenutzer", 7, "cName", "Kasse") : _antwort(sql, p));
            _verbindungen = DbConnectionManager.ConnectionFactory;
            _logFactory = DB.DatabaseConnectionFactory;
            // This runs before the factories are replaced, so the assignments after it are the
            // last ones made and are the ones in effect while the test runs.
            WawiKernStartup.Run(0, false);
            // The parameters name a data source that is never opened, because the connection
            // factory set next returns the fake.
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            DbConnectionManager.ConnectionFactory = _ => _fake;
            DB.Verbindung = () => _fake;
            DB.kAngemeldeterBenutzer = 7;
            _logeintraege = new List<object>();
            var log = Substitute.For<IDatabaseConnection>();
            // Only inserts into Sync.tLogeintrag are captured; each parameter object is added
            // under the lock, and the call reports one row affected.
            log.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO Sync.tLogeintrag")), Arg.Do<object>(e => { lock (_logeintraege) _logeintraege.Add(e); }), Arg.Any<int?>()).Returns(1);
            DB.DatabaseConnectionFactory = _ => log;
        }

        [TearDown]
        public void TearDown()
        {
            DbConnectionManager.ConnectionFactory = _verbindungen;
            DB.DatabaseConnectionFactory = _logFactory;
            // DB.Verbindung goes back to DB.ConnectionFactory itself, not to a value saved in
            // SetUp.
            DB.Verbindung = DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        /// <summary>The facade as the host gets it, after the licence check that every POS call starts behind.</summary>
        private ISyncCoreService HinterDerLizenz(int shopId, PosLogger logger)
        {
            // The facade the host gets from the container that WawiKernStartup.Run built.
            var fassade = SyncCoreService.Service;
            // On refusal this throws a LicenceValidationException (see PosLizenzTests), so the
            // calling test stops here.
            fassade.CheckLicenseAndThrow(shopId, _fake, logger);
            return fassade;
        }

        [Test]
        public void CancelPosAuftrag_CancelsTheOrderOfTheTillsNumberInItsShopAsTheLoggedInUser()
        {
            using (var logger = new PosLogger(3))
            {
                var result = HinterDerLizenz(3, logger).CancelPosAuftrag("BON-7", 3, _fake, logger);

                Assert.That((result.Status, result.Message), Is.EqualTo(("OK", (string)null)));
            }

            // The cancel batch opens with this declaration and has to be sent exactly once;
            // BenutzerId 7 matches both DB.kAngemeldeterBenutzer and the tBenutzer answer.
            var storno = _fake.Sent("DECLARE @AuftragKey AS INT;").Single();
            Assert.That(new[] { storno["OrderNumber"], storno["ShopId"], storno["BenutzerId"] }, Is.EqualTo(new object[] { "BON-7", 3, 7 }));
        }

        [Test]
        public void CancelPosAuftrag_AnswersErrorWithTheDatabasesMessage_AndLogsItInThePosSession()
        {
            // Only the stored procedure call throws, and every other statement gets null; the cast
            // gives the conditional expression its type.
            _antwort = (sql, p) => sql.Contains("spAuftragStorno") ? throw new InvalidOperationException("Auftrag ist bereits storniert") : (DataTable)null;

            using (var logger = new PosLogger(3))
            {
                var result = HinterDerLizenz(3, logger).CancelPosAuftrag("BON-7", 3, _fake, logger);

                // The answer puts the database's exception text after the fixed prefix "Storno
                // fehlgeschlagen. Fehler: ".
                Assert.That((result.Status, result.Message), Is.EqualTo(("error", "Storno fehlgeschlagen. Fehler: Auftrag ist bereits storniert")));
            }

            // The session gets exactly one Error entry, and its message is the bare prefix without
            // the exception text.
            lock (_logeintraege)
                Assert.That(_logeintraege.Where(e => Wert(e, "nSchweregrad").Equals((int)LogeintragSchweregrad.Error)).Select(e => Wert(e, "cMeldung")), Is.EqualTo(new[] { "Storno fehlgeschlagen." }));
        }

        [Test]
        public void PayWawiAuftrag_BooksTheTillsPaymentsOnTheOrder_AVoucherOneAsItsRedemption_AndInvoicesTheOrder()
        {
            // The till asks for the invoice: order 42 has none yet; the firm's last invoice number is RE-100.
            _antwort = (sql, p) => sql.StartsWith("SELECT * FROM tBestellung ", StringComparison.Ordinal) ? FakeConnection.Row("kBestellung", 42, "kFirma", 1)
                : sql.Contains("FROM tRechnungsnummer") ? FakeConnection.Row("cRechnungsnummer_last", "RE-100")
                : sql == "SELECT TOP 0 * FROM tRechnung" ? FakeConnection.Row("kRechnung", 0, "cRechnungsNr", "", "tBestellung_kBestellung", 0).Clone()
                : sql.StartsWith("INSERT INTO tRechnung", StringComparison.Ordinal) ? FakeConnection.Row("kRechnung", 88) : Zahlungen(sql, p);
            // CreateBill is set, so the call also writes an invoice. The 15 cash payment has no
            // voucher; the 5 payment carries voucher, usage and transaction ids.
            var bon = new OrderEntity
            {
                ExternalOrderNumber = "BON-7", OrderNumber = "AU-42", PaymentMethodName = "Bar", Settings = new OrderSettings { CreateBill = true, PrintBill = false },
                Payments = new List<PaymentEntity> { new PaymentEntity { Amount = 15m }, new PaymentEntity { Amount = 5m, VoucherId = "G-001", VoucherUsageId = "U-9", ExternalTransactionId = "T-3" } }
            };

            using (var logger = new PosLogger(3))
            {
                var result = HinterDerLizenz(3, logger).PayWawiAuftrag(bon, 3, 42, logger, 1, Verbindung());

                Assert.That((result.Status, result.Message, result.ExternalOrderId), Is.EqualTo(("OK", "", "BON-7")));
            }

            // The cash payment takes the receipt's number as its transaction, the voucher one its own, as a redemption.
            Assert.That(Eingefuegt("tZahlung", "fBetrag", "cExternalTransactionId", "nZahlungstyp", "kBestellung", "cName")
                    .Select(z => (Convert.ToDecimal(z[0], CultureInfo.InvariantCulture), z[1], Convert.ToInt32(z[2], CultureInfo.InvariantCulture), Convert.ToInt32(z[3], CultureInfo.InvariantCulture), z[4])),
                Is.EqualTo(new[] { (15m, (object)"BON-7", (int)Zahlungstyp.Regulaer, 42, (object)"Bar"), (5m, "T-3", (int)Zahlungstyp.VoucherEinloesung, 42, "Bar") }));
            // ZahlungsartId 4 is the key of the "Bar" row that Zahlungen returns for tZahlungsart.
            var einloesung = _fake.Sent("INSERT INTO [dbo].[tVoucherEinloesungen]").Single();
            Assert.That(new[] { "UsageId", "VoucherId", "AuftragId", "ZahlungsartId" }.Select(name => Parameter(einloesung, name)),
                Is.EqualTo(new object[] { "U-9", "G-001", 42, 4 }));
            // The new invoice gets RE-100, the number the fake returns from tRechnungsnummer, and
            // is tied to order 42.
            Assert.That(new[] { _fake.Inserted("tRechnung", "cRechnungsNr"), _fake.Inserted("tRechnung", "tBestellung_kBestellung") }, Is.EqualTo(new object[] { "RE-100", 42 }));
            // Whitespace is collapsed so that a multi-line statement compares as one line; 88 is
            // the key answered for the tRechnung insert.
            lock (_fake.Statements)
                Assert.That(_fake.Statements.Select(s => System.Text.RegularExpressions.Regex.Replace(s.Key, @"\s+", " ").Trim()), Has.Member("UPDATE tBestellung SET tRechnung_kRechnung = 88 WHERE kBestellung = 42"));
        }

        [Test]
        public void PayWawiAuftrag_BooksNothing_WhenAPaymentOfTheReceiptIsOnTheOrderAlready()
        {
            // Payment 9 is found already on order 42, and the order's receipt number "bon-7"
            // differs from the receipt's "BON-7" only in case.
            _antwort = (sql, p) => sql.StartsWith("SELECT * FROM tZahlung WHERE kZahlung IN", StringComparison.Ordinal) ? FakeConnection.Row("kZahlung", 9, "kBestellung", 42)
                : sql.Contains("FROM Verkauf.tAuftrag ") ? FakeConnection.Row("kAuftrag", 42, "cExterneAuftragsnummer", "bon-7") : Zahlungen(sql, p);
            // The first payment carries PaymentId 9, the key the tZahlung lookup returns.
            var bon = new OrderEntity { ExternalOrderNumber = "BON-7", Payments = new List<PaymentEntity> { new PaymentEntity { Amount = 15m, PaymentId = 9 }, new PaymentEntity { Amount = 5m } } };

            using (var logger = new PosLogger(3))
            {
                var result = HinterDerLizenz(3, logger).PayWawiAuftrag(bon, 3, 42, logger, 1, Verbindung());

                Assert.That((result.Status, result.Message), Is.EqualTo(("WARNING", "Es darf keine weitere Zahlung für den Auftrag erstellt werden")));
            }

            // Not even the 5 payment, which has no PaymentId, is inserted.
            Assert.That(_fake.Sent("INSERT INTO tZahlung"), Is.Empty);
        }

        [Test]
        public void DeliverWawiAuftrag_AnswersErrorNamingTheLockedPosition_AndQueuesTheOrdersDelivery()
        {
            // Position 90 comes back with nSperrung 6 and nWarnung 0, and the queue insert answers
            // key 8.
            _antwort = (sql, p) => sql.StartsWith("SELECT Pos.kAuftragPosition AS kBestellPos", StringComparison.Ordinal) ? FakeConnection.Row("kBestellPos", 90, "nSperrung", 6, "nWarnung", 0)
                : sql.StartsWith("INSERT INTO [Pos].[tQueue]", StringComparison.Ordinal) ? FakeConnection.Row("kQueue", 8) : null;
            var bon = new OrderEntity { ExternalOrderNumber = "BON-7", CreationDate = DateTime.Today };

            using (var logger = new PosLogger(3))
            {
                var result = HinterDerLizenz(3, logger).DeliverWawiAuftrag(bon, 3, new prireTec.classes.solsaTec.Verkauf.cylatroAuftrag { kAuftrag = 9, cAuftragsNr = "AU-9" }, logger, 1, Verbindung());

                // A locked position turns the answer into ERROR instead of delivering.
                Assert.That(result.Status, Is.EqualTo("ERROR"));
                Assert.That(result.Message, Does.Contain("AU-9").And.Contain("Position #90"));
            }

            // The queue gets exactly one entry for shop 3 and order 9, marked as failed at the
            // Delivery step.
            var eintrag = _fake.Sent("INSERT INTO [Pos].[tQueue]").Single();
            Assert.That(new[] { "ShopId", "AuftragId", "FailedStep" }.Select(name => Parameter(eintrag, name)), Is.EqualTo(new object[] { 3, 9, (int)PosStepType.Delivery }));
            // No delivery note is written for the order.
            Assert.That(_fake.Sent("INSERT INTO tLieferschein"), Is.Empty);
        }

        /// <summary>The payments' tables: the cash method 4 "Bar", the order's open value, the payment's columns and its key.</summary>
        private static DataTable Zahlungen(string sql, IDictionary<string, object> parameter)
        {
            // 20 is the sum of the pay test's payments, 15 + 5.
            if (sql.StartsWith("SELECT ISNULL((SELECT SUM(tBestellpos.fAnzahl * tBestellpos.fVKPreis)", StringComparison.Ordinal))
                return FakeConnection.Row("fOffen", 20m);
            if (sql.Contains("FROM tZahlungsart"))
                return FakeConnection.Row("kZahlungsart", 4, "cName", "Bar");
            // One position worth 16.81 net at 19 %, which is 16.81 × 1.19 = 20.0039 gross.
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag", StringComparison.Ordinal))
                return FakeConnection.Row("kAuftragPosition", 1, "kAuftrag", 42, "fAnzahl", 1m, "fVkNetto", 16.81m, "fMwSt", 19m, "fRabatt", 0m);
            // The TOP 0 query is answered with the payment table's column names and no rows;
            // columns added by name alone have type string.
            if (sql == "SELECT TOP 0 * FROM tZahlung")
            {
                var spalten = new DataTable();
                foreach (string spalte in new[] { "kZahlung", "cName", "dDatum", "fBetrag", "kBestellung", "kRechnung", "kGutschrift", "kEingangsrechnung", "kBenutzer", "kZahlungsart", "kZahlungsabgleichUmsatz",
                    "nAnzahlung", "nKeinExport", "cHinweis", "cSKRManuell", "cExternalTransactionId", "nZahlungstyp", "nZuweisungstyp", "cZuweisungsinfo", "nZuweisungswertung" })
                    spalten.Columns.Add(spalte);
                return spalten;
            }
            // Key 501 for every payment insert and 77 for the voucher redemption; any other
            // statement returns null.
            if (sql.StartsWith("INSERT INTO tZahlung", StringComparison.Ordinal))
                return FakeConnection.Row("kZahlung", 501);
            if (sql.StartsWith("INSERT INTO [dbo].[tVoucherEinloesungen]", StringComparison.Ordinal))
                return FakeConnection.Row("kVoucherEinloesungen", 77);
            return null;
        }

        [Test]
        public void PosQueue_ResumesAnEntryAtItsFailedStep_AndRemovesItOnceItsStepsRan()
        {
            // The queue holds entry 5, failed at InvoicePrint after one try, and its order 42 is
            // found.
            _antwort = (sql, p) => sql.Contains("FROM [Pos].[tQueue]") ? Eintrag(PosStepType.InvoicePrint, 1)
                : sql.Contains("FROM Verkauf.tAuftrag ") ? FakeConnection.Row("kAuftrag", 42, "cExterneAuftragsnummer", "BON-7") : null;

            new PosOrderCreationQueueService(Verbindung()).Run();

            // The entry is claimed with its key 5 as the only parameter before its steps run.
            Assert.That(_fake.Sent("UPDATE Pos.tQueue SET nInBearbeitung = 1").Single().Values, Is.EqualTo(new object[] { 5 }));
            Assert.That(_fake.Sent("SELECT * FROM Verkauf.tAuftragPosition"), Is.Empty, "the rounding step before the failed one runs again");
            // The invoice lookup shows that the failed step ran.
            Assert.That(_fake.Sent("SELECT tRechnung.* FROM tRechnung"), Is.Not.Empty, "the failed invoice step runs again");
            // After the steps succeed, entry 5 is deleted, again with the key as its only value.
            Assert.That(_fake.Sent("DELETE FROM [Pos].[tQueue]").Single().Values, Is.EqualTo(new object[] { 5 }));
        }

        [Test]
        public void PosQueue_KeepsAnEntryWhoseStepFailsAgain_WithTheStepAndOneTryMore()
        {
            // The rounding step reads the order's positions, and that read throws here.
            _antwort = (sql, p) => sql.Contains("FROM [Pos].[tQueue]") ? Eintrag(PosStepType.RoundingErrorCorrection, 1)
                : sql.Contains("FROM Verkauf.tAuftrag ") ? FakeConnection.Row("kAuftrag", 42, "cExterneAuftragsnummer", "BON-7")
                : sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition", StringComparison.Ordinal) ? throw new InvalidOperationException("Verbindung verloren") : (DataTable)null;

            // One Run works through the queue once, without a retry inside it.
            new PosOrderCreationQueueService(Verbindung()).Run();

            Assert.That(_fake.Sent("DELETE FROM [Pos].[tQueue]"), Is.Empty);
            // The last update to the entry is the one that records the failure.
            var eintrag = _fake.Sent("UPDATE [Pos].[tQueue]").Last();
            // The step stays the same and Count goes from 1 to 2. The new exception text replaces
            // "Drucker aus", and the entry is released with InBearbeitung false.
            Assert.That(new[] { "Id", "FailedStep", "Count", "Fehler", "InBearbeitung" }.Select(name => Parameter(eintrag, name)),
                Is.EqualTo(new object[] { 5, (int)PosStepType.RoundingErrorCorrection, (byte)2, "Verbindung verloren", false }));
        }

        [Test]
        public void PosQueue_SetsAsideAnEntryWhoseOrderIsGone_PastItsTries()
        {
            // Nothing answers the order query, so order 42 is not found.
            _antwort = (sql, p) => sql.Contains("FROM [Pos].[tQueue]") ? Eintrag(PosStepType.Delivery, 1) : null;

            new PosOrderCreationQueueService(Verbindung()).Run();

            Assert.That(_fake.Sent("DELETE FROM [Pos].[tQueue]"), Is.Empty);
            // Count jumps from 1 to 4 here, where the failed step in the test above adds only one.
            var eintrag = _fake.Sent("UPDATE [Pos].[tQueue]").Last();
            Assert.That(new[] { "FailedStep", "Count", "Fehler" }.Select(name => Parameter(eintrag, name)),
                Is.EqualTo(new object[] { (int)PosStepType.Delivery, (byte)4, "Der Auftrag mit der Id 42 wurde nicht gefunden." }));
        }

        /// <summary>The queue's entry 5 of shop 3 for the Wawi order 42 and the till's receipt BON-7, whose invoice is to be printed.</summary>
        private static DataTable Eintrag(PosStepType failedStep, byte count) =>
            FakeConnection.Row("kQueue", 5, "kShop", 3, "kAuftrag", 42, "nFailedStep", (int)failedStep, "cFehler", "Drucker aus", "nCount", count,
                "cOrder", "{\"ExternalOrderNumber\":\"BON-7\",\"Settings\":{\"PrintBill\":true}}", "nInBearbeitung", false);

        /// <summary>The queue's connection as the sync core hands it in (on the faked database).</summary>
        private IDatabaseConnection Verbindung() => new DatabaseConnection((IDbConnection)_fake, false);

        /// <summary>The values of the columns in each INSERT INTO the table (its columns listed, values as @p0, @p1, …).</summary>
        private List<object[]> Eingefuegt(string table, params string[] columns)
        {
            // The same lock the tests take before reading Statements.
            lock (_fake.Statements)
                return _fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO " + table + " (", StringComparison.Ordinal)).Select(s =>
                {
                    // The text between the first '(' and the first ')' is the column list. For
                    // "INSERT INTO tZahlung ([cName], [fBetrag]) VALUES (@p0, @p1)" that gives
                    // "[cName]" and "[fBetrag]".
                    var spalten = s.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList();
                    // A column's position in the list picks its parameter, so fBetrag at index 1
                    // reads "@p1".
                    return columns.Select(column => s.Value["@p" + spalten.IndexOf("[" + column + "]")]).ToArray();
                }).ToList();
        }

        /// <summary>The value a statement on an entity (its members as parameters) sent for the member.</summary>
        private static object Parameter(IDictionary<string, object> parameter, string name) => parameter.TryGetValue("@" + name, out var wert) ? wert : parameter[name];

        /// <summary>
        /// Reads the named public property of a captured parameter object by reflection.
        /// </summary>
        private static object Wert(object werte, string name) => werte.GetType().GetProperty(name).GetValue(werte);
    }
}
