/*
 * Pairs a repository and a filter with a SimpleDeltaBindingList of queue entries, load and save
 * commands, and an event that asks listeners to reassign the list view datasource.
 */
using System;
using prireTec.Collections;

namespace melveFen.Workflows.Proxy.Queue
{
    public interface IWorkflowQueueViewModel
    {
        IWorkflowQueueProxyRepository Repository { get; set; }
        SimpleDeltaBindingList<WorkflowQueueProxy> Datasource { get; }
        IWorkflowQueueFilterViewModel Filter { get; }
        void loadDatasource();

        void saveInDB();
        event Action ReAssignListviewDatasource;
    }
}
