/*
 * Dispatches incoming merchant tasks by task type to a fixed set of handlers and shares one
 * service container among them. The constructor subscribes to the fulfiller gateway's order
 * created and order edit events. Each event fires the matching workflow and, while a handler is
 * current, logs through that handler with the order key. Setting Log pushes the callback to every
 * handler and to the container, so it needs to be set before tasks are processed for their entries
 * to be logged.
 */
using System;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Infrastructure.Services;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using CYLATRO.Wawi.Contracts.CoreConnector;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices
{
    public class MerchantTaskService : IMerchantTaskService, IInfrastructureService
    {
        /// <summary>
        /// This array is static, so these handler instances and their Log callbacks are shared by
        /// every MerchantTaskService. The first handler whose WorkingWith matches a task type is
        /// used.
        /// </summary>
        private static readonly IFulfillmentTaskHandler[] AvailableTaskHandler =
        {
            new Message(),

            new FulfillerCreateInbound(),
            new FulfillerCreateOrder(),

            new MerchantStockUpdate(),
            new MerchantStockAdjustment(),
            new MerchantCreateWarehouse(),
            new FulfillerSupplier(),
            new MerchantNotifyDeleveryNote(),
            new FulfillerCancelOrder(),
            new FulfillerCancelOrderByFulfiller()
        };

        private readonly FulfillmentTaskHandlerServiceContainer _serviceContainer;
        private Action<DbLogItem> _log;
        private IWorkflowDispatcherCoreConnector _workflowDispatcherCoreConnector;
        /// <summary>
        /// Set on each ProcessTask call and never cleared. Order events raised later still log
        /// under the task and session of the last handler used.
        /// </summary>
        private BaseTaskService _currentTaskService;

        public MerchantTaskService(IDraderioDataGateway dataGateway, IDraderioFulfillerDataGateway fulfillerDataGateway,
            IDraderioMerchantDataGateway merchantDataGateway, IFulfillmentCoreConnector fulfillmentCoreConnector,
            IWorkflowDispatcherCoreConnector workflowDispatcherCoreConnector, IDraderioSyncService draderioSyncService)
        {
            fulfillerDataGateway.OrderCreated += OrderCreated;
            fulfillerDataGateway.OrderEdit += OrderEdit;            
            _workflowDispatcherCoreConnector = workflowDispatcherCoreConnector;
            _serviceContainer = new FulfillmentTaskHandlerServiceContainer(fulfillmentCoreConnector, dataGateway, fulfillerDataGateway,
                merchantDataGateway, workflowDispatcherCoreConnector, draderioSyncService);
        }

        private void OrderCreated(int pk, string bestellnr)
        {
            _workflowDispatcherCoreConnector.ExecuteWorkflowAuftragErstelltEvent(pk);

            // Order events can fire before any task has been handled. In that case only the
            // workflow runs and nothing is logged.
            if (_currentTaskService != null)
            {
                var logitem = _currentTaskService.CreateDbLogItem(LogLevel.Info, $"Bestellung wurde angelegt! BestNr.: {bestellnr}");
                logitem.AuftragKey = new AuftragKey(pk);
                _currentTaskService.WriteLog(logitem);
            }
        }

        private void OrderEdit(int pk, string bestellnr)
        {
            _workflowDispatcherCoreConnector.ExecuteWorkflowAuftragGeaendertEvent(pk);

            if (_currentTaskService != null)
            {
                var logitem = _currentTaskService.CreateDbLogItem(LogLevel.Info, $"Bestellung wurde aktualisiert! BestNr.: {bestellnr}");
                logitem.AuftragKey = new AuftragKey(pk);
                _currentTaskService.WriteLog(logitem);
            }
        }



        public Action<DbLogItem> Log
        {
            get { return _log; }
            set
            {
                _log = value;
                // The handlers are static, so this setter also replaces the callback used by
                // handlers of any other instance.
                foreach (var taskHandler in AvailableTaskHandler)
                {
                    taskHandler.Log = value;
                }
                _serviceContainer.Log = value;
            }
        }

        TaskWorkerResult IMerchantTaskService.ProcessTask(IFulfillmentNetworkApi fulfillmentNetworkApi, MerchantTask merchantTask)
        {
            var currentTaskHandler = AvailableTaskHandler.FirstOrDefault(p => p.WorkingWith == merchantTask.TaskType);
            // Stored before the null check, so the order event handlers use this task's handler.
            // An unmatched type, or a handler not derived from BaseTaskService, leaves it null.
            _currentTaskService = currentTaskHandler as BaseTaskService;
            // A task type with no handler yields a failed result.
            if (currentTaskHandler == null)
                return new TaskWorkerResult { Success = false, TaskId = merchantTask.Id };

            // The handler's result is returned unchanged. Handlers such as MerchantStockAdjustment
            // report failures through it instead of throwing.
            var response = currentTaskHandler.DoWork(merchantTask, fulfillmentNetworkApi, _serviceContainer);

            return response;
        }
    }
}
