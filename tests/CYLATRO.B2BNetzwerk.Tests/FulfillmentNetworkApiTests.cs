/*
 * Runs FulfillmentNetworkApi clients against an in-process FulfillmentServer on loopback, with
 * token "M" acting as merchant and "F" as fulfiller. What one side sends, such as a warehouse,
 * products, orders, stock bookings or delivery notes, appears as tasks for the other side and is
 * read through GetTasks. Each test starts a new server on a new port and TearDown disposes it, so
 * products, orders and tasks do not carry over between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CYLATRO.B2BNetzwerk.Api.FulFillmentClient;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using NUnit.Framework;

namespace CYLATRO.B2BNetzwerk.Tests
{
    /// <summary>
    /// 025's calls between a merchant and a fulfiller through the stand-in of the network's server (stubs/FulfillmentServer).
    /// </summary>
    [TestFixture]
    public class FulfillmentNetworkApiTests
    {
        /// <summary>
        /// Server of the current test; Logeintraege is read from it directly.
        /// </summary>
        private FulfillmentServer.FulfillmentServer _server;
        /// <summary>
        /// Base address handed to every client in Api().
        /// </summary>
        private string _adresse;

        [SetUp]
        public void Starte()
        {
            // Binding to port 0 gets a free port from the OS; the probe is stopped so the server
            // can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new FulfillmentServer.FulfillmentServer(port);
            _adresse = $"http://127.0.0.1:{port}";
        }

        [TearDown]
        public void Beende() => _server.Dispose();

        /// <summary>
        /// Only the token differs between the two sides; version, user and company keys are the
        /// same for both.
        /// </summary>
        private FulfillmentNetworkApi Api(string token) =>
            new FulfillmentNetworkApi(token, new Version(1, 0), new BenutzerKey(1), new FirmaKey(1), _adresse);

        [Test]
        public void WarehouseProductsOrdersAndStock_TravelBetweenMerchantAndFulfillerAsTasks()
        {
            var haendler = Api("M");
            var fulfiller = Api("F");

            Assert.That(fulfiller.Ping().PortalUser.Active, Is.True);
            // The fulfiller creates a warehouse for merchant "M"; the returned id is later the
            // order's Jfwid and the stock bookings' Jfwid.
            var lager = fulfiller.SendFulfillmentWarehouseAsync(new FulfillmentWarehouseDto { Name = "Halle 1", City = "Ort", Street = "Weg 1" }, "M");
            Assert.That(lager.FulfillmentWarehouseId, Is.Not.Empty);

            // The product is sent with article key 7 and no id, and the answer carries key 7 back
            // together with a new cJfpid.
            var keys = haendler.SendNewProducts(new[] { new ProductDto { Sku = "A-1", Ean = "400", FulfillmentProductKey = new FulfillmentProductKey(7, null) } }).FulfillmentProductKeys;
            var jfpid = keys.Single().cJfpid;
            Assert.That(keys.Single().kArtikel, Is.EqualTo(7));
            Assert.That(fulfiller.GetFulfillmentProduct(jfpid).Product.Sku, Is.EqualTo("A-1"));
            // An unknown id in the list is dropped instead of failing the call: two ids are asked
            // for, one product comes back.
            Assert.That(fulfiller.GetFulfillmentProduct(new List<string> { jfpid, "unbekannt" }).FulfillmentProducts, Has.Count.EqualTo(1));
            // Search by EAN "400" finds the product; the next line, searching SKU "B-2", finds
            // nothing.
            Assert.That(haendler.SearchProduct("M", null, "400", null, null, null, null).FulfillmentProducts, Has.Count.EqualTo(1));
            Assert.That(haendler.SearchProduct("M", "B-2", null, null, null, null, null).FulfillmentProducts, Is.Empty);

            // The OutboundNumber returned here is what the document upload and both deletes refer
            // to.
            var auftrag = haendler.SendFulfillmentOrder(new OutboundDto { OrderNumber = "AU-1", Jfwid = lager.FulfillmentWarehouseId, Positions = new List<OutboundPosDto>() });
            var nummer = auftrag.OutboundResult.OutboundNumber;
            Assert.That(haendler.SendFulfillentOutboundDocument(nummer, new OutboundDocumentDto { Document = new byte[] { 1 }, FileExtension = "pdf" }).Result, Is.EqualTo(CallResult.Success));
            Assert.That(haendler.DeleteFulfillmentOrder(nummer).Result, Is.EqualTo(CallResult.Success));
            // A second delete of the same order gives ErrorInfoB2BNetwork, as the order is already
            // gone.
            Assert.That(haendler.DeleteFulfillmentOrder(nummer).Result, Is.EqualTo(CallResult.ErrorInfoB2BNetwork));

            // With "0" the fulfiller gets all of its tasks; the exact list below shows that the
            // product and the document upload add none.
            var fulfillerAufgaben = fulfiller.GetTasks("0", null).MerchantTasks;
            Assert.That(fulfillerAufgaben.Select(t => t.TaskType), Is.EqualTo(new[] { TaskType.FulfillmentWorkOrder, TaskType.DraderioCancelOrderByMerchant }));
            // Passing the first task's id instead of "0" returns a single task.
            Assert.That(fulfiller.GetTasks(fulfillerAufgaben[0].Id, null).MerchantTasks, Has.Count.EqualTo(1));

            // Two bookings on one product: 5 incoming under key 11, 2 outgoing under key 12.
            var bestand = fulfiller.SendFulfillmentStockUpdate(new List<StockUpdate>
            {
                new StockUpdate
                {
                    MerchantId = "M",
                    StockHistoryList = new List<StockHistoryDto>
                    {
                        new StockHistoryDto { Jfpid = jfpid, Jfwid = lager.FulfillmentWarehouseId, Quantity = 5, FulfillmentStockHistoryKey = new FulfillmentStockHistoryKey(11), BookingType = FulfillmentBookingType.Incoming },
                        new StockHistoryDto { Jfpid = jfpid, Jfwid = lager.FulfillmentWarehouseId, Quantity = -2, FulfillmentStockHistoryKey = new FulfillmentStockHistoryKey(12), BookingType = FulfillmentBookingType.Outgoing }
                    }
                }
            });
            // The highest history key received, 12, is reported back.
            Assert.That(bestand.MaxReceivedKey.kArtikelHistory, Is.EqualTo(12));
            // The merchant sees 5 + (-2) = 3.
            Assert.That(haendler.GetStock(jfpid).Stock.Single().StockLevel, Is.EqualTo(3));

            fulfiller.SendFulfillmentDeliveryNotes(new List<DeliveryNoteDto> { new DeliveryNoteDto { FulfillmentDeliveryKey = new FulfillmentDeliveryKey(4), SupplierId = "M", TrackingNumber = "T" } });
            // A second order without a Jfwid, this time deleted by the fulfiller.
            var zweiter = haendler.SendFulfillmentOrder(new OutboundDto { OrderNumber = "AU-2", Positions = new List<OutboundPosDto>() }).OutboundResult.OutboundNumber;
            // The fulfiller names the merchant when deleting, and the cancellation becomes a
            // merchant task.
            Assert.That(fulfiller.DeleteFulfillmentOrder("M", zweiter).Result, Is.EqualTo(CallResult.Success));
            var haendlerAufgaben = haendler.GetTasks("0", null).MerchantTasks;
            // The merchant's tasks follow the order of the fulfiller's calls: warehouse, stock
            // update, delivery notes, cancellation.
            Assert.That(haendlerAufgaben.Select(t => t.TaskType), Is.EqualTo(new[] { TaskType.NewWarehouse, TaskType.StockUpdate, TaskType.DraderioDeliveryNotification, TaskType.DraderioCancelOrderByFulfiller }));
        }

        [Test]
        public void SearchProduct_FindsASkuWithAPlusOrAnAmpersand()
        {
            var haendler = Api("M");
            // Space, "+" and "&" all appear in the SKU; an exact-SKU search must still find it, so
            // they have to reach the server unchanged.
            haendler.SendNewProducts(new[] { new ProductDto { Sku = "Set 2+1 & Co", FulfillmentProductKey = new FulfillmentProductKey(8, null) } });

            Assert.That(haendler.SearchProduct("M", "Set 2+1 & Co", null, null, null, null, null).FulfillmentProducts, Has.Count.EqualTo(1));
        }

        [Test]
        public void InboundsLogsAndSupplierRemoval_AreAnswered_AnEmptyTokenIsRefused()
        {
            var haendler = Api("M");
            var fulfiller = Api("F");
            fulfiller.SendFulfillmentWarehouseAsync(new FulfillmentWarehouseDto { Name = "Halle 1" }, "M");

            var zulauf = haendler.SendFulfillmentSupplierOrder(new List<InboundDto> { new InboundDto { FulfillmentSupplierOrderKey = new FulfillmentSupplierOrderKey(9), Positions = new List<FulfillmentSupplierOrderPositionDto>() } });
            // The answer lists the supplier order key 9 as added.
            Assert.That(zulauf.AddedSupplierOrder, Is.EqualTo(new[] { 9 }));
            // The fulfiller's only task is the inbound; the warehouse it created itself adds
            // nothing on its side.
            Assert.That(fulfiller.GetTasks("0", null).MerchantTasks.Single().TaskType, Is.EqualTo(TaskType.InboundCreated));

            Assert.That(haendler.SendFulfillmentLogAsync(new List<FulfillmentWawiLog> { new FulfillmentWawiLog("x", Shared.Logging.LogLevel.Error, "test") }).Result, Is.EqualTo(CallResult.Success));
            // The server counts the single log entry received.
            Assert.That(_server.Logeintraege, Is.EqualTo(1));

            Assert.That(fulfiller.DeleteSupplier("M").Result, Is.EqualTo(CallResult.Success));
            // A second removal gives Failed, not the ErrorInfoB2BNetwork a repeated order delete
            // gives.
            Assert.That(fulfiller.DeleteSupplier("M").Result, Is.EqualTo(CallResult.Failed));

            // An empty token does not throw; the response carries ErrorInfoB2BNetwork and the
            // exception.
            var ohneLizenz = Api(string.Empty).GetTasks("0", null);
            Assert.That(ohneLizenz.Result, Is.EqualTo(CallResult.ErrorInfoB2BNetwork));
            Assert.That(ohneLizenz.Exception, Is.Not.Null);
        }
    }
}
