using System;
using System.Threading.Tasks;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Artikeldetails;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

namespace CYLATRO.Wawi.Contracts.FulfillmentNetwork
{
    /// <summary>
    /// Der Dienst des Fulfillment-Netzwerks (029 FulfillmentNetwork): Anmeldung, Testclient und der Abgleich.
    /// </summary>
    public interface IFulfillmentNetwork
    {
        /// <summary>Die Adresse des Testclients; nicht leer schaltet auf den Testclient.</summary>
        string TestClientIp { get; set; }

        /// <summary>Wird bei jedem Statuswechsel zum Netzwerk gerufen.</summary>
        Action<FulfillmentNetworkStatus> StatusChanged { get; set; }

        /// <summary>Erhält jeden Logeintrag des Dienstes.</summary>
        Action<LogItem> Log { get; set; }

        /// <summary>Ob der Abgleich gerade läuft.</summary>
        bool IsWorking { get; }

        /// <summary>Ob ein gültiges Token der Fulfillment-Lizenz vorliegt.</summary>
        bool IsAuthenticated();

        /// <summary>Führt den Abgleich mit dem Netzwerk aus.</summary>
        Task WorkerCall();

        Task<PingResponse> CheckNetworkConnection();

        Task<AddFulfillmentProductsResponse> SendProduct(FulfillmentProductKey productKey);

        Task<GetFulfillmentProductListResponse> SearchProduct(string merchantId, string merchantSku, string ean,
            string han, string asin, string isbn, string un);

        bool ExistJallaZa(string jfpid);

        Task<FindFulfillmentProductResponse> FindProduct(string jfpid);

        Task<GetFulfillmentStockResponse> GetStock(string jfpid);

        /// <summary>Cancels the fulfilment order's outbound at the network (the merchant deletes it) and marks it deleted here.</summary>
        Task<DeleteOutboundResponse> DeleteFulfillentOrder(int kFulfillmentAuftrag);

        /// <summary>Sends the fulfilment order to the network as an outbound (its unknown products first) and records the submission.</summary>
        Task<PostOutboundResponse> SendFulfillmentOrder(int kFulfillmentAuftrag);

        /// <summary>Deletes the model's products in the network, reporting each product's state and the run's to the model.</summary>
        Task DeleteFulfillentProducts(ICylatroFulfillmentDeleteProductModel model);

        /// <summary>Announces the warehouse to the network for the merchant's user and keeps the network's id of it.</summary>
        PostFulfillmentWarehouseResponse SendWarehouseCall(int warehouseId, string fulfillmentUserId);

        /// <summary>Sends the current stock of the supplier's (merchant's) network articles to the network.</summary>
        PostFulfillmentStockUpdateResponse SendStockAdjustment(int kLieferant);
    }
}
