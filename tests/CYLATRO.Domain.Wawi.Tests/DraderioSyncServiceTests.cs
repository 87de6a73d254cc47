/*
 * Tests DraderioSyncService against substitutes of its fulfiller gateway and of the network API.
 * Deleting a supplier checks the local stock first: with stock left nothing is sent and the caller
 * may go on, and without stock the network delete runs before the local one. Fetching products
 * follows components that are themselves masters until all parts are loaded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Domain.Wawi.Services.B2BNetzwerk;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Domain.Wawi.Tests
{
    /// <summary>
    /// The fulfilment network sync over fakes of its data gateways (032) and of the network's API.
    /// </summary>
    [TestFixture]
    public class DraderioSyncServiceTests
    {
        private IDraderioFulfillerDataGateway _fulfiller;
        private IFulfillmentNetworkApi _api;
        private DraderioSyncService _service;

        [SetUp]
        public void SetUp()
        {
            _fulfiller = Substitute.For<IDraderioFulfillerDataGateway>();
            _api = Substitute.For<IFulfillmentNetworkApi>();
            // Only the fulfiller gateway is kept for setting answers; the other two gateways are
            // bare substitutes.
            _service = new DraderioSyncService(Substitute.For<IDraderioDataGateway>(), _fulfiller, Substitute.For<IDraderioMerchantDataGateway>());
        }

        [Test]
        public async Task DeleteSupplier_WithStockLeft_IsNotSentAndAsksToBookItOut()
        {
            // A stock of 5 must block the delete; the error message has to name that quantity.
            _fulfiller.GetStock("L1").Returns(new DraderioGatewayResult<double>(5));

            var response = await _service.DeleteSupplier(_api, "L1");

            Assert.That(response.Result, Is.EqualTo(CallResult.Failed));
            Assert.That(response.Proceed, Is.EqualTo(CallProceed.Proceed));
            Assert.That(response.ShowError, Does.Contain("5"));
            // WithAnyArgs ignores the null placeholder and checks that the API's delete was never
            // called at all.
            _api.DidNotReceiveWithAnyArgs().DeleteSupplier(null);
        }

        [Test]
        public async Task DeleteSupplier_WithoutStock_DeletesInTheNetworkThenHere()
        {
            _fulfiller.GetStock("L1").Returns(new DraderioGatewayResult<double>(0));
            _api.DeleteSupplier("L1").Returns(new RemoveAuthorisationResponse { Result = CallResult.Success });
            // The local delete reports false with a message, after the network has already removed
            // the supplier.
            _fulfiller.DeleteSupplier("L1").Returns(new DraderioGatewayResult<bool>(false, "gesperrt"));

            var response = await _service.DeleteSupplier(_api, "L1");

            // The network deleted it, the local delete failed: the caller stops.
            Assert.That(response.Result, Is.EqualTo(CallResult.Failed));
            Assert.That(response.Proceed, Is.EqualTo(CallProceed.Stop));
            _fulfiller.Received(1).DeleteSupplier("L1");
        }

        [Test]
        public void GetProducts_ComponentThatIsItselfAMaster_BringsItsOwnComponentsAlong()
        {
            // A product counts as a master when it has components; each component is listed with a
            // quantity of 1.
            ProductDto Produkt(string jfpid, params string[] komponenten) => new ProductDto
            {
                FulfillmentProductKey = new FulfillmentProductKey(0, jfpid),
                IsPartMasterProduct = komponenten.Length > 0,
                PartItems = komponenten.Select(k => new PartItemDto(k, 1)).ToList()
            };
            // The API returns one product for each requested id: M holds K1, K1 holds K2, and
            // every other id has no components.
            _api.GetFulfillmentProduct(Arg.Any<List<string>>()).Returns(call => new GetFulfillmentProductListResponse
            {
                FulfillmentProducts = call.Arg<List<string>>().Select(j => j == "M" ? Produkt("M", "K1") : j == "K1" ? Produkt("K1", "K2") : Produkt(j)).ToList()
            });

            var produkte = _service.GetProducts(new List<string> { "M" }, _api);

            // K1 is a master as well, so its component K2 is fetched in a further call; the
            // products come back in the order M, K1, K2.
            Assert.That(produkte.Select(p => p.FulfillmentProductKey.cJfpid), Is.EqualTo(new[] { "M", "K1", "K2" }));
        }
    }
}
