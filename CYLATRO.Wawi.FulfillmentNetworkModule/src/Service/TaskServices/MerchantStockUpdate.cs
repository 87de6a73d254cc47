/*
 * Handles StockUpdate tasks. The raw body string goes straight to UpdateStock, which also receives
 * the client's user key and session id. Its result is only passed on to CurrentStockLevels for an
 * informational log.
 */
using System;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices
{
    internal class MerchantStockUpdate : BaseTaskService
    {
        public override TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer)
        {
            var dataGateway = serviceContainer.MerchantDataGateway;
            var obj = base.DoWork(merchantTask, webApi2Client, serviceContainer);
            if (merchantTask != null && merchantTask.TaskType == TaskType.StockUpdate)
            {
                try
                {
                    var body = merchantTask.Body.ToString();
                    // The body is not deserialized here; UpdateStock receives it as text.
                    var taskworkerResult = dataGateway.UpdateStock(body, webApi2Client.BenutzerPk, webApi2Client.SessionId);

                    // zur Information nur Log
                    MerchantStockAdjustment.CurrentStockLevels(webApi2Client, serviceContainer, dataGateway, taskworkerResult);

                    WriteLog(CreateDbLogItem(LogLevel.Info, "Aktualisiere Bestand"));
                    obj.TaskId = merchantTask.Id;
                    obj.Success = true;
                }
                catch (Exception e)
                {
                    // TaskId stays unset on failure.
                    obj.Success = false;
                    obj.Exception = e;
                    WriteLog(CreateDbLogItem(LogLevel.Error, e.Message));
                }
            }
            return obj;
        }

        public override TaskType WorkingWith => TaskType.StockUpdate;
    }
}
