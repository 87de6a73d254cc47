/*
 * Adds change notification and a list of workflows offered for selection to the log filter.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace melveFen.Workflows.Proxy.Log
{
    public interface IWorkflowLogFilterViewModel : INotifyPropertyChanged, IWorkflowLogFilter
    {
        IList<WorkflowProxy> PossibleWorkflows { get; }
    }
}
