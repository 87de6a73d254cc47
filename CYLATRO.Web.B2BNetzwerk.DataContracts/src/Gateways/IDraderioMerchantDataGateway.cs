/*
 * Declares the data-access contract, extending IB2BDataService, for merchant-side fulfillment
 * work: warehouses, stock levels, products and their Jfpid mappings, outbound fulfillment orders
 * and inbound supplier orders. Several methods take a raw request body as a string rather than
 * typed objects, so parsing that text is left to the implementation.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways {
    public interface IDraderioMerchantDataGateway : IB2BDataService {
        FulfillmentWarehouseDto CreateFulfillmentWarehouse(FulfillmentWarehouseDto fulfillmentWarehouseDto, int kBenutzer, int kFirma);

        void UpdateFulfillmentOrderDelivered(int kLieferschein, List<Serialnumber> noteSerialnumbers);

        List<DeliveryNoteDto> GetDeliveryNotesFromTask(string body);

        List<CurrentStockLevel> UpdateStock(string bodyAsJson, int kBenutzer, Guid sessionId);

        List<CurrentStockLevel> AdjustStock(List<CurrentStockLevel> currentStockLevels, int benutzerPk, Guid sessionId);

        /// <summary>
        /// When top is omitted, 50 is passed as the limit. Because C# fills in default values at
        /// the call site, changing this default only reaches callers once they are recompiled.
        /// </summary>
        List<ProductDto> GetFulfillmentProductList(int top = 50);

        void UpdateFulfillmentOrderSubmitted(PostOutboundResponse addedOrderId, int fulfillmentAuftrag);

        OutboundDto GetFulfillmentOrder(int kFulfillmentAuftrag);

        DraderioGatewayResult<int> AnyFulfillmentProductsToUpload();

        void UpdateJfpidMapping(List<FulfillmentProductKey> jfpidMapping);

        void UpdateSupplierOrderQueue(List<int> addedSupplierOrder);

        List<InboundDto> GetSupplierOrderList();

        DraderioGatewayResult<int> AnySupplierOrderToUpload();

        /// <summary>
        /// Besides the returned list, the implementation reports through missingPartItems whether
        /// part items were missing, so every caller must supply an out variable.
        /// </summary>
        List<ProductDto> FindFulfillmentProductByProductKey(int kArtikel, out bool missingPartItems);

        List<DraderioGatewayResult<int>> CancelOrderByFulfiller(string bodyAsJson);

        void UpdateFulfillmentOrderDeleted(DeleteOutboundResponse response, int kFulfillmentAuftrag);

        void UpdateOrCreateJfpid(List<ProductDto> products, int kBenutzer, int kFirma);
    }
}
