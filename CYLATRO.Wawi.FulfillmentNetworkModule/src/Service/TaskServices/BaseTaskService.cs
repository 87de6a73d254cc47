/*
 * Base for task handlers. DoWork stores the task and API client and returns a result marked
 * unsuccessful; derived handlers call it first and then fill in that result. The log helpers read
 * the stored fields, so they must only be called after DoWork has run at least once. Derived
 * classes name their task type through WorkingWith.
 */
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using System;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices
{
    internal abstract class BaseTaskService : IFulfillmentTaskHandler
    {
        private MerchantTask _merchantTask;
        private IFulfillmentNetworkApi _webApi2Client;
        public abstract TaskType WorkingWith { get; }

        public void WriteLog(DbLogItem logItem)
        {
            Action<DbLogItem> logAction = Log;
            // Stamps the current task's id and type onto every entry before handing it on, even
            // when no callback is set.
            logItem.TaskId = _merchantTask.Id;
            logItem.TaskType = _merchantTask.TaskType;
            if (logAction != null)
            {                
                logAction(logItem);
            }
        }

        public DbLogItem CreateDbLogItem(LogLevel logLevel)
        {
            // Tags the entry with the session of the client passed to the most recent DoWork call.
            return new DbLogItem(logLevel, DbLogItem.MessageFromEnum.QuadeDor, _webApi2Client.SessionId);
        }

        public DbLogItem CreateDbLogItem(LogLevel logLevel, string message)
        {
            var result = new DbLogItem(logLevel, DbLogItem.MessageFromEnum.QuadeDor, _webApi2Client.SessionId);
            result.AddMessage(message);
            return result;
        }

        public virtual TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer)
        {
            _merchantTask = merchantTask;
            _webApi2Client = webApi2Client;
            return new TaskWorkerResult()
            {
                Success = false
            };
        }

        public Action<DbLogItem> Log { get; set; }
    }
}
