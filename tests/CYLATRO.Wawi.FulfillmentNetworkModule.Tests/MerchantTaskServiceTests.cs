/*
 * Unit tests of MerchantTaskService on substituted dependencies. The first checks that a delivery
 * notification becomes both a shipment report to the core connector and a delivered mark on the
 * merchant gateway. The second uses a real DraderioFulfillerDataGateway to check that an order
 * edit it raises reaches the workflow dispatcher once the service has been built around it.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Wawi.Contracts.CoreConnector;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Tests
{
    [TestFixture]
    public class MerchantTaskServiceTests
    {
        [Test]
        public void ProcessTask_DeliveryNotification_ReportsShipmentAndMarksOrderDelivered()
        {
            var merchantDataGateway = Substitute.For<IDraderioMerchantDataGateway>();
            var coreConnector = Substitute.For<IFulfillmentCoreConnector>();
            var shippingDate = new DateTime(2026, 3, 1);
            var note = new DeliveryNoteDto
            {
                FulfillmentDeliveryKey = new FulfillmentDeliveryKey(42),
                TrackingNumber = "TR-1",
                Note = "Paket",
                ShippingDate = shippingDate,
                OutboundNumber = "OUT-7",
                Serialnumbers = new List<Serialnumber>()
            };
            // The gateway does the parsing, so the body is matched as plain text and need not be
            // JSON.
            merchantDataGateway.GetDeliveryNotesFromTask("body").Returns(new List<DeliveryNoteDto> { note });
            IMerchantTaskService service = new MerchantTaskService(Substitute.For<IDraderioDataGateway>(),
                Substitute.For<IDraderioFulfillerDataGateway>(), merchantDataGateway, coreConnector,
                Substitute.For<IWorkflowDispatcherCoreConnector>(), Substitute.For<IDraderioSyncService>());
            var log = new List<DbLogItem>();
            service.Log = log.Add;

            TaskWorkerResult result = service.ProcessTask(Substitute.For<IFulfillmentNetworkApi>(),
                new MerchantTask { Id = "T1", TaskType = TaskType.DraderioDeliveryNotification, Body = "body" });

            Assert.That(result.Success, Is.True);
            Assert.That(result.TaskId, Is.EqualTo("T1"));
            // Arguments in order: tracking number, note, shipping date, outbound number and
            // delivery key 42.
            coreConnector.Received(1).MeldeVersand("TR-1", "Paket", shippingDate, "OUT-7", 42);
            // Without a custom comparer, NSubstitute matches the list by Equals, which for List is
            // reference equality, so it must be the note's own list.
            merchantDataGateway.Received(1).UpdateFulfillmentOrderDelivered(42, note.Serialnumbers);
            // One processed task writes exactly one log entry.
            Assert.That(log, Has.Count.EqualTo(1));
        }

        [Test]
        public void OrderEditedByTheFulfillerGateway_StartsTheOrderChangedWorkflow()
        {
            var fulfillerDataGateway = new DraderioFulfillerDataGateway();
            var workflow = Substitute.For<IWorkflowDispatcherCoreConnector>();
            // The instance is not kept; constructing it is all that links the gateway's edits to
            // the workflow.
            new MerchantTaskService(Substitute.For<IDraderioDataGateway>(), fulfillerDataGateway, Substitute.For<IDraderioMerchantDataGateway>(),
                Substitute.For<IFulfillmentCoreConnector>(), workflow, Substitute.For<IDraderioSyncService>());

            fulfillerDataGateway.OrderEdit(77, "B-77");

            // Editing order 77 fires only the order-changed event with that key, never the
            // article-changed one.
            workflow.Received(1).ExecuteWorkflowAuftragGeaendertEvent(77);
            workflow.DidNotReceive().ExecuteWorkflowArtikelGeaendertEvent(Arg.Any<int>());
        }
    }
}
