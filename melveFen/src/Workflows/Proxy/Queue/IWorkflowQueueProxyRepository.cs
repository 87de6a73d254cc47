/*
 * Asynchronously loads the queue entries that match a filter into a BindingList, and supplies the
 * list of possible values for each filter criterion.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace melveFen.Workflows.Proxy.Queue
{
    public interface IWorkflowQueueProxyRepository
    {
        Task<BindingList<WorkflowQueueProxy>> FindAllByFilter(IWorkflowQueueFilter filter);
        System.Collections.Generic.IList<WorkflowProxy> GetAllPossibleWorkflows();
        System.Collections.Generic.IList<BenutzerProxy> GetAllPossibleBenutzer();
        System.Collections.Generic.IList<WorkflowQueueStatusProxy> GetAllPossibleWorkflowQueueStaus();
        System.Collections.Generic.IList<WorkflowObjektProxy> GetAllPossibleObjekts();
    }
}
