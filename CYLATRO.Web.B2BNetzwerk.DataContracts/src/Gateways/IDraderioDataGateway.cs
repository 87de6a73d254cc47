using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Category;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways
{
    /// <summary>
    /// Type of request we received to start a worker task.
    /// </summary>
    public enum FulfillmentWorkerTask
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a named member. A default value matches none of these
        /// tasks.
        /// </summary>
        QueryFulfillmentTasks = 1,
        SupplierOrder,
        StockAdjustment
    }

    /// <summary>
    /// A gateway to access data about the worker on the CYLATRO-DB on the server machine.
    /// </summary>
    public interface IDraderioDataGateway : IB2BDataService
    {
        /// <summary>
        /// Update the worker-logging-table
        /// </summary>
        /// <param name="taskId">id to update the table field <c>StringId</c></param>
        void UpdateTaskId(string taskId, FulfillmentWorkerTask task);

        /// <summary>
        /// Gets the task id that is given in the worker-logging-table
        /// </summary>
        /// <returns>null if not found or the string if one is provided in the database</returns>
        string GetLastStringTaskId(FulfillmentWorkerTask task);
        /// <summary>
        /// Exposes the raw connection string of the server database to callers.
        /// </summary>
        string GetConnectionString();

        /// <summary>
        /// Get a log-object for the xml-file out of a <see cref="DbLogItem"/>
        /// </summary>
        /// <param name="dbLogItem">log-information from the database</param>
        /// <returns>log-object for the cylatro-xml-file.</returns>
        TransferObjects.cylatroFulfillmentLogForXml ConvertLogToString(DbLogItem dbLogItem);
        /// <summary>
        /// Reads for the given jfpid the product.
        /// </summary>
        /// <param name="jfpid">jfpid product</param>
        /// <returns>ProductDto or null if not found</returns>
        Fulfillment.ProductDto GetFulfillmentProduct(string jfpid);
        /// <summary>
        /// Filtered by session id given as a string. An unknown session presumably yields an empty
        /// or null list depending on the implementation.
        /// </summary>
        List<string> GetAdjustmentLogs(string sessionId);
        /// <summary>
        /// Checks by jfpid alone, without loading the product as GetFulfillmentProduct does.
        /// </summary>
        bool ExistJallaZa(string jfpid);
    }
}
