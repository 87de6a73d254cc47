using System;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Background.Resources;

namespace melveFen.Workflows.Proxy.Log.Parent
{
    /// <summary>
    /// A run of a workflow on an object, made of its log entries in the order they were written: the run's date, workflow
    /// and object are those of its first entry.
    /// </summary>
    public class WorkflowLogParentViewModel : IWorkflowLogParentViewModel
    {
        public WorkflowLogParentViewModel(BindingList<IWorkflowLogDetailViewModel> details)
        {
            if (details == null || details.Count == 0)
            {
                throw new ArgumentException(HintergrundProzesseResources.WorkflowLogParentViewModel_WorkflowLogParentViewModel_Die_übergebene_Auflistung_darf_nicht_leer_sein, nameof(details));
            }

            Details = details;
        }

        public DateTime Datum => Details.First().Datum;
        public string Workflow => Details.First().Log.GetStringOrDefault("WorkflowName");
        public string ObjectId => Details.First().Log.cObjectId;
        public BindingList<IWorkflowLogDetailViewModel> Details { get; }
    }
}
