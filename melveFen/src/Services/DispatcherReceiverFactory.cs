/*
 * Implements IDispatcherReceiverFactory by returning a new WorkflowDispatcherReceiver on each call
 * and passing the synchronous-execution flag through unchanged; the flag defaults to false.
 */
using System.Runtime.CompilerServices;
using cyteVo;
using melveFen.Workflows;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;

namespace melveFen.Services;

public class DispatcherReceiverFactory : IDispatcherReceiverFactory
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDispatcherReceiver CreateWorkflowDispatcherReceiver(bool forceSynchronousExecution = false)
    {
        return new WorkflowDispatcherReceiver(forceSynchronousExecution);
    }
}
