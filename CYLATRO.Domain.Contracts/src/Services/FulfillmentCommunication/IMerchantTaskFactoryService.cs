using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

namespace CYLATRO.Domain.Contracts.Services.FulfillmentCommunication
{
    /// <summary>
    /// Der TaskFactory Service ist dazu da, einen entsprechenden TaskWorker zurückzugeben, damit die ÜbergabeTasks vom Fulfillmentconnector ausgeführt werden können.
    /// </summary>
    public interface IMerchantTaskFactoryService : IDomainService
    {
        /// <summary>
        /// Gibt je nach übergebenen TaskType den entsprechenden TaskWorker zurück.
        /// </summary>
        /// <param name="taskType"></param>
        /// <returns></returns>
        IFulfillmentTaskService GetTaskWorker(TaskType taskType);
    }
}
