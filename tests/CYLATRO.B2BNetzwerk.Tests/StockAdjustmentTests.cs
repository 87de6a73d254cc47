/*
 * Tests DraderioSyncService.SendStockAdjustment against an HttpListener on loopback that answers
 * one request. The substituted fulfiller gateway returns the current stock levels grouped by
 * supplier id; the service sends them through FulfillmentNetworkApi and logs one summary per
 * supplier. ServeOnce runs in the background and returns the method and path it received, so after
 * the call the test can check where the request went.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CYLATRO.B2BNetzwerk.Api.FulFillmentClient;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Wawi.Services.B2BNetzwerk;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.B2BNetzwerk.Tests
{
    [TestFixture]
    public class StockAdjustmentTests
    {
        /// <summary>
        /// Answers one request on this machine with an empty JSON object and hands back what was asked.
        /// </summary>
        private static Task<string> ServeOnce(HttpListener listener)
        {
            // GetContext blocks until a request arrives, so it runs on a pool thread while the
            // test thread makes the call; the listener must already be started.
            return Task.Run(() =>
            {
                var context = listener.GetContext();
                // Method and path only, for example "POST /fulfillment/stock"; query and body are
                // not recorded.
                var path = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                // An empty JSON object is all this test needs for the call to end in Success.
                var body = Encoding.UTF8.GetBytes("{}");
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                // Closing sends the response and ends the request, so the client can go on.
                context.Response.Close();
                return path;
            });
        }

        /// <summary>
        /// Binding to port 0 gets a free port from the OS; the probe is stopped so the listener can
        /// take it.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Test]
        public void SendStockAdjustment_IsPostedAndLoggedAsOneSummaryPerSupplier()
        {
            var fulfiller = Substitute.For<IDraderioFulfillerDataGateway>();
            var levels = new StockUpdateList
            {
                new StockHistoryDto { Jfpid = "P1", Quantity = 3, FulfillmentStockHistoryKey = new FulfillmentStockHistoryKey(1) },
                new StockHistoryDto { Jfpid = "P2", Quantity = 4, FulfillmentStockHistoryKey = new FulfillmentStockHistoryKey(2) }
            };
            // Key 7 is passed again to SendStockAdjustment, and the gateway answers with supplier
            // "M1" and its two entries.
            fulfiller.GetCurrentStockLevelList(7).Returns(new Dictionary<string, StockUpdateList> { { "M1", levels } });
            // Only the fulfiller gateway is set up; the other two are bare substitutes.
            var service = new DraderioSyncService(Substitute.For<IDraderioDataGateway>(), fulfiller, Substitute.For<IDraderioMerchantDataGateway>());

            var port = FreePort();
            using (var listener = new HttpListener())
            {
                // HttpListener prefixes must end with "/".
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                var served = ServeOnce(listener);
                var api = new FulfillmentNetworkApi("token", new Version(1, 0), new BenutzerKey(1), new FirmaKey(1), $"http://127.0.0.1:{port}");

                var response = service.SendStockAdjustment(api, 7);

                // Result waits until the one request has been answered.
                Assert.That(served.Result, Is.EqualTo("POST /fulfillment/stock"));
                Assert.That(response.Result, Is.EqualTo(CallResult.Success));
                // The service sets every entry's BookingType to Zielbestandssetzung on these same
                // objects before sending them.
                Assert.That(levels.Select(l => l.BookingType), Is.All.EqualTo(FulfillmentBookingType.Zielbestandssetzung));
                var logs = response.LogList.OfType<CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response.DbLogItem>().ToList();
                // OfType skips other kinds of log entries; one supplier gives exactly one summary.
                Assert.That(logs.Select(l => l.TaskType), Is.EqualTo(new[] { TaskType.FulfillmentSendFullStockUpdatePerSupplier }));
                // The count 2 comes from the supplier's two entries, and "M1" is its id.
                Assert.That(logs[0].LogMessage, Is.EqualTo("Sende Bestandsabgleich für 2 Artikel an Lieferant M1"));
            }
        }
    }
}
