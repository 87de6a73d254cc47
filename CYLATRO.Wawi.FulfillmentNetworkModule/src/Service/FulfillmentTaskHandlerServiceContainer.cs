/*
 * Bundles the data gateways, core connectors and sync service that task handlers need, plus an
 * optional log callback that is assigned after construction. GetProductsAndCreate lets the sync
 * service fetch and create the products. For each product it returns, it then writes an info log
 * entry tied to the article key and fires the workflow event for a created article.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using CYLATRO.Wawi.Contracts.CoreConnector;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service
{
    /// <summary>
    /// Holds the dependencies as settable properties, so one instance can be passed to every
    /// handler's DoWork. It does not create any of them itself.
    /// </summary>
    internal class FulfillmentTaskHandlerServiceContainer
    {
        public FulfillmentTaskHandlerServiceContainer(IFulfillmentCoreConnector fulfillmentCoreConnector, IDraderioDataGateway dataGateway,
        IDraderioFulfillerDataGateway fulfillerDataGateway, IDraderioMerchantDataGateway merchantDataGateway, IWorkflowDispatcherCoreConnector workflowDispatcherCoreConnector,
        IDraderioSyncService draderioSyncService)
        {
            FulfillmentCoreConnector = fulfillmentCoreConnector;
            DataGateway = dataGateway;
            FulfillerDataGateway = fulfillerDataGateway;
            MerchantDataGateway = merchantDataGateway;
            WorkflowDispatcherCoreConnector = workflowDispatcherCoreConnector;
            DraderioSyncService = draderioSyncService;
        }

        public IFulfillmentCoreConnector FulfillmentCoreConnector { get; set; }

        public IDraderioDataGateway DataGateway { get; set; }

        public IDraderioFulfillerDataGateway FulfillerDataGateway { get; set; }

        public IDraderioMerchantDataGateway MerchantDataGateway { get; set; }

        public IWorkflowDispatcherCoreConnector WorkflowDispatcherCoreConnector { get; set; }

        public IDraderioSyncService DraderioSyncService { get; set; }
        
        /// <summary>
        /// The constructor leaves this null. Until a caller assigns it, WriteLog drops entries
        /// without any error.
        /// </summary>
        public Action<DbLogItem> Log { get; set; }

        protected void WriteLog(DbLogItem logItem)
        {
            // The property is read once into a local, so the null check and the call use the same
            // delegate.
            Action<DbLogItem> logAction = Log;
            if (logAction != null)
            {
                logAction(logItem);
            }
        }
        
        public List<ProductDto> GetProductsAndCreate(List<string> jfpids, IFulfillmentNetworkApi webApi2Client)
        {
            var fulillmentProducts = DraderioSyncService.GetProductsAndCreate(jfpids, webApi2Client);
           

            // Each returned product gets its own log entry and then its workflow event, in that
            // order. An empty list produces neither.
            foreach (var newSyncProductData in fulillmentProducts)
            {
                var logitem = new DbLogItem(LogLevel.Info, DbLogItem.MessageFromEnum.QuadeDor, webApi2Client.SessionId);
                logitem.AddMessage($"Artikel wurde angelegt! CYLATRO-FPID: {newSyncProductData.FulfillmentProductKey.cJfpid}");
                logitem.ArtikelKey = new ArtikelKey(newSyncProductData.FulfillmentProductKey.kArtikel);
                WriteLog(logitem);

                WorkflowDispatcherCoreConnector.ExecuteWorkflowArtikelErstelltEvent(newSyncProductData.FulfillmentProductKey.kArtikel);                
            }
            
            return fulillmentProducts;
        }
    }
}
