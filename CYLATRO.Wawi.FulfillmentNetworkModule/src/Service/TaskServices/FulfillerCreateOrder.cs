/*
 * Handles FulfillmentWorkOrder tasks by creating a fulfillment order for each outbound order in
 * the task body. Before each order, every part-master position whose product is not known locally
 * is fetched from the network and created. The order is then created with the task sender's id and
 * the client's user and company keys. Per-position failures reported by CreateFulfillmentOrder are
 * only logged as errors and do not change Success. Exceptions are turned into the result in the
 * outer catches.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Exceptions;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices
{
    /// <summary>
    /// Wir bekommen hier eine Bestellung und legen diese im FULFILLMENT-System neu an.
    /// </summary>
    internal class FulfillerCreateOrder : BaseTaskService
    {
        

        public override TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer)
        {
            var fulfillerDataGateway = serviceContainer.FulfillerDataGateway;
            var dataGateway = serviceContainer.DataGateway;
            var workflowDispatcherCoreConnector = serviceContainer.WorkflowDispatcherCoreConnector;
            // Returned unchanged when the task is null or of another type.
            var obj = base.DoWork(merchantTask, webApi2Client, serviceContainer);
            if (merchantTask != null && merchantTask.TaskType == TaskType.FulfillmentWorkOrder)
            {
                try
                {
                    var body = merchantTask.Body.ToString();
                    var obDtos = fulfillerDataGateway.ConvertBodyToObject<List<OutboundDto>>(body);

                    foreach (var outboundDto in obDtos)
                    {
                        try
                        {
                        foreach (var orderPos in outboundDto.Positions)
                        {
                            string jfpid = orderPos.FulfillmentProductKey.cJfpid;
                            var prod = dataGateway.GetFulfillmentProduct(jfpid);
                            // Only part-master positions trigger a fetch; an unknown product on
                            // any other position goes to CreateFulfillmentOrder as it is.
                            if (prod == null && orderPos.IsPartMasterPos)
                            {
                                // One id per call, so an order with several unknown part-master
                                // products makes several network requests.
                                serviceContainer.GetProductsAndCreate(new System.Collections.Generic.List<string> { jfpid }, webApi2Client);
                            }
                        }

                        // FromUserId identifies the task's sender; the results list holds one
                        // entry per created item, each possibly faulted.
                        var fullFillmentProducDtosResults = fulfillerDataGateway.CreateFulfillmentOrder(outboundDto, merchantTask.FromUserId, webApi2Client.BenutzerPk, webApi2Client.BenutzerFirmaPk);

                        // Ausgabe der Fehllermeldungen
                        foreach (var fullFillmentProducDtosResult in fullFillmentProducDtosResults)
                        {
                            // A faulted result is only logged; the task can still end with Success
                            // true.
                            if (fullFillmentProducDtosResult.IsFaulted)
                            {
                                WriteLog(CreateDbLogItem(LogLevel.Error, fullFillmentProducDtosResult.Exception.Message));
                            }
                        }
                        }
                        catch (OrderInProgressException orderInProgressException)
                        {
                            // An order that is already in progress is only logged as a warning and
                            // the remaining orders are still processed.
                            obj.Exception = orderInProgressException;
                            var item = new DbLogItem(LogLevel.Warning, DbLogItem.MessageFromEnum.Draderio, webApi2Client.SessionId);
                            item.AddMessage(orderInProgressException.Message);
                            WriteLog(item);
                        }
                    }
                    
                    // Success is reached only after every outbound order in the body has been
                    // processed. An order already in progress is skipped alone; any other exception
                    // in one order skips all the orders after it.
                    obj.Success = true;
                    obj.TaskId = merchantTask.Id;
                }
                catch (NoValidFulfillmentProductException e)
                {
                    // Thrown from the per-order block, this passes the inner catch, so the orders
                    // after it are not processed.
                    obj.Success = false;
                    obj.Exception = e;
                    var item = new DbLogItem(LogLevel.Error, DbLogItem.MessageFromEnum.Draderio, webApi2Client.SessionId);
                    item.AddMessage("Es konnten nicht alle Produkte ermittelt werden.");
                    WriteLog(item);
                }
                catch (OrderInProgressException orderInProgressException)
                {
                    // Reached only by an order-in-progress thrown outside the per-order try; it
                    // still counts as success.
                    obj.Success = true;
                    obj.Exception = orderInProgressException;
                    var item = new DbLogItem(LogLevel.Warning, DbLogItem.MessageFromEnum.Draderio, webApi2Client.SessionId);
                    item.AddMessage(orderInProgressException.Message);
                    WriteLog(item);
                }
                catch (Exception e)
                {
                    // TaskId is not set on this path, since it is assigned only after the loop.
                    obj.Success = false;
                    obj.Exception = e;
                    var item = new DbLogItem(LogLevel.Error, DbLogItem.MessageFromEnum.Draderio, webApi2Client.SessionId);
                    item.AddMessage(e.Message);
                    WriteLog(item);
                }

            }
            return obj;
        }


        public override TaskType WorkingWith => TaskType.FulfillmentWorkOrder;
    }
}
