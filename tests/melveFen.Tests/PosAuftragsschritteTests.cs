/*
 * Tests the POS sync's order steps against order 42 over a fake connection that answers each
 * statement by its SQL text. SetUp builds that connection, routes the POS log and the template-set
 * lookups to an NSubstitute connection whose log inserts are captured, and refreshes the output
 * caches. TearDown puts the real factories back and refreshes the caches again. The tests then
 * check what the rounding, invoice-print and voucher-print steps insert, query, log or hand to the
 * voucher service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Pos;
using CYLATRO.Database.Entities.Report;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using Microsoft.Extensions.DependencyInjection;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Sync.PosOrderSteps;
using NSubstitute;
using melveFen.WawiKern;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Tests
{
    /// <summary>
    /// The POS sync's order steps (Classes/Sync/PosOrderSteps) on the Wawi order of a POS receipt, on a faked connection:
    /// the rounding step books the difference between the order's total and what the till took as a cash payment; the
    /// invoice step puts out the order's invoices on the POS shop's receipt printer where the till asks for it, the voucher
    /// step the vouchers the order sold on its voucher printer.
    /// </summary>
    [TestFixture]
    public class PosAuftragsschritteTests
    {
        /// <summary>
        /// Records every statement and answers it from the handler built in SetUp; the tests read
        /// back what was sent and inserted.
        /// </summary>
        private FakeConnection _fake;
        private Verbindungsstand _stand;
        /// <summary>
        /// When set, the order-position query throws it instead of returning rows; each SetUp
        /// clears it.
        /// </summary>
        private Exception _positionenFehler;
        private Func<string, IDatabaseConnection> _logFactory;
        private Func<Microsoft.Data.SqlClient.SqlConnection, IDatabaseConnection> _sqlFactory;
        /// <summary>
        /// Second argument of every insert into Sync.tLogeintrag, in call order; it is locked
        /// wherever it is written or read.
        /// </summary>
        private List<object> _logeintraege;

        [SetUp]
        public void SetUp()
        {
            // Created before any connection is swapped and reset first in TearDown.
            _stand = new Verbindungsstand();
            WawiKernStartup.Run(0, false);
            _positionenFehler = null;
            _fake = new FakeConnection((sql, p) =>
            {
                // The order's positions, from which the rounding step works out the order's gross
                // total.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag", StringComparison.Ordinal))
                {
                    if (_positionenFehler != null)
                        throw _positionenFehler;
                    // 2 × 8.40 net at 19 % (19.992) and a free line: 19.99 gross once rounded.
                    var positionen = FakeConnection.Row("kAuftragPosition", 1, "kAuftrag", 42, "fAnzahl", 2m, "fVkNetto", 8.4m, "fMwSt", 19m, "fRabatt", 0m);
                    // Second row: one unit at 0 net and 0 % tax, so it adds nothing to the 19.99.
                    positionen.Rows.Add(2, 42, 1m, 0m, 0m, 0m);
                    return positionen;
                }
                // A column list with no rows, which stands for the tZahlung schema the payment
                // insert is built from.
                if (sql == "SELECT TOP 0 * FROM tZahlung")
                    return Spalten("kZahlung", "cName", "dDatum", "fBetrag", "kBestellung", "kRechnung", "kGutschrift", "kEingangsrechnung", "kBenutzer", "kZahlungsart", "kZahlungsabgleichUmsatz",
                        "nAnzahlung", "nKeinExport", "cHinweis", "cSKRManuell", "cExternalTransactionId", "nZahlungstyp", "nZuweisungstyp", "cZuweisungsinfo", "nZuweisungswertung");
                // The new payment's key, 501, comes back as a one-row result.
                if (sql.StartsWith("INSERT INTO tZahlung", StringComparison.Ordinal))
                    return FakeConnection.Row("kZahlung", 501);
                if (sql.StartsWith("SELECT tRechnung.* FROM tRechnung JOIN Verkauf.tAuftragRechnung", StringComparison.Ordinal))
                {
                    // Two invoices, RE-11 and RE-12, for order 42, which the invoice step prints
                    // one by one.
                    var rechnungen = FakeConnection.Row("kRechnung", 11, "cRechnungsNr", "RE-11", "tBestellung_kBestellung", 42);
                    rechnungen.Rows.Add(12, "RE-12", 42);
                    return rechnungen;
                }
                if (sql.StartsWith("SELECT * FROM tLagerArtikel WHERE kBestellPos", StringComparison.Ordinal))
                {
                    // Two serial numbers on position 2, which is the AuftragPositionId in the
                    // voucher test, so that test expects one voucher per number.
                    var seriennummern = FakeConnection.Row("kLagerArtikel", 1, "kBestellPos", 2, "cSeriennr", "G-001");
                    seriennummern.Rows.Add(2, 2, "G-002");
                    return seriennummern;
                }
                // Any statement naming tShop gets shop 3 with its receipt printer and its voucher
                // printer.
                if (sql.Contains("tShop"))
                    return FakeConnection.Row("kShop", 3, "cName", "Kasse 1", "cBelegDrucker", "Bondrucker", "cGutscheinDrucker", "Gutscheindrucker");
                // Every other statement gets null.
                return null;
            });
            DB.Verbindung = () => _fake;
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // The POS log and the output's template sets (none): the log's entries are kept.
            _logeintraege = new List<object>();
            var log = Substitute.For<IDatabaseConnection>();
            // Only inserts into Sync.tLogeintrag are captured; their second argument is the log
            // entry's values.
            log.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO Sync.tLogeintrag")), Arg.Do<object>(e => { lock (_logeintraege) _logeintraege.Add(e); }), Arg.Any<int?>()).Returns(1);
            // No template sets exist, so no invoice has a print template.
            log.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity>());
            // The original factories are kept so TearDown can restore them.
            _logFactory = DB.DatabaseConnectionFactory;
            _sqlFactory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            DB.DatabaseConnectionFactory = _ => log;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => log;
            // Refreshed after the factories are swapped, so both caches load from the substitute.
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            AusgabeController.Instance.Refresh();
        }

        [TearDown]
        public void TearDown()
        {
            _stand.Zuruecksetzen();
            // Restores the real connection and both factories before refreshing, so the caches
            // reload from the real sources.
            DB.Verbindung = DB.ConnectionFactory;
            DB.DatabaseConnectionFactory = _logFactory;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _sqlFactory;
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            AusgabeController.Instance.Refresh();
            // Drops the tZahlung entry from cylatroObject's static dSpaltenJeTabelle dictionary,
            // so the column list faked in SetUp is not kept for later tests.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
                spalten.Remove("tZahlung");
        }

        [Test]
        public void RoundingErrorStep_BooksWhatTheTillTookTooMuchAsACashCorrectionOnTheOrder()
        {
            // The till took 15 + 5 = 20.00 against the 19.99 order total, so the step has to book
            // 19.99 − 20.00 = −0.01.
            var bon = new OrderEntity { ExternalOrderNumber = "BON-7", Payments = new List<PaymentEntity> { new PaymentEntity { Amount = 15m }, new PaymentEntity { Amount = 5m } } };

            // Runs without a queue connection; only a failing step writes to the queue, as the
            // next-but-one test shows.
            new RoundingErrorStep(null, new QueueEntity { ShopId = 3 }).Run(new cylatroAuftrag { kAuftrag = 42 }, bon);

            Assert.That(_fake.Sent("INSERT INTO tZahlung"), Has.Count.EqualTo(1));
            // The inserted amount is read with the invariant culture so that −0.01 compares the
            // same under any locale.
            Assert.That(Convert.ToDecimal(_fake.Inserted("tZahlung", "fBetrag"), System.Globalization.CultureInfo.InvariantCulture), Is.EqualTo(-0.01m));
            Assert.That(_fake.Inserted("tZahlung", "kBestellung").ToString(), Is.EqualTo("42"));
            Assert.That(_fake.Inserted("tZahlung", "cName"), Is.EqualTo("Bar"));
            Assert.That(_fake.Inserted("tZahlung", "cHinweis"), Is.EqualTo("Korrektur durch CYLATRO-POS"));
            // The correction carries the receipt number as its external transaction id.
            Assert.That(_fake.Inserted("tZahlung", "cExternalTransactionId"), Is.EqualTo("BON-7"));
        }

        [Test]
        public void RoundingErrorStep_LeavesADepositAndADifferenceBelowACentAlone()
        {
            // A deposit is never corrected, even though 5 is far from 19.99.
            var anzahlung = new OrderEntity { ExternalOrderNumber = "BON-8", IsDeposit = true, Payments = new List<PaymentEntity> { new PaymentEntity { Amount = 5m } } };
            // 19.99 − 19.995 = −0.005, below one cent, so nothing is booked.
            var fastGenau = new OrderEntity { ExternalOrderNumber = "BON-9", Payments = new List<PaymentEntity> { new PaymentEntity { Amount = 19.995m } } };

            new RoundingErrorStep(null, new QueueEntity { ShopId = 3 }).Run(new cylatroAuftrag { kAuftrag = 42 }, anzahlung);
            new RoundingErrorStep(null, new QueueEntity { ShopId = 3 }).Run(new cylatroAuftrag { kAuftrag = 42 }, fastGenau);

            Assert.That(_fake.Sent("INSERT INTO tZahlung"), Is.Empty);
        }

        [Test]
        public void AFailingStep_IsThrownOn_AndItsQueueEntryKeepsTheOrderForTheNextRun()
        {
            // Makes the position query throw, so the step fails before any payment is built.
            _positionenFehler = new InvalidOperationException("Verbindung verloren");
            var eintrag = new QueueEntity { ShopId = 3 };
            var queue = Substitute.For<IDatabaseConnection>();

            var fehler = Assert.Throws<InvalidOperationException>(() =>
                new RoundingErrorStep(queue, eintrag).Run(new cylatroAuftrag { kAuftrag = 42 }, new OrderEntity { ExternalOrderNumber = "BON-7" }));

            Assert.That(fehler.Message, Is.EqualTo("Verbindung verloren"));
            // On failure the step saves exactly this one queue entry through the given connection
            // before it rethrows.
            queue.Received(1).CreateOrUpdate(Arg.Is<IEnumerable<QueueEntity>>(e => e.Single() == eintrag));
            // The entry keeps the order id 42, the failed step's type and the exception message,
            // so the next run can pick up there.
            Assert.That((eintrag.AuftragId, eintrag.FailedStep, eintrag.Fehler), Is.EqualTo((42, (int)CYLATRO.Wawi.Sync.Core.Services.Pos.PosStepType.RoundingErrorCorrection, "Verbindung verloren")));
            // The receipt is stored as JSON in the entry.
            Assert.That(eintrag.OrderData, Does.Contain("\"ExternalOrderNumber\":\"BON-7\""));
            Assert.That(_fake.Sent("INSERT INTO tZahlung"), Is.Empty);
        }

        [Test]
        public void InvoicePrintStep_PutsOutEachInvoiceOfTheOrder_AndAFailingOneIsLoggedWithoutStoppingTheOthersOrTheOrder()
        {
            // Deliver is left at its default; the next test sets it to false.
            var bon = new OrderEntity { ExternalOrderNumber = "BON-7", Settings = new OrderSettings { PrintBill = true } };

            using (var logger = new PosLogger(3))
                Assert.DoesNotThrow(() => new InvoicePrintStep(null, new QueueEntity { ShopId = 3 }, logger).Run(new cylatroAuftrag { kAuftrag = 42 }, bon));

            // No print template is set up here: each invoice's output fails on its own and is logged with its number.
            List<object> eintraege;
            lock (_logeintraege)
                eintraege = _logeintraege.ToList();
            Assert.That(eintraege.Select(e => Wert(e, "cMeldung")), Is.EqualTo(new[] { "Fehler beim Drucken der Rechnung RE-11", "Fehler beim Drucken der Rechnung RE-12" }));
            // One template lookup per invoice, so each output is tried on its own.
            Assert.That(_fake.Sent("EXEC dbo.proc_ausgabeGetVorlagen"), Has.Count.EqualTo(2));
        }

        [Test]
        public void InvoicePrintStep_PutsOutNothing_WhenTheTillForbidsTheDeliveryOrAsksForNoPrint()
        {
            using (var logger = new PosLogger(3))
            {
                // PrintBill is set, but the till forbids delivery.
                new InvoicePrintStep(null, new QueueEntity { ShopId = 3 }, logger).Run(new cylatroAuftrag { kAuftrag = 42 },
                    new OrderEntity { ExternalOrderNumber = "BON-8", Settings = new OrderSettings { PrintBill = true, Deliver = false } });
                // Delivery is allowed, but no bill print is asked for.
                new InvoicePrintStep(null, new QueueEntity { ShopId = 3 }, logger).Run(new cylatroAuftrag { kAuftrag = 42 },
                    new OrderEntity { ExternalOrderNumber = "BON-9", Settings = new OrderSettings { Deliver = true } });
            }

            // Neither case even reads the invoices.
            Assert.That(_fake.Sent("SELECT tRechnung.* FROM tRechnung"), Is.Empty);
            Assert.That(_fake.Sent("EXEC dbo.proc_ausgabeGetVorlagen"), Is.Empty);
        }

        [Test]
        public void VoucherPrintStep_PrintsAVoucherPerSerialNumberOfTheSoldVoucherPosition_OnTheShopsVoucherPrinter()
        {
            var cloud = Substitute.For<IVoucherCloudAusgabeService>();
            var gedruckt = new List<IVoucherAusgabe>();
            // Only calls naming the shop's voucher printer are captured.
            cloud.When(c => c.PrintVoucher(Arg.Any<IEnumerable<IVoucherAusgabe>>(), "Gutscheindrucker")).Do(c => gedruckt.AddRange(c.ArgAt<IEnumerable<IVoucherAusgabe>>(0)));
            var gutschein = new VoucherCompleteData { Amount = 25m, Batch = "B1", Code = "CODE", Pin = "1234", VoucherId = "V-9", ValidUntil = new DateTime(2029, 12, 31) };
            var bon = new OrderEntity
            {
                ExternalOrderNumber = "BON-7",
                CurrencyIso = "EUR",
                Settings = new OrderSettings { PrintVoucher = true },
                OrderItems = new List<CustomerOrderItem> { new CustomerOrderItem { AuftragPositionId = 2, OrderPositionId = 2, VoucherCompleteData = gutschein } },
            };
            // Registers the substitute as the voucher service; the finally block puts the real
            // service back whatever happens.
            DiContainer.Instance.LoadModules(new ModuleBase[] { new GutscheinModule(cloud) });
            try
            {
                using (var logger = new PosLogger(3))
                {
                    new VoucherPrintStep(null, new QueueEntity { ShopId = 3 }, logger).Run(new cylatroAuftrag { kAuftrag = 42 }, bon);
                    // Same sold voucher position, but delivery is forbidden.
                    new VoucherPrintStep(null, new QueueEntity { ShopId = 3 }, logger).Run(new cylatroAuftrag { kAuftrag = 42 },
                        new OrderEntity { ExternalOrderNumber = "BON-8", Settings = new OrderSettings { PrintVoucher = true, Deliver = false }, OrderItems = bon.OrderItems });
                }
            }
            finally
            {
                DiContainer.Instance.LoadModules(new ModuleBase[] { new GutscheinModule(new VoucherCloud.VoucherCloudAusgabeService()) });
            }

            // One lite output per serial number, each with the voucher data and the receipt's
            // currency.
            cloud.Received(1).CreateVoucherCompleteAusgabeLite(25m, "B1", "CODE", "1234", "V-9", new DateTime(2029, 12, 31), "G-001", "EUR");
            cloud.Received(1).CreateVoucherCompleteAusgabeLite(25m, "B1", "CODE", "1234", "V-9", new DateTime(2029, 12, 31), "G-002", "EUR");
            // Both lite outputs are bundled under the single order position 2.
            cloud.Received(1).CreateVoucherAusgabe(new VerkaufAuftragPositionKey(2), Arg.Is<IList<IVoucherCompleteAusgabeLite>>(l => l.Count == 2));
            // The order whose delivery the till forbids prints nothing.
            cloud.Received(1).PrintVoucher(Arg.Any<IEnumerable<IVoucherAusgabe>>(), Arg.Any<string>());
            // The one print went to "Gutscheindrucker" and held one output, the one for position
            // 2.
            Assert.That(gedruckt, Has.Count.EqualTo(1));
        }

        /// <summary>
        /// Module that registers the given voucher service as a singleton, used to swap it in and
        /// out of the DI container.
        /// </summary>
        private sealed class GutscheinModule : ModuleBase
        {
            private readonly IVoucherCloudAusgabeService _cloud;

            public GutscheinModule(IVoucherCloudAusgabeService cloud) => _cloud = cloud;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_cloud);
        }

        /// <summary>
        /// Reads a public property by name from a captured log entry through reflection.
        /// </summary>
        private static object Wert(object werte, string name) => werte.GetType().GetProperty(name).GetValue(werte);

        /// <summary>
        /// Builds an empty table with the given string columns, used to answer a schema query.
        /// </summary>
        private static DataTable Spalten(params string[] columns)
        {
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column, typeof(string));
            return table;
        }
    }
}
