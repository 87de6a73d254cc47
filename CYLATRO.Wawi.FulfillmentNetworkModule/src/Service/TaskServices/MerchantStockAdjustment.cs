/*
 * Handles merchant stock adjustment tasks. The task body is converted to a list of current stock
 * levels, and the merchant data gateway adjusts stock from that list. Entries the gateway reports
 * as not found trigger three steps: a product lookup through the sync service, an update or
 * creation of their identifier mapping, and a second adjustment for just those entries. Entries
 * that are still unmatched are only logged by count, and the task still counts as successful.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices
{
    /// <summary>
    /// Artikelbestände vom Händler abgleichen
    /// </summary>
    internal class MerchantStockAdjustment : BaseTaskService
    {
        public override TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer)
        {
            var merchantDataGateway = serviceContainer.MerchantDataGateway;
            var result = base.DoWork(merchantTask, webApi2Client, serviceContainer);

            // A null task, or a task of another type, skips the work and returns the base result,
            // which is unsuccessful and carries no task id.
            if (merchantTask != null && merchantTask.TaskType == TaskType.MerchantStockAdjustment)
            {
                try
                {
                    var body = merchantTask.Body.ToString();
                    var stockLevels = merchantDataGateway.ConvertBodyToObject<List<CurrentStockLevel>>(body);
                    WriteLog(CreateDbLogItem(LogLevel.Info, "Führe Bestandsabgleich durch"));

                    var notFoundArticles = CurrentStockLevels(webApi2Client, serviceContainer, merchantDataGateway, stockLevels);

                    if (notFoundArticles != null && notFoundArticles.Any())
                    {
                        WriteLog(CreateDbLogItem(LogLevel.Info, $"Es konnten {notFoundArticles.Count} Artikel nicht gefunden werden."));
                    }

                    result.TaskId = merchantTask.Id;
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    // A failure in conversion, adjustment or lookup is not thrown. It is stored on
                    // the result and logged with its message.
                    result.Success = false;
                    result.Exception = ex;
                    WriteLog(CreateDbLogItem(LogLevel.Error, ex.Message));
                }
            }

            return result;
        }

        public static List<CurrentStockLevel> CurrentStockLevels(IFulfillmentNetworkApi webApi2Client,
            FulfillmentTaskHandlerServiceContainer serviceContainer, IDraderioMerchantDataGateway merchantDataGateway,
            List<CurrentStockLevel> currentStockLevels)
        {
            // The gateway returns the levels it could not match. For example, 10 levels with 2
            // unknown identifiers return those 2.
            var notFoundArticles = merchantDataGateway.AdjustStock(currentStockLevels, webApi2Client.BenutzerPk, webApi2Client.SessionId);
            if (notFoundArticles != null && notFoundArticles.Any())
            {
                var products = serviceContainer.DraderioSyncService.GetProducts(
                    notFoundArticles.Select(p => p.Jfpid).ToList(), webApi2Client);

                merchantDataGateway.UpdateOrCreateJfpid(products, webApi2Client.BenutzerPk, webApi2Client.BenutzerFirmaPk);

                // The second pass covers only the entries that were unmatched before, so matched
                // entries are not adjusted twice. Its result replaces the list.
                notFoundArticles = merchantDataGateway.AdjustStock(notFoundArticles, webApi2Client.BenutzerPk, webApi2Client.SessionId);
            }

            return notFoundArticles;
        }

        public override TaskType WorkingWith
        {
            get { return TaskType.MerchantStockAdjustment; }
        }
    }
}
