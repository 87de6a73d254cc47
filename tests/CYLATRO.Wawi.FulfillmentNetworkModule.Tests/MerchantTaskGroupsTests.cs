/*
 * Runs MerchantTaskService as built from the real Draderio gateways, a DraderioSyncService and a
 * FulfillmentCoreConnector, all on one NSubstitute database connection, with only the workflow
 * dispatcher substituted. Each test primes the connection's ExecuteScalar and Query answers by
 * matching fragments of the SQL text. It then runs tasks through Verarbeite, which serialises the
 * body to JSON, and checks which statements were issued with which parameters and which workflow
 * events fired. Setup rebuilds everything per test, so received-call counts start at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Domain.Wawi.Services.B2BNetzwerk;
using CYLATRO.Shared.Logging;
using CYLATRO.Wawi.Contracts.CoreConnector;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Supplier;
using melveFen.WawiKern.CoreConnector;
using Newtonsoft.Json;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Tests
{
    /// <summary>
    /// The task handlers' groups through MerchantTaskService as the module builds it, on the real gateways and the
    /// core's shipment connector over a fake connection.
    /// </summary>
    [TestFixture]
    public class MerchantTaskGroupsTests
    {
        /// <summary>
        /// Every gateway's factory returns this connection; unprimed scalar calls return their
        /// type's default, 0 for int and null for int?.
        /// </summary>
        private IDatabaseConnection _connection;
        private IWorkflowDispatcherCoreConnector _workflow;
        private IMerchantTaskService _service;
        /// <summary>
        /// Gathers each DbLogItem the service reports through its Log callback.
        /// </summary>
        private List<DbLogItem> _log;

        [SetUp]
        public void Baue()
        {
            _connection = Substitute.For<IDatabaseConnection>();
            _workflow = Substitute.For<IWorkflowDispatcherCoreConnector>();
            // The same three gateway instances go to both the service and DraderioSyncService, so
            // both write through the one connection.
            var data = new DraderioDataGateway(() => _connection);
            var fulfiller = new DraderioFulfillerDataGateway(() => _connection);
            var merchant = new DraderioMerchantDataGateway(() => _connection);
            _service = new MerchantTaskService(data, fulfiller, merchant, new FulfillmentCoreConnector(() => _connection), _workflow,
                new DraderioSyncService(data, fulfiller, merchant));
            _log = new List<DbLogItem>();
            // Wired before any task runs, so every log entry of a test is captured.
            _service.Log = _log.Add;
        }

        /// <summary>
        /// The task id is "T" plus the enum's numeric value, so each type gets its own id for
        /// result checks; FromUserId "M" is the sending user.
        /// </summary>
        private TaskWorkerResult Verarbeite(TaskType typ, object inhalt) =>
            _service.ProcessTask(Substitute.For<IFulfillmentNetworkApi>(),
                new MerchantTask { Id = "T" + (int)typ, TaskType = typ, FromUserId = "M", Body = JsonConvert.SerializeObject(inhalt) });

        /// <summary>
        /// Reads the named property of the parameter object by reflection and compares it with
        /// Equals, so the boxed types must agree: a double 7 matches 7d but not the int 7. A
        /// missing property yields null.
        /// </summary>
        private static bool Hat(object parameter, string name, object wert) =>
            Equals(parameter.GetType().GetProperty(name)?.GetValue(parameter), wert);

        [Test]
        public void MerchantTasks_BookWarehouseShipmentStockAndCancellation()
        {
            // The warehouse insert returns new key 5, any statement with @fZiel returns 1, and the
            // delivery-note delete returns 8, which the workflow check at the end expects.
            _connection.ExecuteScalar<int>(Arg.Is<string>(s => s.Contains("INSERT INTO dbo.tWarenLager (")), Arg.Any<object>(), Arg.Any<int?>()).Returns(5);
            _connection.ExecuteScalar<int>(Arg.Is<string>(s => s.Contains("@fZiel")), Arg.Any<object>(), Arg.Any<int?>()).Returns(1);
            _connection.ExecuteScalar<int?>(Arg.Is<string>(s => s.Contains("DELETE FROM dbo.tLieferschein")), Arg.Any<object>(), Arg.Any<int?>()).Returns(8);

            // Five tasks, one per merchant-side type, run in this order on the one connection.
            var ergebnisse = new[]
            {
                Verarbeite(TaskType.NewWarehouse, new[] { new FulfillmentWarehouseDto { Name = "Halle", FulfillmentWarehouseId = "W1" } }),
                Verarbeite(TaskType.DraderioDeliveryNotification, new[] { new DeliveryNoteDto { FulfillmentDeliveryKey = new FulfillmentDeliveryKey(42), TrackingNumber = "TR-1", Serialnumbers = new List<Serialnumber> { new Serialnumber { Jfpid = "P1", Number = "S1" } } } }),
                Verarbeite(TaskType.StockUpdate, new[]
                {
                    new StockHistoryDto { Jfpid = "P1", Jfwid = "W1", Quantity = 2, TotalStockLevel = 5, Timestamp = new DateTime(2026, 1, 1) },
                    new StockHistoryDto { Jfpid = "P1", Jfwid = "W1", Quantity = 2, TotalStockLevel = 7, Timestamp = new DateTime(2026, 1, 2) }
                }),
                Verarbeite(TaskType.MerchantStockAdjustment, new[] { new CurrentStockLevel { Jfpid = "P2", WarehouseId = "W1", StockLevel = 3 } }),
                Verarbeite(TaskType.DraderioCancelOrderByFulfiller, new[] { new OutboundDto { OutboundNumber = "O-1" } })
            };

            // Every task must succeed.
            Assert.That(ergebnisse.Select(e => e.Success), Is.All.True);
            _connection.Received(1).ExecuteScalar<int>(Arg.Is<string>(s => s.Contains("INSERT INTO dbo.tWarenLager (")), Arg.Is<object>(p => Hat(p, "cJfwid", "W1")), Arg.Any<int?>());
            // The delivery key 42 from the note becomes kLieferschein, and the tracking number
            // becomes cIdentCode in dbo.tVersand.
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(s => s.Contains("INSERT INTO dbo.tVersand")), Arg.Is<object>(p => Hat(p, "kLieferschein", 42) && Hat(p, "cIdentCode", "TR-1")), Arg.Any<int?>());
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(s => s.Contains("INSERT INTO FulfillmentNetwork.tSeriennummer")), Arg.Is<object>(p => Hat(p, "cSeriennummer", "S1")), Arg.Any<int?>());
            // The stock is set to the last total the fulfiller reports.
            _connection.Received(1).ExecuteScalar<int>(Arg.Is<string>(s => s.Contains("@fZiel")), Arg.Is<object>(p => Hat(p, "fZiel", 7d)), Arg.Any<int?>());
            // The adjustment for P2 sets the target to 3, passed as a double.
            _connection.Received(1).ExecuteScalar<int>(Arg.Is<string>(s => s.Contains("@fZiel")), Arg.Is<object>(p => Hat(p, "cJfpid", "P2") && Hat(p, "fZiel", 3d)), Arg.Any<int?>());
            // The key 8 returned by the primed delete is what the deleted-delivery-note workflow
            // receives.
            _workflow.Received(1).ExecuteWorkflowLieferscheinGelöschtEvent(8);
        }

        [Test]
        public void FulfillerTasks_CreateSupplierOrderAndInbound_AndCancelTheOrder()
        {
            // Fulfiller settings return 3, the order insert returns key 77, the supplier-order
            // insert 12, the IN @jfpids query reports P1 as known, and the outbound lookup maps
            // back to order 77 for the cancellation.
            _connection.ExecuteScalar<int?>(Arg.Is<string>(s => s.Contains("tFulfillereinstellungen")), Arg.Any<object>(), Arg.Any<int?>()).Returns(3);
            _connection.ExecuteScalar<int>(Arg.Is<string>(s => s.Contains("INSERT INTO dbo.tBestellung")), Arg.Any<object>(), Arg.Any<int?>()).Returns(77);
            _connection.ExecuteScalar<int>(Arg.Is<string>(s => s.Contains("INSERT INTO dbo.tLieferantenBestellung")), Arg.Any<object>(), Arg.Any<int?>()).Returns(12);
            _connection.Query<string>(Arg.Is<string>(s => s.Contains("IN @jfpids")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new[] { "P1" });
            _connection.ExecuteScalar<int?>(Arg.Is<string>(s => s.Contains("FROM FulfillmentNetwork.tOutboundRef")), Arg.Any<object>(), Arg.Any<int?>()).Returns(77);

            // Four fulfiller-side tasks in order: supplier, work order, inbound, cancellation.
            var ergebnisse = new[]
            {
                Verarbeite(TaskType.NewFulfillmentSupplier, new[] { new FulfillmentSupplierDto { Company = "Händler", FulfillmentUserId = "M" } }),
                Verarbeite(TaskType.FulfillmentWorkOrder, new[] { new OutboundDto { OutboundId = "O-ID", OutboundNumber = "O-1", Positions = new List<OutboundPosDto>
                    { new OutboundPosDto { FulfillmentProductKey = new FulfillmentProductKey(0, "P1"), Count = 2 } } } }),
                Verarbeite(TaskType.InboundCreated, new[] { new InboundDto { InboundNumber = "Z-1", WarehouseId = "W1", MerchantId = "M", Positions = new List<FulfillmentSupplierOrderPositionDto>
                    { new FulfillmentSupplierOrderPositionDto { Jfpid = "P1", Quantity = 4 } } } }),
                Verarbeite(TaskType.DraderioCancelOrderByMerchant, new[] { new OutboundDto { OutboundId = "O-ID", OutboundNumber = "O-1" } })
            };

            Assert.That(ergebnisse.Select(e => e.Success), Is.All.True);
            // The supplier's cLieferantID comes from the DTO's FulfillmentUserId "M".
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(s => s.Contains("INSERT INTO dbo.tLieferant")), Arg.Is<object>(p => Hat(p, "cLieferantID", "M")), Arg.Any<int?>());
            // The position is tied to the order key 77 from the insert and to product P1.
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(s => s.Contains("INSERT INTO dbo.tbestellpos")), Arg.Is<object>(p => Hat(p, "kBestellung", 77) && Hat(p, "cJfpid", "P1")), Arg.Any<int?>());
            _workflow.Received(1).ExecuteWorkflowAuftragErstelltEvent(77);
            _workflow.Received(1).ExecuteWorkflowLieferantenBestellungErstelltEvent(12);
            // The cancellation flags the order found through the outbound lookup, 77, and the same
            // key starts the cancelled-order workflow.
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(s => s.Contains("SET nStorno = 1")), Arg.Is<object>(p => Hat(p, "kBestellung", (int?)77)), Arg.Any<int?>());
            _workflow.Received(1).ExecuteWorkflowAuftragStorniertEvent(77);
            // A cancellation that worked is logged as information, not as an error.
            Assert.That(_log.Where(l => l.TaskType == TaskType.DraderioCancelOrderByMerchant).Select(l => l.LogLevel), Is.EqualTo(new[] { LogLevel.Info }));
        }

        [Test]
        public void WorkOrder_AnOrderAlreadyHere_TheOrdersAfterItAreStillCreated()
        {
            // O-ALT counts once as present, while O-NEU gets the default count 0. Only O-NEU
            // should create an order, so the created-order event fires once with 78; creating
            // O-ALT as well would make it fire twice.
            _connection.ExecuteScalar<int>(Arg.Is<string>(s => s.Contains("COUNT(*) FROM FulfillmentNetwork.tOutboundRef")), Arg.Is<object>(p => Hat(p, "cOutboundId", "O-ALT")), Arg.Any<int?>()).Returns(1);
            _connection.ExecuteScalar<int?>(Arg.Is<string>(s => s.Contains("tFulfillereinstellungen")), Arg.Any<object>(), Arg.Any<int?>()).Returns(3);
            _connection.ExecuteScalar<int>(Arg.Is<string>(s => s.Contains("INSERT INTO dbo.tBestellung")), Arg.Any<object>(), Arg.Any<int?>()).Returns(78);

            var ergebnis = Verarbeite(TaskType.FulfillmentWorkOrder, new[]
            {
                new OutboundDto { OutboundId = "O-ALT", OutboundNumber = "O-1", Positions = new List<OutboundPosDto>() },
                new OutboundDto { OutboundId = "O-NEU", OutboundNumber = "O-2", Positions = new List<OutboundPosDto>() }
            });

            Assert.That(ergebnis.Success, Is.True);
            _workflow.Received(1).ExecuteWorkflowAuftragErstelltEvent(78);
        }

        [Test]
        public void MessageIsLogged_AnUnknownTaskTypeFails()
        {
            // The body is the JSON string "Hallo", and exactly one log entry must contain it.
            Assert.That(Verarbeite(TaskType.DraderioMessage, "Hallo").Success, Is.True);
            Assert.That(_log.Single().LogMessage, Does.Contain("Hallo"));

            // Products has no handler in this service, so the result fails but still carries its
            // task id.
            var unbekannt = Verarbeite(TaskType.Products, new object[0]);
            Assert.That(unbekannt.Success, Is.False);
            Assert.That(unbekannt.TaskId, Is.EqualTo("T" + (int)TaskType.Products));
        }
    }
}
