/*
 * Filter criteria for workflow logs: a From and To range, a workflow and an object id.
 */
using System;

namespace melveFen.Workflows.Proxy.Log
{
    public interface IWorkflowLogFilter
    {
        DateTime From { get; set; }
        DateTime To { get; set; }
        WorkflowProxy Workflow { get; set; }
        string ObjectId { get; set; }
    }
}
