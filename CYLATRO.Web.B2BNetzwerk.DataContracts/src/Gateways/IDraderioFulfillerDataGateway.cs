using System;
using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Supplier;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways
{
    /// <summary>
    /// Gateway to access at the merchants backend.
    /// </summary>
    public interface IDraderioFulfillerDataGateway : IB2BDataService
    {
        /// <summary>
        /// Callbacks fired with the new or edited record key. Each stays null until a caller
        /// assigns it.
        /// </summary>
        Action<int> SupplierOrderCreated { get; set; }
        Action<int> SupplierOrderEdit { get; set; }
        /// <summary>
        /// Order callbacks also pass a string next to the int key.
        /// </summary>
        Action<int, string> OrderCreated { get; set; }
        Action<int, string> OrderEdit { get; set; }
        Action<int> ProductCreated { get; set; }
        Action<int> ProductEdit { get; set; }

        /// <summary>
        /// Stores the given fulfillment-supllier in the portal-gateway
        /// </summary>
        /// <param name="fulfillmentSupplier">supplier to store</param>
        /// <param name="kFirma">companyId</param>
        /// <returns>the given value</returns>
        CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Supplier.FulfillmentSupplierDto
            CreateFulfillmentSupplier(FulfillmentSupplierDto fulfillmentSupplier, int kFirma);

        /// <summary>
        /// Create an outbound in the merchants table.
        /// For any diffrent supplier a new order will be created.
        /// </summary>
        /// <param name="outboundDto">orderdata</param>
        /// <param name="supplierId">string-id to search for the supplier</param>
        /// <returns>a list of <see cref="DraderioGatewayResult{T}.Result"/> with all created orders or one with an exception.</returns>
        List<DraderioGatewayResult<int>> CreateFulfillmentOrder(OutboundDto outboundDto, string supplierId, int kBenutzer,
            int kFirma);
        
        /// <summary>
        /// Checks against different suppliers and invoices to different supplier
        /// </summary>
        InboundDto CreateFulfillmentSupplierOrder(InboundDto inboundDto, int kBenutzer, int kFirma);

        /// <summary>
        /// Create the given products.
        /// </summary>
        /// <param name="fulfillmentProduct">product data</param>
        List<Fulfillment.ProductDto> CreateFulfillmentProduct(
            List<Fulfillment.ProductDto> fulfillmentProduct,
            int kBenutzer,
            int kFirma);
        /// <summary>
        /// Looked up by int key. UpdateFulfillmentWarehouse then stores the string id the service
        /// assigned.
        /// </summary>
        Fulfillment.FulfillmentWarehouseDto GetFulfillmentWarehouse(int warehouseId);
        void UpdateFulfillmentWarehouse(int warehouseId, string fulfillmentWarehouseId);


        /// <summary>
        /// Returns the jfpids from the input that the merchant database does not know.
        /// </summary>
        List<string> FindMissingJfpids(IEnumerable<string> jfpidList);
        /// <summary>
        /// Wrapped result. The int payload reports pending stock updates before GetStockUpdatList
        /// is called.
        /// </summary>
        DraderioGatewayResult<int> AnyStockUpdate();
        /// <summary>
        /// Marks one stock history row as handled, so it is not picked up again.
        /// </summary>
        void UpdateStockHistoryQueue(int kArtikelHistory);
        /// <summary>
        /// Keyed by a string id, with one update list per key.
        /// </summary>
        Dictionary<string, StockUpdateList> GetStockUpdatList();

        /// <summary>
        /// The check comes before GetDeliveryNoteList, and UpdateDeliveryQueue marks the sent keys
        /// afterwards.
        /// </summary>
        DraderioGatewayResult<int> AnyDeliveryNotesToUpload();
        List<DeliveryNoteDto> GetDeliveryNoteList();

        void UpdateDeliveryQueue(List<int> deliveryPkList);

        /// <summary>
        /// Takes the raw JSON body and returns one result per affected order.
        /// </summary>
        List<DraderioGatewayResult<int>> CancelOrder(string bodyAsJson);

        string GetFulfillmentSupplierIdFromOrder(string jfoid);
        /// <summary>
        /// Result wraps a double, so fractional stock is kept.
        /// </summary>
        DraderioGatewayResult<double> GetStock(string cLieferantID);
        DraderioGatewayResult<bool> DeleteSupplier(string lieferantId);
        /// <summary>
        /// Current levels for one supplier, keyed like GetStockUpdatList.
        /// </summary>
        Dictionary<string, StockUpdateList> GetCurrentStockLevelList(int kLieferant);
    }
}
