using System;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Proxy.Log
{
    /// <summary>
    /// One entry of a workflow run in the log: its place in the run, when it was written, the action, level and message.
    /// </summary>
    public interface IWorkflowLogDetailViewModel
    {
        int Sort { get; }
        DateTime Datum { get; }
        string Aktion { get; }
        evneRellog.LogLevel Level { get; }
        string Message { get; }
        /// <summary>The entry as read, with the workflow's name that the log's query joins (WorkflowName).</summary>
        evneRellog Log { get; }
    }
}
