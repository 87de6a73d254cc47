/*
 * Moves data between the local merchandise-management database, reached through three data
 * gateways, and a fulfillment network whose API client each method receives as an argument. Most
 * outgoing calls follow one path: read pending records from a gateway, send them through the API,
 * then write the returned keys or queue markers back through a gateway so the next run picks up
 * where this one stopped. Several methods wrap the work in Task.Run and turn exceptions into the
 * response's Exception field, and batch senders return null when there is nothing to send.
 * Downloaded parts-list products pull in their missing components by recursion and report progress
 * through the StatusChanged callback. GetTasks reads the stored task id that UpdateTaskId writes,
 * so callers fetch, process, then update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Domain.Wawi.Services.B2BNetzwerk.Extensions;
using CYLATRO.Logging;
using CYLATRO.Shared.Annotations;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Exceptions;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects;

namespace CYLATRO.Domain.Wawi.Services.B2BNetzwerk
{
    /// <summary>
    /// Holds no mutable sync state of its own apart from the status callback and properties, so
    /// every call works from what the gateways and the passed API client return.
    /// </summary>
    public class DraderioSyncService : DomainServiceBase, IDraderioSyncService
    {
        #region Private Fields

        /// <summary>
        /// Used for connection data, log conversion, the stored task id and local lookup of
        /// fulfillment products by jfpid.
        /// </summary>
        private readonly IDraderioDataGateway _dataGateway;
        /// <summary>
        /// Used for the fulfiller side: stock, warehouses, delivery notes, supplier removal and
        /// local creation of downloaded products.
        /// </summary>
        private readonly IDraderioFulfillerDataGateway _fulfillerDataGateway;
        /// <summary>
        /// Used for the merchant side: products to upload, fulfillment orders, supplier orders and
        /// the jfpid mapping.
        /// </summary>
        private readonly IDraderioMerchantDataGateway _merchantDataGateway;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Only stores the injected gateways; none of them are checked here, so a null gateway
        /// shows up on the first method that uses it.
        /// </summary>
        public DraderioSyncService(
            IDraderioDataGateway dataGateway, IDraderioFulfillerDataGateway fulfillerDataGateway, IDraderioMerchantDataGateway merchantDataGateway
        )
        {
            this._dataGateway = dataGateway;
            this._fulfillerDataGateway = fulfillerDataGateway;
            this._merchantDataGateway = merchantDataGateway;
        }
        #endregion


        #region Public Methods

        /// <summary>
        /// Client => Server
        /// 
        /// Artikel ins JFN bringen
        /// 
        /// Verwaltet den Artikelimport CYLATRO-Wawi => CYLATRO-Fulfilment-Network
        /// </summary>
        /// <param name="fulfillmentNetworkApi"></param>
        /// <param name="productKey"></param>
        /// <returns></returns>
        public Task<AddFulfillmentProductsResponse> SendProduct(
            IFulfillmentNetworkApi fulfillmentNetworkApi, FulfillmentProductKey productKey
        )
        {
            // Both exception handlers are inside the task, so the returned task completes normally
            // and callers must inspect the response's Exception instead of awaiting a failure.
            return Task.Run(() =>
            {
                try
                {
                    bool result;
                    // The out flag filled by this lookup decides below whether a second lookup and
                    // a second upload happen.
                    var product = _merchantDataGateway.FindFulfillmentProductByProductKey(productKey.kArtikel, out result);
                    if (product == null)
                        return new AddFulfillmentProductsResponse
                        {
                            Exception = new Exception("Produkt nicht gefunden")
                        };
                    var addProductResponse = fulfillmentNetworkApi.SendNewProducts(product);
                    // The mapping is stored before the flag is checked, so keys from the first
                    // upload are kept even if the second step later marks the response as failed.
                    _merchantDataGateway.UpdateJfpidMapping(addProductResponse.FulfillmentProductKeys);
                    // With the flag false the first response is final.
                    if (!result) return addProductResponse;
                    // Repeats the lookup with the same key; its own out flag and result choose
                    // between the three branches below.
                    var productListKomp = _merchantDataGateway.FindFulfillmentProductByProductKey(productKey.kArtikel,
                                                                                                  out result);
                    if (result)
                    {
                        // A flag that is still set after the second lookup marks the whole
                        // response with an exception, although the first upload and its mapping
                        // already happened.
                        addProductResponse.Exception = new Exception("Es konnten nicht alle Stücklisten-Komponenten übertragen werden.");
                    }
                    else if (productListKomp == null)
                    {
                        addProductResponse.Exception = new Exception("Es konnten nicht alle Stücklisten-Komponenten übertragen werden.");
                    }
                    else
                    {
                        // The second batch is sent, its keys are stored, and they are appended to
                        // the first response so the caller sees one combined key list.
                        var addProductResponse2 = fulfillmentNetworkApi.SendNewProducts(productListKomp);
                        _merchantDataGateway.UpdateJfpidMapping(addProductResponse2.FulfillmentProductKeys);
                        addProductResponse.FulfillmentProductKeys.AddRange(addProductResponse2.FulfillmentProductKeys);
                    }

                    return addProductResponse;
                }
                catch (NoValidFulfillmentProductException ex)
                {
                    // Only the NoStockProduct type gets a user-facing ShowError text; every other
                    // type of this exception returns with just the Exception set.
                    var result = new AddFulfillmentProductsResponse
                    {
                        Exception = ex
                    };
                    switch (ex.Type)
                    {
                        case NoValidFulfillmentProductException.ExceptionType.NoStockProduct:
                            result.ShowError = "Sie können nur Artikel einstellen, welche mit Lagerbestand arbeiten.";
                            break;
                    }
                    return result;
                }
                catch (Exception ex)
                {
                    // Any other exception, including one from the gateway calls, is returned
                    // inside a response with no keys.
                    return new AddFulfillmentProductsResponse
                    {
                        Exception = ex
                    };
                }
            });
        }

        /// <summary>
        /// Client => Server
        /// 
        /// Fulfillment-auftrag ins JFN bringen
        /// </summary>
        /// <param name="kFulfillmentAuftrag"></param>
        /// <param name="fulfillmentNetworkApi"></param>
        /// <returns></returns>
        public Task<PostOutboundResponse> SendFulfillmentOrderCall(
            int kFulfillmentAuftrag, IFulfillmentNetworkApi fulfillmentNetworkApi
        )
        {
            return Task.Run(() =>
            {
                // This lookup is outside the try block, so an exception here faults the returned
                // task instead of becoming a Failed response.
                var order = _merchantDataGateway.GetFulfillmentOrder(kFulfillmentAuftrag);
                PostOutboundResponse serviceResult = null;
                try
                {
                    // A key of zero or below means no order is attached; nothing is sent and a
                    // Failed response with a message is built locally.
                    if (order.FulfillmentOrderKey.kBestellung > 0)
                    {
                        serviceResult = fulfillmentNetworkApi.SendFulfillmentOrder(order);
                    }
                    else
                    {
                        serviceResult = new PostOutboundResponse
                        {
                            Result = CallResult.Failed,
                            ShowError = "Bestellung nicht gefunden"
                        };
                    }
                }
                catch (Exception ex)
                {
                    serviceResult = new PostOutboundResponse
                    {
                        Result = CallResult.Failed,
                        Exception = ex
                    };
                }
                // Runs for every outcome, success, local failure or caught exception, so the
                // stored submission state always reflects this attempt.
                _merchantDataGateway.UpdateFulfillmentOrderSubmitted(serviceResult, kFulfillmentAuftrag);
                return serviceResult;
            });
        }

        /// <summary>
        /// Get Adjustment-Logs
        /// </summary>
        /// <param name="cSessionId"></param>
        /// <returns></returns>
        public List<string> GetAdjustmentLogs(string cSessionId)
        {
            // Passes the session id straight to the gateway and returns its list unchanged.
            return this._dataGateway.GetAdjustmentLogs(cSessionId);
        }

        /// <summary>
        /// Client => Server
        /// 
        /// Bekannt machen noch nicht übertragener Artikel
        /// </summary>
        /// <param name="fulfillmentNetworkApi"></param>
        /// <param name="maxCount">Maximale Anzahl der zu übertragenden Artikel</param>
        /// <returns></returns>
        public AddFulfillmentProductsResponse IntroduceUnknownLocalProducts(
            IFulfillmentNetworkApi fulfillmentNetworkApi, int maxCount = 50
        )
        {
            // Existieren Produktartikel?
            var productCount = _merchantDataGateway.AnyFulfillmentProductsToUpload();
            // Only the faulted state of the check is used; whether there is anything to upload is
            // decided by the list fetched next.
            if (!productCount.IsFaulted)
            {
                // maxCount caps the batch, by default 50, so large backlogs are sent over several
                // calls.
                var productDtoList = _merchantDataGateway.GetFulfillmentProductList(maxCount);
                if (productDtoList != null &&
                    productDtoList.Any())
                {
                    var result = fulfillmentNetworkApi.SendNewProducts(productDtoList);
                    _merchantDataGateway.UpdateJfpidMapping(result.FulfillmentProductKeys);
                    // The jfpid mapping is written before returning, so products sent in this call
                    // are not fetched again as unknown on the next call.
                    return result;
                }
            }
            // Null covers both a faulted check and an empty or null list, so callers cannot tell
            // these cases apart from the return value.
            return null;
        }

        /// <summary>
        /// Zuliefer-Artikel ins JFN bringen
        /// </summary>
        /// <param name="fulfillmentNetworkApi"></param>
        /// <returns></returns>
        public PostFulfillmentSupplierOrderResponse SendOpenInbounds(IFulfillmentNetworkApi fulfillmentNetworkApi)
        {
            // Query AnySupplierOrderToUpload()
            // Existieren Zuliefer-Artikel?
            var inboundCount = this._merchantDataGateway.AnySupplierOrderToUpload();
            // As with products, only the faulted state of the check gates the work.
            if (!inboundCount.IsFaulted)
            {
                var inboundDtoList = this._merchantDataGateway.GetSupplierOrderList();

                if (inboundDtoList.Any())
                {
                    var result = fulfillmentNetworkApi.SendFulfillmentSupplierOrder(inboundDtoList);

                    // Only the supplier orders the network reports as added are updated in the
                    // queue; any others stay pending for the next run.
                    this._merchantDataGateway.UpdateSupplierOrderQueue(result.AddedSupplierOrder);

                    return result;
                }
            }
            // Returns null when the check faulted or no supplier orders were pending.
            return null;
        }

        public PostOutboundDocumentResponse SendFulfillentOutboundDocument(
            string orderNumber, OutboundDocumentDto outboundDocumentDto, IFulfillmentNetworkApi networkApi
        )
        {
            // Synchronous pass-through to the API client with no local state change.
            return networkApi.SendFulfillentOutboundDocument(orderNumber, outboundDocumentDto);
        }

        /// <summary>
        /// Fulfillment-Auftrag löschen
        /// </summary>
        /// <param name="fulfillmentNetworkApi"></param>
        /// <param name="kFulfillmentAuftrag"></param>
        /// <returns></returns>
        public Task<DeleteOutboundResponse> DeleteOrder(
            IFulfillmentNetworkApi fulfillmentNetworkApi, int kFulfillmentAuftrag
        )
        {
            // No try block here, so exceptions from the gateway or the API fault the task rather
            // than being returned in the response.
            return Task.Run(() =>
            {
                var order = _merchantDataGateway.GetFulfillmentOrder(kFulfillmentAuftrag);

                DeleteOutboundResponse result;
                // A key of zero or below means nothing was placed with the network; the delete is
                // treated as successful without any network call.
                if (order.FulfillmentOrderKey.kBestellung > 0)
                {
                    result = fulfillmentNetworkApi.DeleteFulfillmentOrder(order.OutboundNumber);
                }
                else
                {
                    result = new DeleteOutboundResponse
                    {
                        Result = CallResult.Success
                    };
                }
                // Runs for both branches, so the local order is marked deleted even when no remote
                // delete was needed.
                _merchantDataGateway.UpdateFulfillmentOrderDeleted(result, kFulfillmentAuftrag);
                return result;
            });
        }

        /// <summary>
        /// Client => Server
        /// 
        /// Lieferanten löschen
        /// </summary>
        /// <param name="fulfillmentNetworkApi"></param>
        /// <param name="cLieferantID"></param>
        /// <returns></returns>
        public Task<RemoveAuthorisationResponse> DeleteSupplier(
            IFulfillmentNetworkApi fulfillmentNetworkApi, string cLieferantID
        )
        {
            // Steps run in a fixed order: local stock check, remote removal, then local deletion,
            // so the local supplier is removed only after the network accepted the removal.
            return Task.Run(() =>
            {
                var removeAuthorisationResponse = new RemoveAuthorisationResponse();

                var stockResult = _fulfillerDataGateway.GetStock(cLieferantID);
                // A failed stock lookup stops the process with Stop so the caller does not try to
                // continue.
                if (stockResult.IsFaulted)
                {
                    removeAuthorisationResponse.Exception = stockResult.Exception;
                    removeAuthorisationResponse.Proceed = CallProceed.Stop;
                    removeAuthorisationResponse.Result = CallResult.Failed;
                    return removeAuthorisationResponse;
                }
                var currentStock = stockResult.Result;
                // Remaining stock blocks deletion but uses Proceed with Failed, telling the caller
                // the run may go on. For example a stock of 3 produces a message starting
                // "Lieferant hat noch Bestände: 3".
                if (currentStock > 0)
                {
                    var clientMessage = string.Format("Lieferant hat noch Bestände: {0}" +
                                                      "\r\nIdentifizieren Sie die betroffenen Artikel und buchen Sie die Bestände aus. Dann führen Sie einen Abgleich mit dem CYLATRO-Fulfillment Network durch. Im Anschluss können Sie den Lieferanten löschen."
                                                      ,
                                                      currentStock);
                    removeAuthorisationResponse.ShowError = clientMessage;
                    removeAuthorisationResponse.Proceed = CallProceed.Proceed;
                    removeAuthorisationResponse.Result = CallResult.Failed;
                    return removeAuthorisationResponse;
                }


                // The API response replaces the locally built object, so a non-success result from
                // the network is returned exactly as received.
                removeAuthorisationResponse = fulfillmentNetworkApi.DeleteSupplier(cLieferantID);
                if (removeAuthorisationResponse.Result == CallResult.Success)
                {
                    var deleteResult = _fulfillerDataGateway.DeleteSupplier(cLieferantID);
                    // If the network removal succeeded but the local deletion failed, the response
                    // is reset to Failed with Stop and carries the gateway's exception.
                    if (deleteResult.IsFaulted)
                    {
                        removeAuthorisationResponse.Exception = deleteResult.Exception;
                        removeAuthorisationResponse.Proceed = CallProceed.Stop;
                        removeAuthorisationResponse.Result = CallResult.Failed;
                        return removeAuthorisationResponse;
                    }
                    removeAuthorisationResponse.Proceed = CallProceed.Proceed;
                    removeAuthorisationResponse.Result = CallResult.Success;
                    return removeAuthorisationResponse;
                }
                return removeAuthorisationResponse;
            });
        }

        /// <summary>
        /// SystemKonfiguration für die Connectionbase
        /// </summary>
        /// <returns></returns>
        public string GetConnectionString()
        {
            // Pass-through to the general gateway.
            return this._dataGateway.GetConnectionString();
        }

        /// <summary>
        /// Log - Modell konvertieren
        /// </summary>
        /// <param name="dbLogItem"></param>
        /// <returns></returns>
        public cylatroFulfillmentLogForXml ConvertLogToString(DbLogItem dbLogItem)
        {
            // Converts through the general gateway; this class adds no logic.
            return this._dataGateway.ConvertLogToString(dbLogItem);
        }

        /// <summary>
        /// Synchronous: reads the warehouse from the fulfiller gateway, sends it, and stores the
        /// network's warehouse id only when the response says Proceed; otherwise the local record
        /// is left untouched.
        /// </summary>
        public PostFulfillmentWarehouseResponse SendWarehouseCall(
            int warehouseId, string fulfillmentUserId, IFulfillmentNetworkApi fulfillmentNetworkApi
        )
        {
            // Hole Data vom CYLATRO-Wawi 
            var dataViaGateway = this._fulfillerDataGateway.GetFulfillmentWarehouse(warehouseId);

            // Sende das vom CYLATRO-Wawi geholte Model über das Fulfillment-Network an den Server
            var serviceResult = fulfillmentNetworkApi.SendFulfillmentWarehouseAsync(dataViaGateway, fulfillmentUserId);

            // Wenn das Senden an das Fulfillment-Network ohne Fehler abgelaufen ist, wird die GUID gespeichert
            if (serviceResult.Proceed == CallProceed.Proceed)
            {
                // Aktualisiere FulfillmentWarehouseId
                this._fulfillerDataGateway.UpdateFulfillmentWarehouse(warehouseId,
                                                                      serviceResult.FulfillmentWarehouseId);
            }

            return serviceResult;
        }

        /// <summary>
        /// Stock changes are sent as one batch, and a high-water mark from the response is stored
        /// so already delivered history rows are not sent again.
        /// </summary>
        public PostFulfillmentStockUpdateResponse SendStockUpdate(IFulfillmentNetworkApi fulfillmentNetworkApi)
        {
            var stockUpdateCount = this._fulfillerDataGateway.AnyStockUpdate();
            if (!stockUpdateCount.IsFaulted)
            {
                // The returned pairs are keyed by merchant id, each value being that merchant's
                // history list; each pair becomes one StockUpdate below.
                var stockUpdateDtoList = this._fulfillerDataGateway.GetStockUpdatList();

                if (stockUpdateDtoList.Any())
                {
                    var stockUpdateList = new List<StockUpdate>();

                    foreach (var dtoItem in stockUpdateDtoList)
                    {
                        stockUpdateList.Add(new StockUpdate
                        {
                            MerchantId = dtoItem.Key,
                            StockHistoryList = dtoItem.Value
                        });
                    }

                    var stockUpdateResult = fulfillmentNetworkApi.SendFulfillmentStockUpdate(stockUpdateList);

                    // Stores the highest history key the network reports as received, not a count;
                    // rows above it stay queued for the next call.
                    this._fulfillerDataGateway.UpdateStockHistoryQueue(stockUpdateResult.MaxReceivedKey.kArtikelHistory);

                    return stockUpdateResult;
                }
            }
            // Null means the check faulted or there were no pending stock updates.
            return null;
        }

        /// <summary>
        /// Sends the current stock levels of one supplier as target-level bookings, for example to
        /// resync after stock was booked out; unlike SendStockUpdate no queue marker is written
        /// afterwards.
        /// </summary>
        public PostFulfillmentStockUpdateResponse SendStockAdjustment(
            IFulfillmentNetworkApi fulfillmentNetworkApi, int kLieferant
        )
        {
            var stockUpdateDtoList = this._fulfillerDataGateway.GetCurrentStockLevelList(kLieferant);

            if (stockUpdateDtoList.Any())
            {
                var stockUpdateList = new List<StockUpdate>();

                foreach (var dtoItem in stockUpdateDtoList)
                {
                    var fufillments = dtoItem.Value;
                    // Overwrites the booking type in place on the lists returned by the gateway,
                    // so every entry is sent as a target stock setting instead of a relative
                    // change.
                    fufillments.ForEach(f => f.BookingType = FulfillmentBookingType.Zielbestandssetzung);
                    stockUpdateList.Add(new StockUpdate
                    {
                        MerchantId = dtoItem.Key,
                        StockHistoryList = fufillments
                    });
                }

                // With two merchant keys in the gateway result, two StockUpdate entries go out in
                // this one call.
                var stockUpdateResult = fulfillmentNetworkApi.SendFulfillmentStockUpdate(stockUpdateList);

                return stockUpdateResult;
            }
            // Returns null when the supplier has no stock levels to send.
            return null;
        }

        public bool ExistJallaZa(string jfpid)
        {
            // Pass-through; the answer comes entirely from the general gateway.
            return _dataGateway.ExistJallaZa(jfpid);
        }

        public PostFulfillmentDeliveryNoteResponse SendFulfillmentDeliveryNotes(
            IFulfillmentNetworkApi fulfillmentNetworkApi
        )
        {
            // Query AnyDeliveryNotesToUpload()
            // Existieren Lieferscheine, die an das DRADERIO gesendet werden müssen?
            var deliveryNotesCount = this._fulfillerDataGateway.AnyDeliveryNotesToUpload();
            // Only the faulted state is checked, so the list is sent even when it is empty.
            if (!deliveryNotesCount.IsFaulted)
            {
                var deliveryNotesList = this._fulfillerDataGateway.GetDeliveryNoteList();
                var postDeliveryNotesResponse = fulfillmentNetworkApi.SendFulfillmentDeliveryNotes(deliveryNotesList);

                // Converts each submitted note back to its local delivery note key so only those
                // notes leave the upload queue.
                var deliveryIds = postDeliveryNotesResponse.DeliveryNotesSubmitted.Select(f => f.GetkLieferschein()).ToList();
                this._fulfillerDataGateway.UpdateDeliveryQueue(deliveryIds);

                return postDeliveryNotesResponse;
            }
            // Null is returned only when the pending-notes check faulted.
            return null;
        }

        public Task<DeleteOutboundResponse> DeleteFulfillment(
            IFulfillmentNetworkApi fulfillmentNetworkApi, string cJfoid
        )
        {
            return Task.Run(() =>
            {
                // Query GetFulfillmentSupplierIdFromOrder()
                var supplierId = this._fulfillerDataGateway.GetFulfillmentSupplierIdFromOrder(cJfoid);
                // Without a supplier id the remote call is skipped and a Failed response with Stop
                // and a message is returned; no local state changes in either path.
                if (string.IsNullOrEmpty(supplierId))
                {
                    DeleteOutboundResponse result = new DeleteOutboundResponse();
                    result.Result = CallResult.Failed;
                    result.Proceed = CallProceed.Stop;
                    result.ShowError = "Fulfillment Lieferant nicht gefunden";
                    return result;
                }

                // Exceptions from the lookup or this call are not caught and fault the returned
                // task.
                var postFulfillmentOrderDeleteResponse = fulfillmentNetworkApi.DeleteFulfillmentOrder(supplierId, cJfoid);

                return postFulfillmentOrderDeleteResponse;
            });
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter is private, so callers can read this flag but only this class can change it.
        /// </summary>
        public bool IsWorking { get; private set; }

        #endregion

        #region Nachrichten entegegennehmen

        /// <summary>
        /// Pings inside a task, then resets the status to None; if Ping throws, the status callback
        /// is not raised and the task faults.
        /// </summary>
        public Task<PingResponse> CheckNetworkConnection(IFulfillmentNetworkApi fulfillmentNetworkApi)
        {
            return Task.Run(() =>
            {
                var pingResponse = fulfillmentNetworkApi.Ping();
                // StatusChanged runs here on the thread-pool thread used by Task.Run, not on the
                // caller's thread.
                ChangeStatus(FulfillmentNetworkStatus.None);
                return pingResponse;
            });
        }
        public Task<PostFulfillmentLogResponse> SendLogAsync(
            List<FulfillmentWawiLog> logModelBases, IFulfillmentNetworkApi networkApi
        )
        {
            // Only moves the API call onto the thread pool; the log list is passed through
            // unchanged.
            return Task.Run(() => networkApi.SendFulfillmentLogAsync(logModelBases));
        }

        /// <summary>
        /// API-Abruf für Artikel - Informationen
        /// Liefert die Standard- und Stückliste-Artikel-Informationen
        /// </summary>
        /// <param name="jfpids"></param>
        /// <param name="webApi2Client"></param>
        public List<ProductDto> GetProductsAndCreate(List<string> jfpids, IFulfillmentNetworkApi webApi2Client)
        {
            // Any response other than Proceed yields an empty list, so callers cannot tell a
            // failed call from a call with no products.
            var productResp = webApi2Client.GetFulfillmentProduct(jfpids);

            if (productResp.Proceed != CallProceed.Proceed)
                return new List<ProductDto>();
            var productDatalist = productResp.FulfillmentProducts;


            // Lazy filter; it is enumerated once by the loop below, which changes part items
            // inside the products but not the list itself.
            var filteredProducts = productDatalist.Where(f => f.IsPartMasterProduct);

            foreach (var productDto in filteredProducts)
            {
                // Resolves each component's local key, creating missing components first by
                // calling back into this method, so components exist locally before their parent
                // is created.
                GetPartItemsAndCreate(webApi2Client, productDto);
            }

            // Creates every fetched product, parents and non-parents alike, under the API client's
            // user and company keys, and returns what the gateway created.
            var products = this._fulfillerDataGateway.CreateFulfillmentProduct(productDatalist, webApi2Client.BenutzerPk,
                                                                               webApi2Client.BenutzerFirmaPk);

            return products;
        }

        public List<ProductDto> GetProducts(List<string> jfpids, IFulfillmentNetworkApi webApi2Client)
        {
            // Same fetch as GetProductsAndCreate, but nothing is written locally.
            var productResp = webApi2Client.GetFulfillmentProduct(jfpids);

            if (productResp.Proceed != CallProceed.Proceed)
                return new List<ProductDto>();
            var productDatalist = productResp.FulfillmentProducts;


            // ToList is required: the loop appends to productDatalist, and enumerating a lazy
            // filter over a list while it grows would throw InvalidOperationException.
            var filteredProducts = productDatalist.Where(f => f.IsPartMasterProduct).ToList();

            foreach (var productDto in filteredProducts)
            {
                // Fetched components, including nested ones returned by the recursion, are
                // appended to the same list, so the result holds parents and all newly downloaded
                // components.
                productDatalist.AddRange(GetPartItems(webApi2Client, productDto));
            }

            return productDatalist;
        }
        #endregion
        /// <summary>
        /// Receives progress values from ChangeStatus; it is invoked synchronously on whatever
        /// thread is doing the download.
        /// </summary>
        public Action<FulfillmentNetworkStatus> StatusChanged { get; set; }
        public FulfillmentNetworkStatus CurrentStatus { get; set; }

        /// <summary>
        /// Copies the delegate to a local first so that a concurrent reset to null between the
        /// check and the call cannot cause a null invocation.
        /// </summary>
        private void ChangeStatus(FulfillmentNetworkStatus status)
        {
            Action<FulfillmentNetworkStatus> handler = StatusChanged;
            if (handler != null) handler(status);
        }

        /// <summary>
        /// Fills ProductPk on each part item of a parts-list product, downloading and creating
        /// components that are not yet known locally.
        /// </summary>
        private void GetPartItemsAndCreate(IFulfillmentNetworkApi webApi2Client, ProductDto productDto)
        {
            var newJfpids = new List<string>();

            ChangeStatus(FulfillmentNetworkStatus.DownloadItems);

            // Known components get their local key directly; unknown ones are collected for one
            // batch download.
            foreach (var partItemDto in productDto.PartItems)
            {
                var item = _dataGateway.GetFulfillmentProduct(partItemDto.Jfpid);
                if (item == null)
                {
                    newJfpids.Add(partItemDto.Jfpid);
                }
                else
                {
                    partItemDto.ProductPk = item.FulfillmentProductKey.kArtikel;
                }
            }
            // Nothing to download means all part items already carry a key, and the status stays
            // at DownloadItems.
            if (!newJfpids.Any())
                return;

            ChangeStatus(FulfillmentNetworkStatus.DownloadSubItems);
            // Mutual recursion with GetProductsAndCreate: a component that is itself a parts list
            // triggers another level before this call returns.
            var newPartItemList = GetProductsAndCreate(newJfpids, webApi2Client);
            ChangeStatus(FulfillmentNetworkStatus.None);

            // Every requested component must come back as a created product. For example, if 2 of
            // 3 components were unknown and only 1 was created, 1 differs from 2, an error log
            // entry is built with the session id and the exception is thrown.
            if (newPartItemList.Count != newJfpids.Count)
            {
                var logModelBase = new DbLogItem(LogLevel.Error, DbLogItem.MessageFromEnum.B2BAPI,
                                                         webApi2Client.SessionId);
                        logModelBase.AddMessage("Es konnten nicht alle Stücklisten-Komponenten angelegt werden.", true);
                throw new NoValidFulfillmentProductException(NoValidFulfillmentProductException.ExceptionType.SubItemCouldNotUpload);
            }

            foreach (var newPartItem in newPartItemList)
            {
                // Single requires exactly one part item with that jfpid; no match or more than one
                // match throws InvalidOperationException.
                var partItemDto =
                    productDto.PartItems.Single(f => f.Jfpid.Equals(newPartItem.FulfillmentProductKey.cJfpid));
                partItemDto.ProductPk = newPartItem.FulfillmentProductKey.kArtikel;
            }
        }

        /// <summary>
        /// Same resolution as GetPartItemsAndCreate but without creating anything; returns the
        /// downloaded components so GetProducts can append them.
        /// </summary>
        private List<ProductDto> GetPartItems(IFulfillmentNetworkApi webApi2Client, ProductDto productDto)
        {
            var newJfpids = new List<string>();

            ChangeStatus(FulfillmentNetworkStatus.DownloadItems);

            foreach (var partItemDto in productDto.PartItems)
            {
                // Known components still receive their local key here, even though nothing is
                // created.
                var item = _dataGateway.GetFulfillmentProduct(partItemDto.Jfpid);
                if (item == null)
                {
                    newJfpids.Add(partItemDto.Jfpid);
                }
                else
                {
                    partItemDto.ProductPk = item.FulfillmentProductKey.kArtikel;
                }
            }
            if (!newJfpids.Any())
                return new List<ProductDto>();

            ChangeStatus(FulfillmentNetworkStatus.DownloadSubItems);
            // The result also contains nested components that the recursion appended, so it can
            // hold more products than were requested.
            var newPartItemList = GetProducts(newJfpids, webApi2Client);
            ChangeStatus(FulfillmentNetworkStatus.None);

            // Counts only products whose jfpid was requested, so extra nested components do not
            // break the check. For example, requesting A and B and receiving A, B and C gives a
            // count of 2, which matches.
            if (newPartItemList.Count(f => newJfpids.Contains(f.FulfillmentProductKey.cJfpid)) != newJfpids.Count)
            {
                var logModelBase = new DbLogItem(LogLevel.Error, DbLogItem.MessageFromEnum.B2BAPI,
                                                 webApi2Client.SessionId);
                logModelBase.AddMessage("Es konnten nicht alle Stücklisten-Komponenten angelegt werden.", true);
                throw new NoValidFulfillmentProductException(NoValidFulfillmentProductException.ExceptionType.SubItemCouldNotUpload);
            }

            return newPartItemList;
        }

        /// <summary>
        /// API-Abruf für Artikel - Informationen
        /// Stock und History
        /// </summary>
        /// <param name="jfpid"></param>
        /// <param name="clientApiNetworkApi"></param>
        public Task<GetFulfillmentStockResponse> GetStock(IFulfillmentNetworkApi clientApiNetworkApi, string jfpid)
        {
            // A null result and any exception are both turned into a response carrying an
            // exception, so the task itself does not fault.
            return Task.Run(() =>
            {
                try
                {
                    var result = clientApiNetworkApi.GetStock(jfpid);
                    if (result == null)
                        return new GetFulfillmentStockResponse { Exception = new NullReferenceException() };
                    return result;
                }

                catch (Exception ex)
                {
                    return new GetFulfillmentStockResponse
                    {
                        Exception = ex
                    };
                }
            });
        }

        /// <summary>
        /// API-Abruf für Artikel - Informationen
        /// Liefert die Standard- und Stückliste-Artikel-Informationen
        /// </summary>
        /// <param name="fulfillmentNetworkApi"></param>
        /// <param name="jfpid"></param>
        public Task<FindFulfillmentProductResponse> GetProduct(IFulfillmentNetworkApi fulfillmentNetworkApi, string jfpid)
        {
            return Task.Run(() =>
            {
                try
                {
                    // Parts-list components are created locally before the response is built, so
                    // the caller receives a product whose part items already carry local keys.
                    var result = fulfillmentNetworkApi.GetFulfillmentProduct(jfpid);
                    if (result != null)
                    {
                        var productDto = result.Product;
                        if (productDto.IsPartMasterProduct)
                        {
                            // A NoValidFulfillmentProductException from incomplete components is
                            // caught by the general handler below and returned as the response's
                            // Exception.
                            GetPartItemsAndCreate(fulfillmentNetworkApi, productDto);
                        }
                        // Copies the status fields from the API response and wraps the product in
                        // a ProductDetailsDto.
                        return new FindFulfillmentProductResponse
                        {
                            Exception = result.Exception,
                            LogList = result.LogList,
                            Proceed = result.Proceed,
                            Result = result.Result,
                            ServerStatus = result.ServerStatus,
                            ShowError = result.ShowError,
                            FulfillmentProduct = new ProductDetailsDto(productDto)
                        };
                    }
                    // A null API result is reported as a NullReferenceException in the response.
                    return new FindFulfillmentProductResponse { Exception = new NullReferenceException() };
                }
                catch (Exception ex)
                {
                    return new FindFulfillmentProductResponse
                    {
                        Exception = ex
                    };
                }
            });
        }

        public Task<GetFulfillmentProductListResponse> SearchProduct(
            IFulfillmentNetworkApi fulfillmentNetworkApi, string merchantId, string merchantSku, string ean, string han,
            string asin, string isbn, string un
        )
        {
            // No try block, so exceptions from the search or from creating components fault the
            // returned task.
            return Task.Run(() =>
            {
                var result = fulfillmentNetworkApi.SearchProduct(merchantId, merchantSku, ean, han, asin,
                                                                           isbn, un);
                // Components are created only when the search found exactly one product and it is
                // a parts list; with several hits or none the result is returned untouched.
                if (result != null && result.FulfillmentProducts != null && result.FulfillmentProducts.Count == 1 &&
                    result.FulfillmentProducts.First().IsPartMasterProduct)
                {
                    GetPartItemsAndCreate(fulfillmentNetworkApi, result.FulfillmentProducts.First());
                }
                return result;
            });
        }

        /// <summary>
        /// Client => Server
        /// 
        /// Abruf der Aufträge aus der Doku Tabelle
        /// </summary>
        /// <param name="fulfillmentNetworkApi"></param>
        /// <param name="jfwid">Optionaler Parameter wenn vorhanden werden nur Anfragen zu diesem Lager zurück gegeben</param>
        /// <returns></returns>
        public GetTaskResponse GetTasks(IFulfillmentNetworkApi fulfillmentNetworkApi, [CanBeNull] string jfwid)
        {
            // Reads the stored last task id and passes it with the optional warehouse id to the
            // network, returning the response unchanged; the stored id changes only through
            // UpdateTaskId.
            this.WriteLog("Get Tasks", LogLevel.Info);

            var lastTaskId = this._dataGateway.GetLastStringTaskId(FulfillmentWorkerTask.QueryFulfillmentTasks);
            var result = fulfillmentNetworkApi.GetTasks(lastTaskId, jfwid);

            return result;
        }

        /// <summary>
        /// Called after the tasks from GetTasks are handled; it stores the worker result's task id
        /// as the new starting point for the next GetTasks call.
        /// </summary>
        public void UpdateTaskId(TaskWorkerResult taskWorkerResult)
        {
            var lastTaskId = taskWorkerResult.TaskId;
            // A null or empty id leaves the stored id unchanged, so the next GetTasks starts again
            // from the previous id.
            if (!string.IsNullOrEmpty(lastTaskId))
                this._dataGateway.UpdateTaskId(lastTaskId, FulfillmentWorkerTask.QueryFulfillmentTasks);
        }
    }
}
