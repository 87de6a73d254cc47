/*
 * Asynchronously loads the log parent entries that match a filter into a BindingList, and lists
 * the workflows available for filtering.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace melveFen.Workflows.Proxy.Log
{
    public interface IWorkflowLogProxyRepository
    {
        Task<BindingList<IWorkflowLogParentViewModel>> FindAll(IWorkflowLogFilter filter);
        System.Collections.Generic.IList<WorkflowProxy> GetAllPossibleWorkflows();
    }
}
