/*
 * Contract for a task handler: it names the one TaskType it handles and turns one MerchantTask
 * into a TaskWorkerResult, using the network client and shared service container.
 */
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Wawi.FulfillmentNetworkModule.Service;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using System;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service
{
    internal interface IFulfillmentTaskHandler
    {
        Action<DbLogItem> Log { get; set; }

        /// <summary>
        /// Each handler below returns here the same TaskType that its DoWork checks for.
        /// </summary>
        TaskType WorkingWith { get; }

        TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client, FulfillmentTaskHandlerServiceContainer serviceContainer);
    }
}
