namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols
{
    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

    using ResponseBase = CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response.ResponseBase;

    /// <summary>
    /// Plain response for worker calls; all defaults come from ResponseBase.
    /// </summary>
    public class WorkerResponse : ResponseBase
    {
        public WorkerResponse()
        {
        }
    }

    /// <summary>
    /// Response, wenn ein worker Job noch durchgeführt wird
    /// </summary>
    public class BusyWorkerResponse : WorkerResponse
    {
        /// <summary>
        /// Result stays Success and Proceed stays Proceed; only the shown error text marks the worker as
        /// busy.
        /// </summary>
        public BusyWorkerResponse()
        {
            this.ShowError = "Worker arbeitet noch";
        }
    }
}
