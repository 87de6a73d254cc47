/*
 * Handles the task of a fulfiller cancelling an order through the merchant gateway's
 * CancelOrderByFulfiller, which is held in the variable named fulfillerDataGateway. Each
 * successful result fires the delivery-note-deleted workflow and is logged at Info level with its
 * key as the order key. Faulted results are only logged, while an exception marks the task failed.
 */
namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices
{
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
    using CYLATRO.Shared.Logging;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
    using System;
    using CYLATRO.Wawi.Contracts.CoreConnector;

    class FulfillerCancelOrderByFulfiller : BaseTaskService
    {
        public override TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer)
        {
            TaskWorkerResult result = base.DoWork(merchantTask, webApi2Client, serviceContainer);
            IDraderioMerchantDataGateway fulfillerDataGateway = serviceContainer.MerchantDataGateway;
            IWorkflowDispatcherCoreConnector workflowDispatcherCoreConnector = serviceContainer.WorkflowDispatcherCoreConnector;

            if (merchantTask != null && merchantTask.TaskType == WorkingWith)
            {
                try
                {
                    string sBody = merchantTask.Body.ToString();
                    var ret = fulfillerDataGateway.CancelOrderByFulfiller(sBody);

                    foreach (var item in ret)
                    {
                        // A faulted item is logged at Error level and the loop goes on with the
                        // next one.
                        if (item.IsFaulted)
                        {
                            this.WriteLog(CreateDbLogItem(LogLevel.Error, item.Exception.Message));
                        }
                        else
                        {
                            // The workflow runs before the Info entry is written, so if it throws,
                            // that item gets no Info entry and the catch fails the whole task.
                            workflowDispatcherCoreConnector.ExecuteWorkflowLieferscheinGelöschtEvent(item.Result);

                            var dbLogItem = CreateDbLogItem(LogLevel.Info, "Auftrag wurde storniert");
                            dbLogItem.AuftragKey = new AuftragKey(item.Result);

                            this.WriteLog(dbLogItem);
                        }
                    }

                    // Set only once every result has been processed without an exception.
                    result.Success = true;
                    result.TaskId = merchantTask.Id;
                }
                catch (Exception exception)
                {
                    result.Success = false;
                    result.Exception = exception;

                    this.WriteLog(CreateDbLogItem(LogLevel.Error, exception.Message));
                }
            }

            return result;
        }

        public override TaskType WorkingWith
        {
            get { return TaskType.DraderioCancelOrderByFulfiller; }
        }
    }
}
