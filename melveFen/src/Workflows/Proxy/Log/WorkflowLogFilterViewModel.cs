/*
 * Holds the log filter's values and raises PropertyChanged when one of them changes, so a bound
 * view sees the new value; the list of workflows is read from the repository once, at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace melveFen.Workflows.Proxy.Log
{
    /// <summary>
    /// The workflow log's filter: the days from and to (the last seven days at first), the workflow (all at first) and
    /// part of the object's id.
    /// </summary>
    public class WorkflowLogFilterViewModel : IWorkflowLogFilterViewModel
    {
        /// <summary>
        /// Both bounds are midnight dates taken when the filter is made: a filter made on the 10th
        /// starts with From on the 3rd and To on the 10th.
        /// </summary>
        private DateTime _from = DateTime.Today.AddDays(-7);
        private DateTime _to = DateTime.Today;
        private WorkflowProxy _workflow;
        private string _objectId = string.Empty;

        public WorkflowLogFilterViewModel(IWorkflowLogProxyRepository repository)
        {
            // The all-workflows entry comes first and is selected at the start, so the filter
            // begins unrestricted.
            var workflows = new List<WorkflowProxy> { new WorkflowProxy() };
            workflows.AddRange(repository.GetAllPossibleWorkflows());
            PossibleWorkflows = workflows;
            _workflow = workflows[0];
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IList<WorkflowProxy> PossibleWorkflows { get; }

        public DateTime From { get => _from; set => Set(ref _from, value); }
        public DateTime To { get => _to; set => Set(ref _to, value); }
        public WorkflowProxy Workflow { get => _workflow; set => Set(ref _workflow, value); }
        public string ObjectId { get => _objectId; set => Set(ref _objectId, value); }

        private void Set<T>(ref T feld, T wert, [CallerMemberName] string name = null)
        {
            // WorkflowProxy overrides no Equals, so its objects compare by reference and only
            // picking another entry notifies; name is the calling property's name.
            if (!Equals(feld, wert))
            {
                feld = wert;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
