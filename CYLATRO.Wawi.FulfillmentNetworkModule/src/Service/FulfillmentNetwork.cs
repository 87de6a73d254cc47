using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Services.Authorization;
using CYLATRO.Domain.Contracts.Services.Environment;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Domain.Contracts.Services.License;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Exceptions;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Artikeldetails;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log.Service;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Synchronization;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using CYLATRO.Wawi.Contracts.Environment;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Wawi.FulfillmentNetworkModule.Service.Artikeldetails;
using Newtonsoft.Json;
using CYLATRO.Infrastructure.Services;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service
{
    public class FulfillmentNetwork : IFulfillmentNetwork, IInfrastructureService
    {
        #region Private Members

        /// <summary>
        /// The Cylatro fulfillment network sync service client
        /// </summary>
        private readonly IDraderioSyncService _draderioSyncService;

        private readonly IWawiEnvironment _wawiEnvironment;

        /// <summary>
        /// The wawi version service
        /// </summary>
        private readonly IWawiVersionService _wawiVersionService;

        private readonly ILoggingService _fulfillmentLoggingService;

        /// <summary>
        /// Log Action
        /// </summary>
        private Action<LogItem> _log;

        /// <summary>
        /// This holds log entries waiting to be uploaded with the next disposed connection. It is
        /// added to from several threads.
        /// </summary>
        private readonly ConcurrentBag<FulfillmentWawiLog> _log4Jfn;

        private readonly IFulfillmentNotificationService _notificationService;
        private readonly IMerchantTaskService _merchantTaskService;

        /// <summary>
        /// Current status to the fulfillment network server
        /// </summary>
        private string _lastServerStatus = string.Empty;

        #endregion

        #region Ctor

        public FulfillmentNetwork(IDraderioSyncService draderioSyncService, IWawiEnvironment wawiEnvironment,
            IWawiVersionService wawiVersionService, ILoggingService fulfillmentLoggingService,
            IFulfillmentNotificationService notificationService, IMerchantTaskService merchantTaskService)
        {
            _notificationService = notificationService;
            _merchantTaskService = merchantTaskService;
            _draderioSyncService = draderioSyncService;
            _wawiEnvironment = wawiEnvironment;
            _wawiVersionService = wawiVersionService;
            _fulfillmentLoggingService = fulfillmentLoggingService;
            // The log4net target is set up from the sync service's connection string and the
            // current user key. This happens before any log entry can be written.
            _notificationService.InitLog4Net(_draderioSyncService.GetConnectionString(), CurrentWawiBenutzer.kBenutzer);
            _log4Jfn = new ConcurrentBag<FulfillmentWawiLog>();
            // Log output from the task processing is routed through Log4All, so it is notified and
            // uploaded like everything else.
            _merchantTaskService.Log = Log4All;
            // Status changes from the sync service are forwarded to StatusChanged subscribers.
            _draderioSyncService.StatusChanged += ChangeStatus;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the instance of the service client API
        /// </summary>
        /// <returns>
        /// instance of the <see cref="NetworkApiFactory" />
        /// </returns>
        private NetworkApiFactory CreateServiceClientApi()
        {
            var networkApiFactory = new NetworkApiFactory(CurrentApiToken, CurrentWawiVersion, CurrentWawiBenutzer,
                CurrentBenutzerFirma, TestClientIp)
            {
                BeforeDespose = networkApi =>
                {
                    // This takes a snapshot of the queued log entries. Only that snapshot is
                    // uploaded.
                    var wawiLogs = _log4Jfn.ToList();
                    if (wawiLogs.Any())
                    {
                        // The collected log entries go to the server before the connection is
                        // disposed, and the call waits for this. The sent entries are only removed
                        // when the server answers Ok. After a fault or any other result the entries
                        // stay queued and are sent again when the next factory is disposed.
                        _draderioSyncService.SendLogAsync(wawiLogs, networkApi).ContinueWith(t =>
                        {
                            if (!t.IsFaulted)
                            {
                                if (t.Result != null && t.Result.Result == CallResult.Success)
                                {
                                    var pending = new List<FulfillmentWawiLog>();
                                    FulfillmentWawiLog item;
                                    while (_log4Jfn.TryTake(out item))
                                    {
                                        if (!wawiLogs.Any(w => ReferenceEquals(w, item)))
                                            pending.Add(item);
                                    }
                                    foreach (var p in pending)
                                        _log4Jfn.Add(p);
                                }
                            }
                        }).Wait();
                    }
                }
            };

            return networkApiFactory;
        }

        /// <summary>
        /// Returns the Current Fulfillment License Information
        /// </summary>
        /// <returns></returns>
        private IProductLicense GetCurrentFulfillmentLicense()
        {
            if (_wawiEnvironment != null && _wawiEnvironment.CurrentUserProfile != null)
            {
                // Only the license of product type JDradeRio is used. With no profile or no such
                // license, the result is null.
                return _wawiEnvironment.CurrentUserProfile.ProductLicenses.FirstOrDefault(lic => lic.ProductType == CYLATRO.Data.Contracts.TransferObjects.License.LicenseProductType.JDradeRio);
            }

            return null;
        }

        /// <summary>
        /// Gibt die an den Lieferschein gebundenen Fulfillmentaufträge an das Fulfillment Network zurück.
        /// </summary>
        private void SendDeliveryNotes(IFulfillmentNetworkApi fulfillmentNetworkApi)
        {
            var task =
                _draderioSyncService.SendFulfillmentDeliveryNotes(fulfillmentNetworkApi);

            UpdateLog(task, fulfillmentNetworkApi);
        }

        /// <summary>
        /// Sendet die noch nicht vollständig gelieferten Lieferantenaufträge an das Fulfillment Network.
        /// </summary>
        /// <param name="fulfillmentNetworkApi"></param>
        private void SendOpenInbounds(IFulfillmentNetworkApi fulfillmentNetworkApi)
        {
            var task = _draderioSyncService.SendOpenInbounds(fulfillmentNetworkApi);
            UpdateLog(task, fulfillmentNetworkApi);
        }

        private bool SendAllUnknownProducts(IFulfillmentNetworkApi fulfillmentNetworkApi)
        {
            // Products are sent in up to 5 packets of 50, so one call introduces at most 250
            // products.
            var limit = 50; // Produkte an die DRADERIO als Paket gesendet
            var counter = 5; //5 pakete
            bool succ = false;
            for (var i = 0; i < counter; i++)
            {
                // A null response means no unknown local products are left. Only then does the
                // method report success.
                var task = _draderioSyncService.IntroduceUnknownLocalProducts(fulfillmentNetworkApi, limit);
                UpdateLog(task, fulfillmentNetworkApi);
                if (task == null)
                {
                    succ = true;
                    break;
                }
            }
            // This returns false when all 5 packets got a response, which means more products may
            // still be waiting. In that case WorkerCall skips sending open inbounds for this run.
            return succ;

        }


        /// <summary>
        /// Sendet Bestandsänderungen an das Fulfillment Network.
        /// </summary>
        private void SendStockUpdate(IFulfillmentNetworkApi fulfillmentNetworkApi)
        {
            var task = _draderioSyncService.SendStockUpdate(fulfillmentNetworkApi);
            UpdateLog(task, fulfillmentNetworkApi);
        }

        /// <summary>
        /// Sendet explizit die Bestandsänderungen an das Fulfillment Network
        /// </summary>
        /// <returns></returns>
        public PostFulfillmentStockUpdateResponse SendStockAdjustment(int kLieferant)
        {
            using (var factory = CreateServiceClientApi())
            {
                // The stock adjustment runs synchronously on the caller's thread, and its response
                // is logged before the connection is disposed.
                var response = _draderioSyncService.SendStockAdjustment(factory.NetworkApi, kLieferant);
                UpdateLog(response, factory.NetworkApi);
                return response;
            }
        }

        #endregion
    

        /// <summary>
        /// Creates the fulfillment network synchronize controller.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public ITorveToSyncController CreateFulfillmentNetworkSyncController(
            ITorveToSyncModel model)
        {
            return new TorveToSyncController(model, this);
        }

        /// <summary>
        /// Sets the task as task_end and success.
        /// </summary>
        /// <param name="taskId">The task identifier.</param>
        public void SetTaskAsCompleted(string taskId, bool withError)
        {
            // The withError flag is inverted into Success for the task result sent to the server.
            _draderioSyncService.UpdateTaskId(new TaskWorkerResult() {Success = !withError, TaskId = taskId});
        }

        private bool TryGetAndExecuteTaskList(IFulfillmentNetworkApi fulfillmentNetworkApi, string jfwid = null)
        {
            // When jfwid is null, tasks are fetched without that restriction.
            var task = _draderioSyncService.GetTasks(fulfillmentNetworkApi, jfwid);
            UpdateLog(task, fulfillmentNetworkApi);
            // The API's Online flag is set from the result of fetching tasks. Any result other
            // than Ok raises the error of the response, else ends the method with false.
            fulfillmentNetworkApi.Online = task.Result == CallResult.Success;

            if (task.Result == CallResult.Success)
            {
                if (task.MerchantTasks != null)
                {
                    foreach (var merchantTask in task.MerchantTasks)
                    {
                        var dbLog = new DbLogItem(LogLevel.Success, DbLogItem.MessageFromEnum.Draderio,
                            fulfillmentNetworkApi.SessionId);
                        var typeString = merchantTask.TaskType.ToString();
                        var descrAttr = EnumHelper.GetAttributeOfType<System.ComponentModel.DescriptionAttribute>(
                            merchantTask.TaskType);
                        if (descrAttr != null && !string.IsNullOrEmpty(descrAttr.Description))
                        {
                            typeString = descrAttr.Description;
                        }
                        // Each task is processed in the order the server sent it.
                        TaskWorkerResult result = _merchantTaskService.ProcessTask(fulfillmentNetworkApi, merchantTask);
                        UpdateLog(result, fulfillmentNetworkApi);

                        // A success without an exception marks the task as done on the server and
                        // logs it as Success.
                        if (result.Success && result.Exception == null)
                        {
                            _draderioSyncService.UpdateTaskId(result);
                            var msg =
                                string.Format("Aufgabe wurde erfolgreich abgearbeitet! Typ: {0}",
                                    typeString);
                            dbLog.AddMessage(msg);
                            Log4All(dbLog);
                        }
                        else if (result.Success && result.Exception != null)
                        {
                            _draderioSyncService.UpdateTaskId(result);
                            var msg = String.Format("Aufgabe wurde mit Fehlern abgearbeitet! Typ: {0}", typeString);
                            dbLog.LogLevel = LogLevel.Warning;
                            dbLog.AddMessage(msg);
                            Log4All(dbLog);
                        }
                        else
                        {
                            var exceptionMessage = string.Empty;
                            if (result.Exception != null)
                            {
                                exceptionMessage = result.Exception.Message;
                            }
                            if (!string.IsNullOrEmpty(result.ShowError))
                            {
                                // A user-facing ShowError text is placed before the exception
                                // message.
                                exceptionMessage = result.ShowError + Environment.NewLine + exceptionMessage;
                            }
                            var msg =
                                string.Format(
                                    "Fehler beim Abarbeiten der Aufgabe! Typ: {0}({3}).{1}{2} ",
                                    typeString, Environment.NewLine, exceptionMessage, merchantTask.Id);
                            dbLog.LogLevel = LogLevel.Danger;
                            dbLog.AddMessage(msg);
                            Log4All(dbLog);
                            return false;
                        }
                    }
                }
            }
            else
            {
                if (task.Exception != null)
                {
                    throw task.Exception;
                }
                if (!string.IsNullOrEmpty(task.ShowError))
                {
                    throw new Exception(task.ShowError);
                }
                return false;
            }
            return true;
        }


        #region IFulfillment Members

        /// <summary>
        /// Creates a Busy Worker
        /// </summary>
        /// <returns></returns>
        private Task<WorkerResponse> BusyWorker()
        {
            // This returns a completed BusyWorkerResponse, so the busy path can be logged like a
            // normal response.
            return Task.Run(() =>
            {
                WorkerResponse workerResponse = new BusyWorkerResponse();
                return workerResponse;
            });
        }


        /// <summary>
        /// adds the LogMessage from DRADERIO to current Log, will ignore null values
        /// </summary>
        /// <param name="responseBase"></param>
        private void UpdateLog(IResponseBase responseBase, IFulfillmentNetworkApi fulfillmentNetworkApi)
        {
            // Null responses are ignored, so callers can pass a task result that may be null.
            if (responseBase == null) return;
            // Without an API, a new session id is generated, so these entries share no session
            // with others.
            var sessionid = fulfillmentNetworkApi != null ? fulfillmentNetworkApi.SessionId : Guid.NewGuid();
            var dbLog = new DbLogItem(LogLevel.Info, DbLogItem.MessageFromEnum.Wawi, sessionid);
            var responseMessage = string.Format("Response {0}", responseBase.GetType().FullName);
            dbLog.AddMessage(responseMessage);
            var resultMessage = string.Format("Proceed: {0} Result: {1}", responseBase.Proceed, responseBase.Result);
            dbLog.AddMessage(resultMessage);
            if (responseBase.Exception != null)
            {
                var exceptionLog = new DbLogItem(LogLevel.Danger, DbLogItem.MessageFromEnum.Wawi, sessionid);
                exceptionLog.AddMessage(responseBase.Exception.Message);
                Log4All(exceptionLog);
            }

            if (!string.IsNullOrEmpty(responseBase.ShowError))
            {
                var exceptionLog = new DbLogItem(LogLevel.Danger, DbLogItem.MessageFromEnum.Wawi, sessionid);
                exceptionLog.AddMessage(responseBase.ShowError);
                Log4All(exceptionLog);
            }

            if (responseBase.LogList != null && responseBase.LogList.Any())
            {
                foreach (var logItemDraderio in responseBase.LogList)
                {
                    // Entries that are already DbLogItem are passed on unchanged. Other entries
                    // are copied into a Wawi DbLogItem that keeps their original timestamp.
                    var logItem = logItemDraderio as DbLogItem;
                    if (logItem == null)
                    {
                        logItem = new DbLogItem(logItemDraderio.LogLevel, DbLogItem.MessageFromEnum.Wawi, sessionid);
                        logItem.AddMessage(logItemDraderio.LogMessage);

                        logItem.Timestamp = logItemDraderio.Timestamp;
                    }
                    Log4All(logItem);
                }
            }

            // The server status is logged only when it changes, as "LoggedIn|status". An empty
            // status leaves the last one in place.
            if (!string.IsNullOrEmpty(responseBase.ServerStatus) && !_lastServerStatus.Equals(responseBase.ServerStatus))
            {
                _lastServerStatus = responseBase.ServerStatus;
                var message = string.Format("LoggedIn|{0}", responseBase.ServerStatus);
                Log4All(message, LogLevel.Info);
            }
        }

        /// <summary>
        /// Forwards a message to the current log object and add a new log entry to the log list.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="logLevel"></param>
        private void Log4All(String message, LogLevel logLevel)
        {
            Log4All(new LogItem(message, logLevel));
        }

        private void Log4All(LogItem logItem)
        {
            var message = logItem.LogMessage;
            var logLevel = logItem.LogLevel;
            // The shop log action is optional and is called first when it is set.
            if (Log != null)
            {
                Log(logItem);
            }

            // Only entries other than Info are queued for upload and shown as a balloon tip.
            // Entries with the text "BadGateway" are never queued, shown or written to the XML
            // log.
            if (logLevel != LogLevel.Info && !message.Equals("BadGateway"))
            {
                var logLocalOnly = new FulfillmentWawiLog(message, logLevel, "Log4All");
                // When no static API is set, the entry keeps its default session id.
                if (NetworkApiFactory.FulfillmentNetworkApi != null)
                {
                    logLocalOnly.SessionId = NetworkApiFactory.FulfillmentNetworkApi.SessionId;
                }
                _log4Jfn.Add(logLocalOnly);

                var title = logLocalOnly.LogTitle;
                _notificationService.ShowBalloonTip(logLevel, title, message);
            }

            // Only DbLogItem entries are converted and written to the XML log.
            var dbLog = logItem as DbLogItem;
            if (!message.Equals("BadGateway") && dbLog != null)
            {
                cylatroFulfillmentLogForXml fullLog = _draderioSyncService.ConvertLogToString(dbLog);
                _notificationService.Log(fullLog);
            }

            // Every entry, of any level, reaches the logging service with an "DRADERIO:" prefix.
            _fulfillmentLoggingService.Log(logLevel, $"DRADERIO:{message}");
        }

        #endregion

        #region Implementation of IFulfillmentNetwork

        /// <summary>
        /// Gets or sets a value whether to use the test client.
        /// </summary>
        public bool UseTestClient
        {
            // Setting any non-empty TestClientIp switches to the test client.
            get { return !string.IsNullOrEmpty(TestClientIp); }
        }

        /// <summary>
        /// Gets or sets the test client ip address.
        /// </summary>
        public string TestClientIp { get; set; }

        /// <summary>
        /// Get or Sets the Status changed event
        /// </summary>
        public Action<FulfillmentNetworkStatus> StatusChanged { get; set; }

        /// <summary>
        /// Changes the current status
        /// </summary>
        /// <param name="status"></param>
        private void ChangeStatus(FulfillmentNetworkStatus status)
        {
            // Without a subscriber, status changes are dropped.
            if (StatusChanged != null)
                StatusChanged(status);
        }

        /// <summary>
        /// Returns the Current Status
        /// </summary>
        public FulfillmentNetworkStatus CurrentStatus { get; set; }

        /// <summary>
        /// Sets the shop log method
        /// </summary>
        public Action<LogItem> Log
        {
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// Gets or sets whether the service currently runs the sync.
        /// </summary>
        public bool IsWorking { get; private set; }

        /// <summary>
        /// Returns the current Wawi-Version
        /// </summary>
        /// <returns>Version</returns>
        private Version CurrentWawiVersion
        {
            get
            {
                return _wawiVersionService.GetCurrentWawiVersion();
            }
        }

        /// <summary>
        /// Returns the api token
        /// </summary>
        private string CurrentApiToken
        {
            get
            {
                var information = GetCurrentFulfillmentLicense();

                // The token is empty when the license is missing or invalid. IsAuthenticated
                // depends on this.
                return information != null && information.IsValid
                    ? information.GetAdditionalInfo("token")
                    : String.Empty;
            }
        }

        private FirmaKey CurrentBenutzerFirma
        {
            get
            {
                IWawiEnvironment wawiEnvironment = _wawiEnvironment;
                return wawiEnvironment?.CurrentUserProfile?.PrimaryBenutzerFirmaKey;
            }
        }

        private BenutzerKey CurrentWawiBenutzer
        {
            get
            {
                IWawiEnvironment wawiEnvironment = _wawiEnvironment;
                return wawiEnvironment?.CurrentUserProfile?.AuthorizedBenutzerKey;
            }
        }

        /// <summary>
        /// Manuel soll der bestand aktualisiert werden
        /// </summary>
        /// <returns></returns>
        public Task<List<string>> StockAdjustment(string jfwid)
        {
            // While another run is in progress this returns a finished task with an empty list.
            // IsWorking is set before the task starts, and the continuation resets it.
            if (IsWorking) return Task.FromResult(new List<string>());
            IsWorking = true;
            return Task.Run(() =>
            {
                using (var factory = CreateServiceClientApi())
                {
                    var networkApi = factory.NetworkApi;

                    // Tasks are fetched and run for the given jfwid before the adjustment logs are
                    // read for this session.
                    var success = TryGetAndExecuteTaskList(networkApi, jfwid);
                    if (!success)
                    {
                        Log4All("Aufgaben wurden nicht erfolgreich abgearbeitet", LogLevel.Info);
                        return new List<string>();
                    }

                    return _draderioSyncService.GetAdjustmentLogs(networkApi.SessionId.ToString());
                }
            }).ContinueWith(t =>
            {
                var ex = t.Exception;
                if (ex != null)
                {
                    Log4All(ex.Message, LogLevel.Danger);
                    foreach (var e in ex.InnerExceptions)
                    {
                        var exception = e;
                        // Product exceptions get a fixed user message in place of their own text.
                        var productEx = exception as NoValidFulfillmentProductException;
                        if (productEx != null)
                        {
                            Log4All("Es können nur Artikel eingestellt werden, die mit Lagerbestand arbeiten.",
                                LogLevel.Danger);
                        }
                        else
                        {
                            Log4All(exception.Message, LogLevel.Danger);
                        }
                    }
                }
                IsWorking = false;
                return t.Result;
            });
        }

        public bool ExistJallaZa(string jfpid)
        {
            return _draderioSyncService.ExistJallaZa(jfpid);
        }

        /// <summary>
        /// Calls WorkerRequest On The FullfillmentServer
        /// Sends Current Stock And Deliverynotes To The FullfillmentServer
        /// </summary>
        /// <returns></returns>
        public Task WorkerCall()
        {
            // A second call while a run is in progress does not start a sync. It logs a busy
            // response instead, and IsWorking stays unchanged.
            if (IsWorking)
            {
                var task = BusyWorker();
                return task.ContinueWith(
                    t => { UpdateLog(t.Result, null); });
            }
            // IsWorking is reset only in the continuation below, so it stays true until the run
            // has ended, with or without exceptions.
            IsWorking = true;
            return Task.Run(
                           () =>
                           {
                               using (var factory = CreateServiceClientApi())
                               {
                                   var networkApi = factory.NetworkApi;

                                   // If any task fails, nothing else is sent in this run.
                                   var success = TryGetAndExecuteTaskList(networkApi);
                                   if (!success)
                                   {
                                       Log4All("Aufgaben wurden nicht erfolgreich abgearbeitet", LogLevel.Info);
                                       return;
                                   }

                                   // The order here is fixed: pending tasks first, then delivery
                                   // notes, stock changes and unknown products. Open supplier
                                   // orders are sent last and only once all unknown products have
                                   // been introduced.
                                   Log4All("SendDeliveryNotes", LogLevel.Info);
                                   SendDeliveryNotes(networkApi);

                                   Log4All("SendStockUpdate", LogLevel.Info);
                                   SendStockUpdate(networkApi);

                                   Log4All("SendAllUnknownProducts", LogLevel.Info);
                                   var success1 = SendAllUnknownProducts(networkApi);
                                   if (success1)
                                   {
                                       Log4All("SendOpenInbounds", LogLevel.Info);
                                       SendOpenInbounds(networkApi);
                                   }
                               }
                           })
                       .ContinueWith(
                           t =>
                           {
                               var ex = t.Exception;
                               if (ex != null)
                               {
                                   Log4All(ex.Message, LogLevel.Danger);
                                   foreach (var e in ex.InnerExceptions)
                                   {
                                       var exception = e;
                                       var productEx = exception as NoValidFulfillmentProductException;
                                       if (productEx != null)
                                       {
                                           Log4All("Es können nur Artikel eingestellt werden, die mit Lagerbestand arbeiten.",
                                               LogLevel.Danger);
                                       }
                                       else
                                       {
                                           Log4All(exception.Message, LogLevel.Danger);
                                       }
                                   }
                               }
                               IsWorking = false;
                           });

        }

        /// <summary>
        /// Returns whether the current api token and customer is authenticated.
        /// </summary>
        /// <returns></returns>
        public bool IsAuthenticated()
        {
            var hasAuthentication = !string.IsNullOrWhiteSpace(CurrentApiToken);

            return hasAuthentication;
        }

        /// <summary>
        /// Calls warehouse status the fulfillmentserver
        /// Gets and Sets the Current Fulfillment Status 
        /// </summary>
        /// <param name="warehouseId">k</param>
        /// <param name="fulfillmentUserId"></param>
        /// <returns>Status</returns>
        public PostFulfillmentWarehouseResponse SendWarehouseCall(int warehouseId, string fulfillmentUserId)
        {
            // This runs on a pool thread and blocks the caller until the response is available.
            return
                Task.Run(() =>
                {
                    using (var factory = CreateServiceClientApi())
                    {
                        var response = _draderioSyncService.SendWarehouseCall(warehouseId, fulfillmentUserId,
                            factory.NetworkApi);
                        UpdateLog(response, factory.NetworkApi);

                        return response;
                    }
                }).Result;
        }

        /// <summary>
        /// Löscht einen Auftrag am Server
        /// </summary>
        /// <param name="kFulfillmentAuftrag">fulfillment - wawi - table key</param>
        /// <returns>task with DeleteOutboundResponse</returns>
        public Task<DeleteOutboundResponse> DeleteFulfillentOrder(int kFulfillmentAuftrag)
        {
            using (var factory = CreateServiceClientApi())
            {
                var task = _draderioSyncService.DeleteOrder(factory.NetworkApi, kFulfillmentAuftrag);
                // The call waits for the result here so it can be logged while the connection is
                // still open. The task returned is already completed.
                DeleteOutboundResponse response = task.Result;
                UpdateLog(response, factory.NetworkApi);
                return task;
            }
        }

        /// <summary>
        /// Löscht den Lieferanten am Server
        /// </summary>
        /// <param name="cLieferantID">weat fulfillment user id UUID mit Bindestrich</param>
        /// <returns>task with RemoveAuthorisationResponse</returns>
        public Task<RemoveAuthorisationResponse> DeleteSupplier(string cLieferantID)
        {
            using (var factory = CreateServiceClientApi())
            {
                var task = _draderioSyncService.DeleteSupplier(factory.NetworkApi, cLieferantID);
                // The call waits for the response so it can be logged before the factory is
                // disposed.
                var response = task.Result;
                UpdateLog(response, factory.NetworkApi);
                return task;
            }
        }

        /// <summary>
        /// Server die DRADERIO - Id des Auftrages wird direkt übergeben, ohne Tabellen-Key
        /// </summary>
        /// <param name="cJfoid"></param>
        /// <returns></returns>
        public Task<DeleteOutboundResponse> DeleteFulfillentOrder(string cJfoid)
        {
            using (var factory = CreateServiceClientApi())
            {
                var task = _draderioSyncService.DeleteFulfillment(factory.NetworkApi, cJfoid);
                // The call waits for the response so it can be logged before the factory is
                // disposed.
                var response = task.Result;
                UpdateLog(response, factory.NetworkApi);
                return task;
            }
        }

        /// <summary>
        /// Löscht die Artikel des Modells am Server.
        /// </summary>
        // Stand-in: the network's deletion of products, whose request no file names (the API client has none); each product is reported as not deleted.
        public Task DeleteFulfillentProducts(ICylatroFulfillmentDeleteProductModel model)
        {
            model.CurrentStatus = CylatroFulfillmentDeleteStatus.Loeschvorgang;
            const string meldung = "Das Löschen von Artikeln im Fulfillment-Netzwerk ist nicht erreichbar.";
            foreach (var productKey in model.ProductKeys ?? new List<int>())
            {
                model.AddProductToQueue(new ProductInfoDto { ProductKey = productKey });
                model.ProductStatusChangedAction?.Invoke(productKey, CylatroFulfillmentDeleteProductStatus.Fehler, meldung);
            }

            Log4All(meldung, LogLevel.Danger);
            model.Status = meldung;
            model.CurrentStatus = CylatroFulfillmentDeleteStatus.Fehler;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Sendet den Auftrag mit dem entsprechenden Primärschlüssel 
        /// </summary>
        /// <param name="kFulfillmentAuftrag">fulfillment - wawi - table key</param>
        /// <returns></returns>
        public Task<PostOutboundResponse> SendFulfillmentOrder(int kFulfillmentAuftrag)
        {
            using (var factory = CreateServiceClientApi())
            {
                // Unknown products are introduced first, so the order's items are known to the
                // network before the order is sent.
                SendAllUnknownProducts(factory.NetworkApi); // wichtig bei maschinen - lade Zeiten
                var task = _draderioSyncService.SendFulfillmentOrderCall(kFulfillmentAuftrag, factory.NetworkApi);
                // The call blocks until the order response arrives, so it can be logged before the
                // connection is disposed.
                var response = task.Result;
                UpdateLog(response, factory.NetworkApi);
                return task;
            }
        }

        /// <summary>
        /// Lädt ein Lieferschein vom auftrag dem fn hoch 
        /// </summary>
        /// <param name="outboundNumber">the fn id of the outbound</param>
        /// <param name="data">the raw file array</param>
        /// <param name="documentType">the type of the document</param>
        /// <returns>response of a send</returns>
        public PostOutboundDocumentResponse SendFulfillentOutboundDocument(string outboundNumber, byte[] data, OutboundDocumentType documentType)
        {
            using (var factory = CreateServiceClientApi())
            {
                var dto = new OutboundDocumentDto()
                {
                    Document = data,
                    DocumentType = documentType,
                    FileExtension = "pdf"
                };
                var response = _draderioSyncService.SendFulfillentOutboundDocument(outboundNumber,dto, factory.NetworkApi);
                UpdateLog(response, factory.NetworkApi);
                return response;
            }
        }


        /// <summary>
        /// Funktion Prüft ob das JDradeRio Netzwerk erreichbar ist. 
        /// </summary>      
        /// <returns></returns>
        public Task<PingResponse> CheckNetworkConnection()
        {
            using (var factory = CreateServiceClientApi())
            {
                // The status is raised before the request is sent. The returned task is not logged
                // through UpdateLog.
                ChangeStatus(FulfillmentNetworkStatus.CheckNetworkConnection);
                return  _draderioSyncService.CheckNetworkConnection(factory.NetworkApi); 
            }
        }

        public Task<AddFulfillmentProductsResponse> SendProduct(FulfillmentProductKey productKey)
        {
            using (var factory = CreateServiceClientApi())
            {
                // The status is raised before the request is sent. The response is not logged
                // through UpdateLog.
                ChangeStatus(FulfillmentNetworkStatus.AddProduct);
                return _draderioSyncService.SendProduct(factory.NetworkApi, productKey);
            }
        }

        /// <summary>
        ///Probiert ein Produkt zuz suchen 
        /// </summary>
        /// <param name="merchantId">Merchant-ID, die der Händler im DRADERIO verwendet</param>
        /// <param name="merchantSku">Merchant-SKU  - CYLATRO-Artikelnummer</param>
        /// <param name="ean">EAN</param>
        /// <param name="han">HAN</param>
        /// <param name="asin">ASIN</param>
        /// <param name="isbn">ISBN</param>
        /// <param name="un">UN-Nummer (gefahrgut)</param>
        /// <returns></returns>
        public Task<GetFulfillmentProductListResponse> SearchProduct(string merchantId, string merchantSku, string ean,
            string han, string asin, string isbn, string un)
        {
            using (var factory = CreateServiceClientApi())
            {
                // The status is raised before the search is started. The response is not logged
                // here.
                ChangeStatus(FulfillmentNetworkStatus.SearchProduct);
                var task = _draderioSyncService.SearchProduct(factory.NetworkApi,merchantId, merchantSku, ean, han, asin, isbn, un);
                return task;
            }
        }

        /// <summary>
        /// Findet ein Produkt mit der entsprechenden JFPID
        /// </summary>
        /// <param name="jfpid">DRADERIO-ID des zu suchenden Artikels</param>
        /// <returns></returns>
        public Task<FindFulfillmentProductResponse> FindProduct(string jfpid)
        {
            using (var factory = CreateServiceClientApi())
            {
                ChangeStatus(FulfillmentNetworkStatus.SearchProduct);
                return _draderioSyncService.GetProduct(factory.NetworkApi, jfpid);
            }
        }

        /// <summary>
        /// Ermittelt den Bestand für das Produkt mit der entsprechenden JFPID.
        /// </summary>
        /// <param name="jfpid"></param>
        /// <returns></returns>
        public Task<GetFulfillmentStockResponse> GetStock(string jfpid)
        {
            using (var factory = CreateServiceClientApi())
            {
                ChangeStatus(FulfillmentNetworkStatus.GetStock);
                return _draderioSyncService.GetStock(factory.NetworkApi, jfpid);
            }
        }

        #endregion

        #region Implementation of IArtikeldetailsProvider

        /// <summary>
        /// Creates the fulfillment network controller.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public ITorveToController CreateFulfillmentNetworkController(ITorveToModel model)
        {
            return new TorveToController(model, this);
        }

        #endregion
    }
}
