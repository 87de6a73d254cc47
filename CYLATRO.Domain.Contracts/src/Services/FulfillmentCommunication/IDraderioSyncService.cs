/*
 * Declares the operations for talking to a fulfillment network. Nearly every call takes an
 * IFulfillmentNetworkApi from the caller, so the implementation does not hold its own network
 * client. Some calls are synchronous and others return Tasks. Progress is reported through
 * CurrentStatus and the StatusChanged callback, which take the FulfillmentNetworkStatus values.
 * The callback is shared mutable state, so whoever sets it receives every status change.
 */
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CYLATRO.Domain.Contracts.Services.FulfillmentCommunication
{
    /// <summary>
    /// Service, der generalisiert auf das tatsächlich belegte Fulfillmentnetzwerk zugreift.
    /// </summary>
    public interface IDraderioSyncService : IDomainService
    {
        /// <summary>
        /// When the caller omits maxCount, it defaults to 50. The result type is the same
        /// AddFulfillmentProductsResponse that SendProduct returns for a single product key.
        /// </summary>
        AddFulfillmentProductsResponse IntroduceUnknownLocalProducts(IFulfillmentNetworkApi fulfillmentNetworkApi, int maxCount = 50);

        PostFulfillmentSupplierOrderResponse SendOpenInbounds(IFulfillmentNetworkApi fulfillmentNetworkApi);

        /// <summary>
        /// The jfwid string is passed through unchanged. The tasks fetched here are what
        /// IFulfillmentTaskService workers process.
        /// </summary>
        GetTaskResponse GetTasks(IFulfillmentNetworkApi fulfillmentNetworkApi, string jfwid);

        /// <summary>
        /// Takes the TaskWorkerResult that IFulfillmentTaskService.DoWork returns, linking a
        /// finished task worker back to this service.
        /// </summary>
        void UpdateTaskId(TaskWorkerResult taskWorkerResult);

        PostFulfillmentWarehouseResponse SendWarehouseCall(int warehouseId, string fulfillmentUserId, IFulfillmentNetworkApi fulfillmentNetworkApi);

        /// <summary>
        /// Identifies the order by the int kBestellung and is asynchronous, unlike
        /// SendWarehouseCall, which blocks.
        /// </summary>
        Task<PostOutboundResponse> SendFulfillmentOrderCall(int kBestellung, IFulfillmentNetworkApi fulfillmentNetworkApi);

        /// <summary>
        /// Wird verwendet, um zu prüfen, ob ein AusgangslieferscheinUpload gerade eingestellt ist.
        /// </summary>
        bool IsWorking { get; }

        /// <summary>
        /// Shares its response type with SendStockAdjustment, which differs only in taking an int
        /// kLieferant.
        /// </summary>
        PostFulfillmentStockUpdateResponse SendStockUpdate(IFulfillmentNetworkApi fulfillmentNetworkApi);

        Task<PostFulfillmentLogResponse> SendLogAsync(List<FulfillmentWawiLog> logModelBases, IFulfillmentNetworkApi networkApi);

        PostOutboundDocumentResponse SendFulfillentOutboundDocument(string orderNumber, OutboundDocumentDto outboundDocumentDto,IFulfillmentNetworkApi networkApi);
        
        PostFulfillmentDeliveryNoteResponse SendFulfillmentDeliveryNotes(IFulfillmentNetworkApi fulfillmentNetworkApi);

        /// <summary>
        /// DeleteOrder identifies the order by an int, while DeleteFulfillment takes a string
        /// jfoid. Both return DeleteOutboundResponse.
        /// </summary>
        Task<DeleteOutboundResponse> DeleteOrder(IFulfillmentNetworkApi clientApiNetworkApi, int fulfillmentAuftrag);

        Task<PingResponse> CheckNetworkConnection(IFulfillmentNetworkApi fulfillmentNetworkApi);

        Task<AddFulfillmentProductsResponse> SendProduct(IFulfillmentNetworkApi fulfillmentNetworkApi, FulfillmentProductKey productKey);

        Task<FindFulfillmentProductResponse> GetProduct(IFulfillmentNetworkApi fulfillmentNetworkApi, string jfpid);

        /// <summary>
        /// All seven search criteria are plain strings. The signature does not show which may be
        /// null or empty.
        /// </summary>
        Task<GetFulfillmentProductListResponse> SearchProduct(IFulfillmentNetworkApi fulfillmentNetworkApi
            , string merchantId
            , string merchantSku
            , string ean
            , string han
            , string asin
            , string isbn
            , string un);

        Task<DeleteOutboundResponse> DeleteFulfillment(IFulfillmentNetworkApi clientApiNetworkApi, string jfoid);

        Task<RemoveAuthorisationResponse> DeleteSupplier(IFulfillmentNetworkApi fulfillmentNetworkApi, string cLieferantID);

        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <returns></returns>
        string GetConnectionString();

        cylatroFulfillmentLogForXml ConvertLogToString(DbLogItem dbLogItem);

        /// <summary>
        /// Has the same parameter and return shapes as GetProducts: a list of string ids plus a
        /// caller-supplied client, yielding ProductDto items.
        /// </summary>
        List<ProductDto> GetProductsAndCreate(List<string> jfpids, IFulfillmentNetworkApi webApi2Client);

        /// <summary>
        /// Setzt die weiter zu gebende Action im Falle einer Änderung des Fulfillmentstatus.
        /// </summary>
        Action<FulfillmentNetworkStatus> StatusChanged { get; set; }

        /// <summary>
        /// Der aktuelle Fulfillmentstatus
        /// </summary>
        FulfillmentNetworkStatus CurrentStatus { get; set; }

        /// <summary>
        /// Der Bestand aus dem sämtliche Storebestände auf die Waemwirtschaft zurückgegeben wird.
        /// </summary>
        /// <param name="clientApiNetworkApi"></param>
        /// <param name="jfpid"></param>
        /// <returns></returns>
        Task<GetFulfillmentStockResponse> GetStock(IFulfillmentNetworkApi clientApiNetworkApi, string jfpid);

        /// <summary>
        /// Gets the adjustment logs.
        /// </summary>
        /// <param name="cSessionId">The c session identifier.</param>
        /// <returns></returns>
        List<string> GetAdjustmentLogs(string cSessionId);

        List<ProductDto> GetProducts(List<string> toList, IFulfillmentNetworkApi webApi2Client);

        PostFulfillmentStockUpdateResponse SendStockAdjustment(IFulfillmentNetworkApi fulfillmentNetworkApi, int kLieferant);

        /// <summary>
        /// Checks by jfpid alone and needs no network client, unlike GetProduct.
        /// </summary>
        bool ExistJallaZa(string jfpid);
    }
}
