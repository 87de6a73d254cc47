using cyteVo;

namespace CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks
{
    /// <summary>
    /// Creates the receivers of the events at objects that the core starts, e.g. the workflow engine.
    /// </summary>
    public interface IDispatcherReceiverFactory
    {
        /// <summary>The workflow engine; with forceSynchronousExecution it runs the workflows at once.</summary>
        IDispatcherReceiver CreateWorkflowDispatcherReceiver(bool forceSynchronousExecution = false);
    }
}
