namespace CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices
{
    /// <summary>
    /// What a workflow service did: whether it succeeded, and its message for the workflow log.
    /// </summary>
    public class WorkflowServiceResult
    {
        public WorkflowServiceResult(bool success, string message)
        {
            Success = success;
            Message = message;
        }

        public bool Success { get; }

        public string Message { get; }
    }
}
