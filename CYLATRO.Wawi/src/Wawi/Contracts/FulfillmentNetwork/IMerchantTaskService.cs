using System;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

namespace CYLATRO.Wawi.Contracts.FulfillmentNetwork
{
    /// <summary>
    /// Runs the tasks that the fulfillment network hands to this installation.
    /// </summary>
    public interface IMerchantTaskService
    {
        /// <summary>
        /// Receives the log entries that the task handlers write.
        /// </summary>
        Action<DbLogItem> Log { get; set; }

        TaskWorkerResult ProcessTask(IFulfillmentNetworkApi fulfillmentNetworkApi, MerchantTask merchantTask);
    }
}
