/*
 * Handles a delivery notification task: it reads the delivery notes from the task body through the
 * merchant gateway and works through them one by one. For each note it reports the shipment with
 * its tracking data, marks the fulfillment order as delivered with its serial numbers, and writes
 * an Info entry keyed by delivery note. An exception fails the whole task, and the notes handled
 * before it keep their effects.
 */
namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices
{
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
    using CYLATRO.Shared.Logging;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
    using System;
    using CYLATRO.Wawi.Contracts.CoreConnector;

    class MerchantNotifyDeleveryNote : BaseTaskService
    {
        public override TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer)
        {
            IDraderioMerchantDataGateway merchantDataGateway = serviceContainer.MerchantDataGateway;
            IFulfillmentCoreConnector fulfillmentCoreConnector = serviceContainer.FulfillmentCoreConnector;
            TaskWorkerResult result = base.DoWork(merchantTask, webApi2Client, serviceContainer);

            if (merchantTask != null && merchantTask.TaskType == this.WorkingWith)
            {
                try
                {
                    string sBody = merchantTask.Body.ToString();
                    var deliveryNoteList = merchantDataGateway.GetDeliveryNotesFromTask(sBody);

                    foreach (var item in deliveryNoteList)
                    {
                        // The delivery note key from the fulfillment key is used in all three
                        // steps below.
                        var kLieferschein = item.FulfillmentDeliveryKey.GetkLieferschein();
                        // The shipment is reported before the order is marked as delivered; if
                        // either call throws, no log entry is written for this note.
                        fulfillmentCoreConnector.MeldeVersand(item.TrackingNumber, item.Note, item.ShippingDate, item.OutboundNumber, kLieferschein);

                        merchantDataGateway.UpdateFulfillmentOrderDelivered(kLieferschein, item.Serialnumbers);

                        var logItem = CreateDbLogItem(LogLevel.Info, "Versanddaten aktualisiert");
                        logItem.LieferscheinKey = new LieferscheinKey(kLieferschein);
                        WriteLog(logItem);
                    }

                    // Reached only when every note went through all three steps.
                    result.Success = true;
                    result.TaskId = merchantTask.Id;
                }
                catch (Exception exception)
                {
                    result.Success = false;
                    result.Exception = exception;

                    // Only the exception message is logged, with no delivery note key.
                    WriteLog(CreateDbLogItem(LogLevel.Error, exception.Message));

                }
            }
            return result;
        }

        public override CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks.TaskType WorkingWith
        {
            get { return TaskType.DraderioDeliveryNotification; }
        }
    }
}
