/*
 * Declares the calls a client makes against the fulfillment network. Through it a client pushes
 * products, warehouses, supplier orders, stock updates, outbounds, delivery notes, outbound
 * documents and logs, and it pulls products, tasks and stock. Each call returns its own typed
 * response object. An implementation exposes the user and company keys read-only, while SessionId
 * and Online are settable, so a caller can set them between calls.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols
{
    public interface IFulfillmentNetworkApi
    {
        int BenutzerPk { get; }
        int BenutzerFirmaPk { get; }
        Guid SessionId { get; set; }
        bool Online { get; set; }

        /// <summary>
        /// Overloaded by argument: one jfpid gives a single-product response, while the list
        /// overload below gives a list response.
        /// </summary>
        GetFulfillmentProductResponse GetFulfillmentProduct(string jfpid);
        AddFulfillmentProductsResponse SendNewProducts(IEnumerable<Fulfillment.ProductDto> products);
        GetTaskResponse GetTasks(string lastTaskId, string jfwid);
        /// <summary>
        /// Returns the response object itself, not a Task.
        /// </summary>
        PostFulfillmentWarehouseResponse SendFulfillmentWarehouseAsync(FulfillmentWarehouseDto fulfillmentWarehouse, string fulfillmentUserId);
        PostFulfillmentSupplierOrderResponse SendFulfillmentSupplierOrder(List<Fulfillment.InboundDto> orderList);
        PostFulfillmentStockUpdateResponse SendFulfillmentStockUpdate(List<Fulfillment.StockUpdate> stockList);
        PostOutboundResponse SendFulfillmentOrder(OutboundDto outbound);
        GetFulfillmentProductListResponse GetFulfillmentProduct(List<string> jfpidList);
        PostFulfillmentDeliveryNoteResponse SendFulfillmentDeliveryNotes(List<DeliveryNoteDto> deliveryNotes);
        /// <summary>
        /// Like the warehouse call, returns the response object itself, not a Task.
        /// </summary>
        PostFulfillmentLogResponse SendFulfillmentLogAsync(List<Fulfillment.Log.FulfillmentWawiLog> fulfillmentWawiLog);
        PostOutboundDocumentResponse SendFulfillentOutboundDocument(string orderNumber, OutboundDocumentDto outboundDocumentDto);
        /// <summary>
        /// Two overloads, told apart by argument count: a single outbound number here, or a
        /// merchant id plus an outbound id below; both give a DeleteOutboundResponse.
        /// </summary>
        DeleteOutboundResponse DeleteFulfillmentOrder(string fulfillmentOrderOutboundNumber);
        DeleteOutboundResponse DeleteFulfillmentOrder(string merchantId, string outboundId);

        PingResponse Ping();
        /// <summary>
        /// Every identifier is a separate string parameter, and the result is a list response, so
        /// several products can come back.
        /// </summary>
        GetFulfillmentProductListResponse SearchProduct(string merchantId, string merchantSku, string ean, string han, string asin, string isbn, string un);

        RemoveAuthorisationResponse DeleteSupplier(string lieferantId);
        GetFulfillmentStockResponse GetStock(string jfpid);
    }
}
