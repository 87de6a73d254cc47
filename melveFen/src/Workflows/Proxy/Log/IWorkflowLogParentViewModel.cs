using System;
using System.ComponentModel;

namespace melveFen.Workflows.Proxy.Log
{
    /// <summary>
    /// One run of a workflow on an object in the log, with its entries in the order they were written.
    /// </summary>
    public interface IWorkflowLogParentViewModel
    {
        /// <summary>When the run began (its first entry).</summary>
        DateTime Datum { get; }
        string Workflow { get; }
        /// <summary>The object the workflow ran on.</summary>
        string ObjectId { get; }
        BindingList<IWorkflowLogDetailViewModel> Details { get; }
    }
}
