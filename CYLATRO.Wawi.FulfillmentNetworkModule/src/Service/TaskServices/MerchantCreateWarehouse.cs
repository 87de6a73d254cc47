/*
 * Handles NewWarehouse tasks through the merchant data gateway. Each warehouse in the body is
 * created with the client's user and company keys and logged with a link to its warehouse key. Any
 * exception stops the loop and fails the task, and warehouses created before it remain in place.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices
{
    internal class MerchantCreateWarehouse : BaseTaskService
    {
        public override TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer)
        {
            var dataGateway = serviceContainer.MerchantDataGateway;

            // Returned unchanged when the task is null or of another type.
            var obj = base.DoWork(merchantTask, webApi2Client, serviceContainer);
            if (merchantTask != null && merchantTask.TaskType == TaskType.NewWarehouse)
            {
                try
                {
                    var body = merchantTask.Body.ToString();
                    var fulfillmentWarehouseDtos = dataGateway.ConvertBodyToObject<List<FulfillmentWarehouseDto>>(body);

                    foreach (var fulfillmentWarehouseDto in fulfillmentWarehouseDtos)
                    {
                        var ret = dataGateway.CreateFulfillmentWarehouse(fulfillmentWarehouseDto, webApi2Client.BenutzerPk, webApi2Client.BenutzerFirmaPk);
                        var item = CreateDbLogItem(LogLevel.Info, $"Erstelle neues Fulfillemnt-Lager: {ret.Name} - {ret.FulfillmentWarehouseId}");
                        // Links the log entry to the created warehouse.
                        item.WarenlagerKey = new WarenlagerKey(ret.WarehouseKey.kWarenlager);
                        WriteLog(item);
                    }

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

        public override TaskType WorkingWith => TaskType.NewWarehouse;
        
    }
}
