/*
 * Wraps the B2B network fulfillment requests in a synchronous API that turns request failures into
 * responses with Proceed Break and Result ErrorInfoB2BNetwork. Most public calls build one or more
 * DbLogItem entries tagged with this instance's SessionId, create a fresh web client from
 * CreateWebApi2Client with those items, and run one request object on it. Task-based requests are
 * waited on by blocking on a ContinueWith continuation, whose fault is unwrapped by
 * GetErrorMessage. Synchronous requests are wrapped in try/catch instead. Between calls the only
 * shared state is the constructor's token, version, keys and optional test IP, plus SessionId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.B2BNetzwerk.Api.B2BNetworkClients;
using CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests;
using CYLATRO.Shared.Annotations;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

namespace CYLATRO.B2BNetzwerk.Api.FulFillmentClient
{
    /// <summary>
    /// Holds no client between calls: each public method builds its own client and request, so one
    /// instance can serve many calls in turn.
    /// </summary>
    public class FulfillmentNetworkApi : IFulfillmentNetworkApi
    {
        /// <summary>
        /// Handed unchanged to every client built in CreateWebApi2Client.
        /// </summary>
        private readonly string _apiToken;
        /// <summary>
        /// Passed to each client's constructor together with the token.
        /// </summary>
        private readonly Version _wawiVersion;

        /// <summary>
        /// Stores the credentials and keys and starts a new SessionId, so each instance logs under
        /// its own Guid until the setter replaces it. Passing a non-empty testClientIp switches
        /// every later call to FulfillmentTestClient; null keeps the FulfillmentClient.
        /// </summary>
        public FulfillmentNetworkApi(string apiToken, Version wawiVersion, Data.Contracts.Keys.BenutzerKey benutzerKey,
            FirmaKey benutzerFirmaKey, string testClientIp = null)
        {
            _apiToken = apiToken;
            _wawiVersion = wawiVersion;
            _benutzerKey = benutzerKey;
            _benutzerFirmaKey = benutzerFirmaKey;
            _testClientIp = testClientIp;
            SessionId = Guid.NewGuid();
        }

        /// <summary>
        /// Read by CreateWebApi2Client to pick the client class; an empty string counts like null,
        /// so a testClientIp of "" still yields FulfillmentClient.
        /// </summary>
        public bool UseTestClient => !string.IsNullOrEmpty(_testClientIp);

        /// <summary>
        /// Fetches one product by its FPID. The continuation maps a faulted request to a Break
        /// response, and Result then blocks the caller until the continuation has run.
        /// </summary>
        public GetFulfillmentProductResponse GetFulfillmentProduct(string jfpid)
        {
            // No silent wait, use Task.Result instead of Task.Wait() to
            // wait synchronously but get the Result or the AggregateException.

            var dbLogItem = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
            {
                TaskType = TaskType.FulfillmentProductDetail
            };

            // The FPID is put into the log message so the entry identifies the product even when
            // the request fails.
            dbLogItem.AddMessage($"Hole Fulfillment Produkt mit CYLATRO-FPID {jfpid}");
            var request = new GetProductRequest(CreateWebApi2Client(dbLogItem));
            // The continuation runs whether the request succeeds or faults, so checking IsFaulted
            // inside it takes the place of a try/catch. A cancelled task is not IsFaulted; reading
            // t.Result then throws, and the outer Result rethrows that wrapped in an
            // AggregateException.
            var task = request.GetProduct(jfpid).ContinueWith(t =>
            {
                GetFulfillmentProductResponse response;
                if (t.IsFaulted)
                {
                    response = new GetFulfillmentProductResponse
                    {
                        Proceed = CallProceed.Break,
                        Result = CallResult.ErrorInfoB2BNetwork,
                        Exception = GetErrorMessage(t.Exception)
                    };
                    // Raises the level of the same item the client was given, so the entry for
                    // this failed lookup is marked as an error rather than a notice.
                    dbLogItem.LogLevel = LogLevel.Error;
                }
                else
                {
                    // On success the server's response object is returned as it is.
                    response = t.Result;
                }

                return response;
            });

            // Blocks the calling thread until the continuation has produced a response.
            return task.Result;
        }

        /// <summary> Sends Fulfillment Order to B2B Network db </summary>
        /// <param name="outbound">New Wawi Outbound Fulfillment Order</param>
        /// <returns></returns>
        public PostOutboundResponse SendFulfillmentOrder(OutboundDto outbound)
        {
            // One Notice item per order, tagged FulfillmentSendOrder; on failure its level stays
            // Notice.
            var dbLogItem = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
            {
                TaskType = TaskType.FulfillmentSendOrder
            };

            // OutboundNumber is read before any request is made, so a null outbound throws here
            // instead of becoming an error response.
            dbLogItem.AddMessage($"Sende Fulfillment-Bestellung {outbound.OutboundNumber}");
            var fulfillmentRequest =
                new PostOrderRequest(CreateWebApi2Client(dbLogItem));
            var task = fulfillmentRequest.PostOrder(outbound).ContinueWith(t =>
            {
                PostOutboundResponse response;
                if (t.IsFaulted)
                {
                    response = new PostOutboundResponse
                    {
                        Proceed = CallProceed.Break,
                        Result = CallResult.ErrorInfoB2BNetwork,
                        Exception = GetErrorMessage(t.Exception)
                    };
                }
                else
                {
                    response = t.Result;
                }

                return response;
            });

            return task.Result;
        }

        /// <summary> Gets Fulfillment Products from B2B Network db </summary>
        public GetFulfillmentProductListResponse GetFulfillmentProduct(List<string> jfpidList)
        {
            var dbLogItem = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
            {
                TaskType = TaskType.FulfillmentProductDetail
            };

            dbLogItem.AddMessage($"Hole Fulfillment Produkte mit CYLATRO-FPIDs {string.Join(", ", jfpidList)}");
            var request = new GetProductListRequest(CreateWebApi2Client(dbLogItem));

            // The request takes an array, so the list is copied once before the call.
            var jfpids = jfpidList.ToArray();
            var task = request.GetProductList(jfpids).ContinueWith(t =>
            {
                GetFulfillmentProductListResponse response;
                if (t.IsFaulted)
                {
                    response = new GetFulfillmentProductListResponse
                    {
                        Proceed = CallProceed.Break,
                        Result = CallResult.ErrorInfoB2BNetwork,
                        Exception = GetErrorMessage(t.Exception)
                    };
                }
                else
                {
                    response = t.Result;
                }

                return response;
            });

            return task.Result;
        }

        /// <summary> Sends Delivery Notes to B2B Network db </summary>
        public PostFulfillmentDeliveryNoteResponse SendFulfillmentDeliveryNotes(List<DeliveryNoteDto> deliveryNotes)
        {
            // Builds one log item per delivery note, each linked to the note's delivery-note key;
            // three notes yield three entries with the same SessionId. ToList creates every item
            // before the client is built.
            var deliveryNoteLogItems = deliveryNotes.Select(note =>
            {
                var item = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
                {
                    TaskType = TaskType.FulfillmentSendDeliveryNote,
                    LieferscheinKey = new LieferscheinKey(note.FulfillmentDeliveryKey.GetkLieferschein())
                };
                item.AddMessage($"Sende Versanddaten zu Auftrag {note.OutboundNumber}");
                return item;
            }).ToList();

            // The whole batch goes through one client and one request, so although logging is per
            // note, a single response covers all notes.
            var webApi = CreateWebApi2Client(deliveryNoteLogItems);
            var deliveryRequest = new PostFulfillmentDeliveryNoteRequest(webApi);

            try
            {
                // PostDeliveryNote returns its response directly, so a thrown exception is caught
                // below and returned inside a Break response instead of reaching the caller.
                PostFulfillmentDeliveryNoteResponse response = deliveryRequest.PostDeliveryNote(deliveryNotes);
                return response;
            }
            catch (Exception e)
            {
                var exRes = new PostFulfillmentDeliveryNoteResponse
                {
                    Proceed = CallProceed.Break,
                    Result = CallResult.ErrorInfoB2BNetwork,
                    Exception = e
                };
                return exRes;
            }
        }

        /// <summary>
        /// Stamped on every log item this instance creates; the public setter lets a caller replace
        /// it, which changes the id on log items created afterwards.
        /// </summary>
        public Guid SessionId { get; set; }
        public bool Online { get; set; }
        private readonly BenutzerKey _benutzerKey;
        private readonly FirmaKey _benutzerFirmaKey;
        private readonly string _testClientIp;

        /// <summary>
        /// Runs synchronously and passes an empty log list, so posting the log creates no DbLogItem
        /// of its own; an exception comes back as a Break response.
        /// </summary>
        public PostFulfillmentLogResponse SendFulfillmentLogAsync(List<FulfillmentWawiLog> fulfillmentWawiLog)
        {
            var postFulfillmentLogRequest =
                new PostFulfillmentLogRequest(CreateWebApi2Client(new List<DbLogItem>()));

            try
            {
                var response = postFulfillmentLogRequest.PostLog(fulfillmentWawiLog);
                return response;
            }
            catch (Exception e)
            {
                var exRes = new PostFulfillmentLogResponse
                {
                    Proceed = CallProceed.Break,
                    Result = CallResult.ErrorInfoB2BNetwork,
                    Exception = e
                };
                return exRes;
            }
        }

        /// <summary> Sends a document of a Fulfillment Order to B2B Network db </summary>
        public PostOutboundDocumentResponse SendFulfillentOutboundDocument(string orderNumber,
            OutboundDocumentDto outboundDocumentDto)
        {
            // Tagged FulfillmentSendOrder like order sending, so documents are logged under the
            // same task type as their order.
            var dbLogItem = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
            {
                TaskType = TaskType.FulfillmentSendOrder
            };

            // DocumentType is read before the try block, so a null outboundDocumentDto throws
            // instead of returning an error response.
            dbLogItem.AddMessage($"Sende Dokument {outboundDocumentDto.DocumentType} für Fulfillment-Auftrag {orderNumber}");
            var request = new PostOutboundDocumentRequest(CreateWebApi2Client(dbLogItem));
            try
            {
                var response = request.PostDocument(orderNumber, outboundDocumentDto);
                return response;
            }
            catch (Exception e)
            {
                var exRes = new PostOutboundDocumentResponse
                {
                    Proceed = CallProceed.Break,
                    Result = CallResult.ErrorInfoB2BNetwork,
                    Exception = e
                };
                return exRes;
            }
        }

        /// <summary> Sends the cancellation of a Fulfillment Order to B2B Network db </summary>
        public DeleteOutboundResponse DeleteFulfillmentOrder(string fulfillmentOrderOutboundNumber)
        {
            // Cancels by outbound number alone; the two-argument overload also passes a merchant
            // id and logs under FulfillmentCancelOrderNumber.
            var dbLogItem = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
            {
                TaskType = TaskType.FulfillmentCancelOrder
            };

            dbLogItem.AddMessage($"Sende Stornierung von Fulfillment-Auftrag {fulfillmentOrderOutboundNumber}");
            var request = new DeleteOutboundRequest(CreateWebApi2Client(dbLogItem));
            try
            {
                var response = request.DeleteOutbound(fulfillmentOrderOutboundNumber);
                return response;
            }
            catch (Exception e)
            {
                var exRes = new DeleteOutboundResponse
                {
                    Proceed = CallProceed.Break,
                    Result = CallResult.ErrorInfoB2BNetwork,
                    Exception = e
                };
                return exRes;
            }
        }

        /// <summary> Sends the cancellation of a merchant's Fulfillment Order to B2B Network db </summary>
        public DeleteOutboundResponse DeleteFulfillmentOrder(string merchantId, string outboundId)
        {
            var dbLogItem = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
            {
                TaskType = TaskType.FulfillmentCancelOrderNumber
            };

            // Only outboundId goes into the message; merchantId is passed to the request but not
            // logged.
            dbLogItem.AddMessage($"Sende Stornierung von Fulfillment-Auftrag {outboundId}");
            var request = new DeleteOutboundRequest(CreateWebApi2Client(dbLogItem));
            try
            {
                var response = request.DeleteOutbound(merchantId, outboundId);
                return response;
            }
            catch (Exception e)
            {
                var exRes = new DeleteOutboundResponse
                {
                    Proceed = CallProceed.Break,
                    Result = CallResult.ErrorInfoB2BNetwork,
                    Exception = e
                };
                return exRes;
            }
        }

        /// <summary>
        /// Health check with no log items; an exception from the synchronous ping becomes a Break
        /// response, so callers test Proceed or Result rather than catching.
        /// </summary>
        public PingResponse Ping()
        {
            var webApi = CreateWebApi2Client(new List<DbLogItem>());
            var pingRequest = new PingRequest(webApi);
            try
            {
                var b2BNetworkPingResponse = pingRequest.Ping();
                return b2BNetworkPingResponse;
            }
            catch (Exception e)
            {
                var exRes = new PingResponse
                {
                    Proceed = CallProceed.Break,
                    Result = CallResult.ErrorInfoB2BNetwork,
                    Exception = e,
                };
                return exRes;
            }
        }

        /// <summary> Sends A merchant search request to be executed  </summary>
        public GetFulfillmentProductListResponse SearchProduct(string merchantId, string merchantSku, string ean, string han, string asin, string isbn, string un)
        {
            var dbLogItem = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
            {
                TaskType = TaskType.FulfillmentProductDetail
            };

            // The message holds no search values, so the log entry does not show which identifiers
            // were searched.
            dbLogItem.AddMessage($"Suche Artikel");
            var request = new GetProductListRequest(CreateWebApi2Client(dbLogItem));

            // All seven identifiers are passed as given, null ones included; how they filter the
            // result is left to SearchProductList.
            var task = request.SearchProductList(merchantId, merchantSku, ean, han, asin, isbn, un).ContinueWith(t =>
            {
                GetFulfillmentProductListResponse response;
                if (t.IsFaulted)
                {
                    response = new GetFulfillmentProductListResponse
                    {
                        Proceed = CallProceed.Break,
                        Result = CallResult.ErrorInfoB2BNetwork,
                        Exception = GetErrorMessage(t.Exception)
                    };
                }
                else
                {
                    response = t.Result;
                }
                return response;
            });
            return task.Result;
        }

        /// <summary> Deletes authorisation to a supplier </summary>
        public RemoveAuthorisationResponse DeleteSupplier(string lieferantId)
        {
            // Removes the authorisation for the supplier with lieferantId; the id is logged, and a
            // faulted request is mapped to Break like the other task-based calls.
            var dbLogItem = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
            {
                TaskType = TaskType.RemoveSupplierAuthorisation
            };

            dbLogItem.AddMessage($"Autorisierung für Lieferant mit der Id {lieferantId} wird entfernt");
            var fulfillmentRequest =
                new DeleteSupplierRequest(CreateWebApi2Client(dbLogItem));
            var task = fulfillmentRequest.RemoveAuthorisation(lieferantId).ContinueWith(t =>
            {
                RemoveAuthorisationResponse response;
                if (t.IsFaulted)
                {
                    response = new RemoveAuthorisationResponse()
                    {
                        Proceed = CallProceed.Break,
                        Result = CallResult.ErrorInfoB2BNetwork,
                        Exception = GetErrorMessage(t.Exception)
                    };
                }
                else
                {
                    response = t.Result;
                }

                return response;
            });

            return task.Result;
        }

        /// <summary> Get Fulfillment Product stock data from B2B Network db </summary>
        public GetFulfillmentStockResponse GetStock(string jfpid)
        {
            // Logged under FulfillmentProductDetail, the same task type as product lookups.
            var dbLogItem = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
            {
                TaskType = TaskType.FulfillmentProductDetail
            };

            dbLogItem.AddMessage($"Hole Bestand für Artikel {jfpid}");
            var request = new GetStockRequest(CreateWebApi2Client(dbLogItem));
            var task = request.GetStock(jfpid).ContinueWith(t =>
            {
                GetFulfillmentStockResponse response;
                if (t.IsFaulted)
                {
                    response = new GetFulfillmentStockResponse
                    {
                        Proceed = CallProceed.Break,
                        Result = CallResult.ErrorInfoB2BNetwork,
                        Exception = GetErrorMessage(t.Exception)
                    };
                }
                else
                {
                    response = t.Result;
                }

                return response;
            });

            return task.Result;
        }

        /// <summary> Sends new and changed Products to B2B Network db </summary>
        public AddFulfillmentProductsResponse SendNewProducts(IEnumerable<ProductDto> products)
        {
            // Reuses the sequence if it already is a list; otherwise materializes it once, so the
            // log projection and the post below see the same items and a lazy source is not run
            // twice.
            var productsAsList = products as IList<ProductDto> ?? products.ToList();

            var logItems = productsAsList.Select(product =>
            {
                var item = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
                {
                    TaskType = TaskType.FulfillmentProductDetail,
                    ArtikelKey = new ArtikelKey(product.FulfillmentProductKey.kArtikel)
                };
                item.AddMessage($"Sende Artikel {product.Sku}");
                return item;
            }).ToList();

            var webApi = CreateWebApi2Client(logItems);
            var productCreatedRequest = new PostProductListRequest(webApi);
            try
            {
                var postProduct = productCreatedRequest.PostProdcutList(productsAsList);

                return postProduct;
            }
            catch (Exception e)
            {
                var exRes = new AddFulfillmentProductsResponse
                {
                    Proceed = CallProceed.Break,
                    Result = CallResult.ErrorInfoB2BNetwork,
                    Exception = e
                };
                return exRes;
            }
        }

        /// <summary>
        /// Exposes kBenutzer of the user key given to the constructor.
        /// </summary>
        public int BenutzerPk => _benutzerKey.kBenutzer;

        /// <summary>
        /// Exposes kFirma of the company key given to the constructor.
        /// </summary>
        public int BenutzerFirmaPk => _benutzerFirmaKey.kFirma;

        /// <summary> Sends a Fulfillment Warehouse to B2B Network db </summary>
        public PostFulfillmentWarehouseResponse SendFulfillmentWarehouseAsync(FulfillmentWarehouseDto fulfillmentWarehouse, string fulfillmentUserId)
        {
            // Blocks on the request's continuation before returning; the warehouse and the
            // receiving fulfillment user id both go into the log message.
            var dbLogItem = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
            {
                TaskType = TaskType.FulfillmentSendWarehouse
            };

            dbLogItem.AddMessage($"Sende Warenlager {fulfillmentWarehouse.Name} an {fulfillmentUserId}");
            var request =
                new PostWarehouseRequest(CreateWebApi2Client(dbLogItem));
            var task = request.PostWarehose(fulfillmentUserId, fulfillmentWarehouse).ContinueWith(t =>
            {
                PostFulfillmentWarehouseResponse response;
                if (t.IsFaulted)
                {
                    response = new PostFulfillmentWarehouseResponse
                    {
                        Proceed = CallProceed.Break,
                        Result = CallResult.ErrorInfoB2BNetwork,
                        Exception = GetErrorMessage(t.Exception)
                    };
                }
                else
                {
                    response = t.Result;
                }

                return response;
            });

            return task.Result;
        }

        /// <summary>
        /// Picks the exception to store on a failed response. With exactly one inner exception that
        /// one is returned, so a single network error is stored directly; with zero or several, the
        /// aggregate itself is kept so none is lost. A null argument yields a new exception with a
        /// generic German unknown-error message.
        /// </summary>
        private static Exception GetErrorMessage(AggregateException aggregateException)
        {
            if (aggregateException == null)
            {
                return new Exception("Es ist ein unbekannter Fehler aufgetreten.");
            }

            if (aggregateException.InnerExceptions.Count == 1)
            {
                return aggregateException.InnerExceptions.First();
            }

            return aggregateException;
        }

        /// <summary> Sends a fulfillment supplier order </summary>
        public PostFulfillmentSupplierOrderResponse SendFulfillmentSupplierOrder(List<InboundDto> orderList)
        {
            // One log item per supplier order, linked to its supplier-order key and naming its
            // inbound number; all orders are then posted together in one request.
            var logItems = orderList.Select(inbound =>
            {
                var item = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
                {
                    TaskType = TaskType.FulfillmentSendSupplierOrder,
                    LieferantenBestellungKey =
                        new LieferantenBestellungKey(inbound.FulfillmentSupplierOrderKey.kLieferantenBestellung)
                };
                item.AddMessage($"Sende Lieferanten-Bestellung {inbound.InboundNumber}");
                return item;
            }).ToList();

            var orderRequest = new PostSupplierOrderRequest(CreateWebApi2Client(logItems));

            var task = orderRequest.PostOrderList(orderList).ContinueWith(t =>
            {
                PostFulfillmentSupplierOrderResponse response;
                if (t.IsFaulted)
                {
                    response = new PostFulfillmentSupplierOrderResponse
                    {
                        Proceed = CallProceed.Break,
                        Result = CallResult.ErrorInfoB2BNetwork,
                        Exception = GetErrorMessage(t.Exception)
                    };
                }
                else
                {
                    response = t.Result;
                }
                return response;
            });

            return task.Result;
        }

        /// <summary> Sends new and changed stocklevels to B2B Network db </summary>
        public PostFulfillmentStockUpdateResponse SendFulfillmentStockUpdate(List<StockUpdate> stockList)
        {
            // Per-entry log items: every stock history entry except Zielbestandssetzung gets its
            // own item, linked to its history key and naming quantity and FPID.
            var logItems = stockList.SelectMany(stockUpdate =>
                stockUpdate.StockHistoryList.Where(p => p.BookingType != FulfillmentBookingType.Zielbestandssetzung)
                    .Select(p =>
                    {
                        var item = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
                        {
                            TaskType = TaskType.FulfillmentSendStockUpdate,
                            ArtikelHistoryKey = new ArtikelHistoryKey(p.FulfillmentStockHistoryKey.kArtikelHistory)
                        };
                        item.AddMessage($"Sende Bestandsupdate mit Menge {p.Quantity} für Artikel {p.Jfpid}");
                        return item;
                    })
            ).ToList();

            // Summary log items: one per StockUpdate that holds at least one Zielbestandssetzung
            // entry, counting those entries and naming the merchant. An update with two
            // Zielbestandssetzung entries and one other entry yields one per-entry item above and
            // one summary item here reporting 2 articles.
            var absoluteLogItems = stockList.Where(p =>
                p.StockHistoryList.Any(stockAdjustment =>
                    stockAdjustment.BookingType == FulfillmentBookingType.Zielbestandssetzung)).Select(p =>
            {
                var i = p.StockHistoryList.Count(stockAdjustment =>
                    stockAdjustment.BookingType == FulfillmentBookingType.Zielbestandssetzung);
                var item = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId)
                {
                    TaskType = TaskType.FulfillmentSendFullStockUpdatePerSupplier
                };
                item.AddMessage($"Sende Bestandsabgleich für {i} Artikel an Lieferant {p.MerchantId}");
                return item;
            });

            // Select returns a lazy sequence, so this materializes it and the projection runs once
            // for both Any and AddRange; summary items end up after all per-entry items.
            var dbLogItems = absoluteLogItems as DbLogItem[] ?? absoluteLogItems.ToArray();
            if (dbLogItems.Any())
            {
                logItems.AddRange(dbLogItems);
            }

            // One client carries both kinds of log items.
            var stockRequest =
                new PostStockUpdateRequest(CreateWebApi2Client(logItems));

            // The whole list, Zielbestandssetzung entries included, is sent in one request;
            // splitting the entries only affects logging.
            var task = stockRequest.PostStockListPerSupplier(stockList).ContinueWith(t =>
            {
                PostFulfillmentStockUpdateResponse response;
                if (t.IsFaulted)
                {
                    response = new PostFulfillmentStockUpdateResponse
                    {
                        Proceed = CallProceed.Break,
                        Result = CallResult.ErrorInfoB2BNetwork,
                        Exception = GetErrorMessage(t.Exception)
                    };
                }
                else
                {
                    response = t.Result;
                }
                return response;
            });

            return task.Result;
        }

        /// <summary>
        /// Convenience overload that wraps the single item in a new list.
        /// </summary>
        private IB2BNetworkWebApi2Client CreateWebApi2Client(DbLogItem logItem)
        {
            return CreateWebApi2Client(new List<DbLogItem> { logItem });
        }

        /// <summary>
        /// Builds a new client per call from the stored token and version, choosing the test client
        /// with its IP when UseTestClient is true; the log items go to the client's constructor.
        /// </summary>
        private IB2BNetworkWebApi2Client CreateWebApi2Client(List<DbLogItem> logItems)
        {
            B2BNetworkWebApi2BaseClass client;
            if (UseTestClient)
            {
                client = new FulfillmentTestClient(_wawiVersion, _apiToken, _testClientIp, logItems);
            }
            else
            {
                client = new FulfillmentClient(_wawiVersion, _apiToken, logItems);
            }
            // The user and company keys of this API travel with every client it makes.
            client.BenutzerPk = _benutzerKey?.kBenutzer ?? 0;
            // Null keys become 0 instead of throwing; a null benutzerFirmaKey leaves
            // BenutzerFirmaPk at 0, and the user key above is handled the same way.
            client.BenutzerFirmaPk = _benutzerFirmaKey?.kFirma ?? 0;
            return client;
        }

        /// <summary>
        /// Passes lastTaskId and jfwid, which may be null, unchanged to the task request. Its log
        /// item is the only one in this class created without a TaskType.
        /// </summary>
        public GetTaskResponse GetTasks(string lastTaskId, [CanBeNull] string jfwid)
        {
            // Declared outside the continuation and assigned inside it; task.Result returns that
            // same object, so the method's result does not depend on this variable.
            GetTaskResponse response = null;
            var dbLogItem = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, SessionId);

            dbLogItem.AddMessage($"Hole Aufgabenliste");
            var b2BNetworkTaskRequest = new B2BNetworkTaskRequest(CreateWebApi2Client(dbLogItem));

            var task = b2BNetworkTaskRequest.GetTasks(lastTaskId, jfwid).ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    response = new GetTaskResponse
                    {
                        Proceed = CallProceed.Break,
                        Result = CallResult.ErrorInfoB2BNetwork,
                        Exception = GetErrorMessage(t.Exception)
                    };
                }
                else
                {
                    response = t.Result;
                }
                return response;
            });
            return task.Result;
        }
    }
}
