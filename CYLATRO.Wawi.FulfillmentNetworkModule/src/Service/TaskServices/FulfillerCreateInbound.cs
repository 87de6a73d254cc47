/*
 * Handles InboundCreated tasks by turning each inbound in the task body into a supplier order. For
 * every inbound it first makes sure that all product ids on its positions are known locally,
 * fetching missing ones through the service container, and then creates the order, logs it and
 * fires the supplier-order-created workflow event. If an id is still missing after the fetch,
 * processing stops and the task fails. Orders already created for earlier inbounds stay in place.
 * Inbounds after the failing one are not handled. An exception other than an order already in
 * progress also ends the loop and fails the task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Logging;
using CYLATRO.Wawi.Contracts.CoreConnector;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Exceptions;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices
{
    /// <summary>
    /// Legt einen neuen Wareneingang im Fulfillment-System an
    /// </summary>
    internal class FulfillerCreateInbound : BaseTaskService
    {
        /// <summary>
        /// Overwritten from the service container on every DoWork call, so it holds the connector
        /// of the most recent call on this instance.
        /// </summary>
        private IWorkflowDispatcherCoreConnector _workflowDispatcherCoreConnector;

        public override TaskType WorkingWith => TaskType.InboundCreated;

        public override TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer)
        {
            // If the task is null or of another type, this base result is returned unchanged.
            var ret = base.DoWork(merchantTask, webApi2Client, serviceContainer);
            var fulfillerDataGateway = serviceContainer.FulfillerDataGateway;
            _workflowDispatcherCoreConnector = serviceContainer.WorkflowDispatcherCoreConnector;

            if (merchantTask != null && merchantTask.TaskType == TaskType.InboundCreated)
            {
                try
                {
                    var body = merchantTask.Body.ToString();
                    var inboundDtos = fulfillerDataGateway.ConvertBodyToObject<List<InboundDto>>(body);

                    foreach (var inbound in inboundDtos)
                    {
                        // One id per position, duplicates kept, so an inbound with no positions
                        // skips the product check and goes straight to order creation.
                        var jfpids = inbound.Positions.Select(p => p.Jfpid).ToList();
                        // The lookup runs per set yielded by InSetsOf(500), and failure is decided
                        // per set.
                        foreach (var jfpidSet in jfpids.InSetsOf(500))
                        {
                            // Reuses the set if it is already an array, otherwise copies it once
                            // so both FindMissingJfpids calls see the same ids.
                            var jfpidsArray = jfpidSet as string[] ?? jfpidSet.ToArray();

                            var missingjFpids = fulfillerDataGateway.FindMissingJfpids(jfpidsArray);
                            if (missingjFpids.Any())
                            {
                                var count = 0;
                                // Missing ids are passed to GetProductsAndCreate in sets from
                                // InSetsOf(50), one network call per set.
                                foreach (var jfpidSetParts in missingjFpids.InSetsOf(50))
                                {
                                    var jfpidsParts = jfpidSetParts.ToList();
                                    var dtos = serviceContainer.GetProductsAndCreate(jfpidsParts, webApi2Client);
                                    count += dtos.Count;
                                }

                                // Re-checks the whole set rather than trusting the returned dtos,
                                // so an id the network did not return is still caught here.
                                var missingjFpidsFinal = fulfillerDataGateway.FindMissingJfpids(jfpidsArray);
                                if (missingjFpidsFinal.Any())
                                {
                                    var item = new DbLogItem(LogLevel.Error, DbLogItem.MessageFromEnum.Draderio, webApi2Client.SessionId);
                                    item.AddMessage($"Es konnten nicht alle CylatroFulfillmentProductIds ermittelt werden {String.Join(", ", missingjFpidsFinal)}");
                                    WriteLog(item);
                                    
                                    // TaskId keeps whatever an earlier inbound in this body set;
                                    // earlier supplier orders are not undone.
                                    ret.Success = false;
                                    return ret;
                                }
                            }
                        }
                        
                        // Set before the supplier order is created. If creation throws anything
                        // other than order-in-progress, the catch blocks below overwrite Success.
                        ret.TaskId = merchantTask.Id;
                        ret.Success = true;

                        try
                        {
                            // The order is created for the client's user and company keys.
                            var dto = fulfillerDataGateway.CreateFulfillmentSupplierOrder(inbound, webApi2Client.BenutzerPk, webApi2Client.BenutzerFirmaPk);
                            var item2 = new DbLogItem(LogLevel.Info, DbLogItem.MessageFromEnum.Draderio, webApi2Client.SessionId);
                            // Links the log entry to the new supplier order so it shows up with
                            // that order.
                            item2.LieferantenBestellungKey = new LieferantenBestellungKey(dto.FulfillmentSupplierOrderKey.kLieferantenBestellung);
                            item2.LogMessage = $"Erstelle neue Lieferanten-Bestellung: {dto.InboundNumber} mit {dto.Positions.Count} Positionen";
                            WriteLog(item2);
                            // Runs only after the order was created and logged; if creation
                            // throws, no workflow event fires for that inbound.
                            _workflowDispatcherCoreConnector.ExecuteWorkflowLieferantenBestellungErstelltEvent(dto.FulfillmentSupplierOrderKey.kLieferantenBestellung);
                        }
                        catch (OrderInProgressException orderInProgressException)
                        {
                            // An order that is already in progress still counts as success and is
                            // only logged as a warning; the remaining inbounds are still handled.
                            ret.Exception = orderInProgressException;
                            var warnItem = new DbLogItem(LogLevel.Warning, DbLogItem.MessageFromEnum.Draderio, webApi2Client.SessionId);
                            warnItem.AddMessage(orderInProgressException.Message);
                            WriteLog(warnItem);
                        }
                    }
                }
                catch (NoValidFulfillmentProductException e)
                {
                    // Also reached from deserialization or product fetching, ending the loop over
                    // inbounds at that point.
                    ret.Success = false;
                    ret.Exception = e;
                    var item = new DbLogItem(LogLevel.Error, DbLogItem.MessageFromEnum.Draderio, webApi2Client.SessionId);
                    item.AddMessage("Es konnten nicht alle Produkte ermittelt werden.");
                    WriteLog(item);
                }
                catch (OrderInProgressException orderInProgressException)
                {
                    // Reached only for an order-in-progress thrown outside the inner try around
                    // order creation; it still counts as success.
                    ret.Success = true;
                    ret.Exception = orderInProgressException;
                    var item = new DbLogItem(LogLevel.Warning, DbLogItem.MessageFromEnum.Draderio, webApi2Client.SessionId);
                    item.AddMessage(orderInProgressException.Message);
                    WriteLog(item);
                }
                catch (Exception e)
                {
                    
                    // TaskId may already hold the task id from an earlier inbound even though
                    // Success is false.
                    ret.Success = false;
                    ret.Exception = e;
                    var item = new DbLogItem(LogLevel.Error, DbLogItem.MessageFromEnum.Draderio, webApi2Client.SessionId);
                    item.AddMessage(e.Message);
                    WriteLog(item);
                }
            }

            return ret;
        }

    }
}
