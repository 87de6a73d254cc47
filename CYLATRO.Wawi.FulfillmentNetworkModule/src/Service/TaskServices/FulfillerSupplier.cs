/*
 * Handles NewFulfillmentSupplier tasks. It deserializes the body into supplier dtos and creates
 * each one through the fulfiller gateway under the client's company key. Unlike the other
 * handlers, it writes its log entries into the result's LogList instead of calling WriteLog. The
 * task succeeds only if every supplier was created.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Supplier;
using log4net;
using LogLevel = CYLATRO.Shared.Logging.LogLevel;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices
{
    /// <summary>
    /// Anlegen eines Fulfillment-Lieferanten (Provider) im Merchant-System. Folge von Partner aus dem Fulfillment-System angelegt wurde.
    /// </summary>
    internal class FulfillerSupplier : BaseTaskService
    {
        public override TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer)
        {
            var fulfillerDataGateway = serviceContainer.FulfillerDataGateway;
            // Returned unchanged when the task is null or of another type.
            var obj = base.DoWork(merchantTask, webApi2Client, serviceContainer);
            if (merchantTask != null && merchantTask.TaskType == TaskType.NewFulfillmentSupplier)
            {
                try
                {
                    var fulfillmentSupplierDtos = fulfillerDataGateway.ConvertBodyToObject<List<FulfillmentSupplierDto>>(merchantTask.Body.ToString());

                    foreach (var fulfillmentSupplierDto in fulfillmentSupplierDtos)
                    {
                        // No user key is passed here, only the company key.
                        var ret = fulfillerDataGateway.CreateFulfillmentSupplier(fulfillmentSupplierDto, webApi2Client.BenutzerFirmaPk);
                        obj.LogList.Add(new LogItem($"Erstelle neuen Fulfillemnt-Lieferanten: {ret.Company} - {ret.FulfillmentUserId}", LogLevel.Info));
                    }
                    obj.TaskId = merchantTask.Id;
                    obj.Success = true;
                }
                catch (Exception e)
                {
                    // Suppliers created before the exception stay created; TaskId is left unset.
                    obj.Success = false;
                    obj.Exception = e;
                    obj.LogList.Add(new LogItem(e.Message, LogLevel.Error));
                }
            }
            return obj;
        }

        public override TaskType WorkingWith => TaskType.NewFulfillmentSupplier;
        
    }
}
