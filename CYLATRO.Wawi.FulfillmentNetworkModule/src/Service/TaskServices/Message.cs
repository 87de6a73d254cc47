/*
 * Handles a message task by marking it successful with the task's id and writing its body as an
 * Info log entry; any other task type gets the base result back unchanged.
 */
namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices
{
    using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
    using CYLATRO.Shared.Logging;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

    internal class Message : BaseTaskService
    {
        public override TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer)
        {
            var result = base.DoWork(merchantTask, webApi2Client, serviceContainer);

            if (merchantTask != null && merchantTask.TaskType == this.WorkingWith)
            {
                result.TaskId = merchantTask.Id;
                result.Success = true;

                // The body's ToString text becomes the whole log message.
                this.WriteLog(this.CreateDbLogItem(LogLevel.Info, merchantTask.Body.ToString()));
            }

            return result;
        }

        public override TaskType WorkingWith
        {
            get { return TaskType.DraderioMessage; }
        }
    }
}
