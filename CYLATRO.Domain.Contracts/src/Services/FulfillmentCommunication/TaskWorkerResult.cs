/*
 * Response from a fulfillment task worker that adds a success flag and a task id to ResponseBase.
 */
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

namespace CYLATRO.Domain.Contracts.Services.FulfillmentCommunication
{
    public class TaskWorkerResult : ResponseBase
    {
        public bool Success { get; set; }
        
        public string TaskId { get; set; }
    }
}
