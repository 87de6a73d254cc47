/*
 * Handles the task of a merchant cancelling an order: it passes the task body to the fulfiller
 * gateway's CancelOrder and writes one log entry for each result it gets back. For each successful
 * result it also fires the order-cancelled workflow with the returned order key. The result object
 * comes from the base DoWork, and any exception marks the whole task as failed and is logged at
 * Error level.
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

    class FulfillerCancelOrder : BaseTaskService
    {
        public override TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer)
        {
            TaskWorkerResult result = base.DoWork(merchantTask, webApi2Client, serviceContainer);
            IDraderioFulfillerDataGateway fulfillerDataGateway = serviceContainer.FulfillerDataGateway;
            IWorkflowDispatcherCoreConnector workflowDispatcherCoreConnector = serviceContainer.WorkflowDispatcherCoreConnector;

            // A null task, or a task of a different type, leaves the base result untouched.
            if (merchantTask != null && merchantTask.TaskType == WorkingWith)
            {
                try
                {
                    string sBody = merchantTask.Body.ToString();
                    var ret = fulfillerDataGateway.CancelOrder(sBody);

                    // A faulted item only produces an Error entry and does not fail the task.
                    foreach (var item in ret)
                    {
                        // The entry starts at Info level; a faulted item raises it to Error.
                        var dbLogItem = new DbLogItem(LogLevel.Info, DbLogItem.MessageFromEnum.Fulfiller, webApi2Client.SessionId);

                        if (item.IsFaulted)
                        {
                            dbLogItem.LogMessage = item.Exception.Message;
                            dbLogItem.LogLevel = LogLevel.Error;
                        }
                        else
                        {
                            // The returned key is used both for the log entry's order key and for
                            // the workflow event.
                            int kAuftragHerkunft = item.Result;
                            dbLogItem.AuftragKey = new AuftragKey(kAuftragHerkunft);

                            dbLogItem.AddMessage("Bestellung wurde storniert");

                            workflowDispatcherCoreConnector.ExecuteWorkflowAuftragStorniertEvent(kAuftragHerkunft);
                        }

                        this.WriteLog(dbLogItem);
                    }

                    // Reached only after every item has been handled; when an exception stops the
                    // loop, the items handled before it keep their effects.
                    result.Success = true;
                    result.TaskId = merchantTask.Id;
                }
                catch (Exception exception)
                {
                    result.Success = false;
                    result.Exception = exception;

                    // Failure entry tagged with the client's session id, like the per-item
                    // entries.
                    var dbLogItem = new DbLogItem(LogLevel.Error, DbLogItem.MessageFromEnum.Fulfiller, webApi2Client.SessionId);
                    dbLogItem.AddMessage(exception.Message);
                    WriteLog(dbLogItem);
                }
            }

            return result;
        }

        public override TaskType WorkingWith
        {
            get { return TaskType.DraderioCancelOrderByMerchant; }
        }
    }
}
