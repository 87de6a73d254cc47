/*
 * Bundles the repository, the filter view model and a BindingList of parent workflow entries, with
 * loadDatasource as the load command.
 */
using System.ComponentModel;

namespace melveFen.Workflows.Proxy.Log
{
    public interface IWorkflowLogViewModel
    {
        IWorkflowLogProxyRepository Repository { get; set; }
        IWorkflowLogFilterViewModel Filter { get; }
        BindingList<IWorkflowLogParentViewModel> ParentWorflowList { get; }
        void loadDatasource();
    }
}
