/*
 * Extends the queue filter with the choices a view offers for each criterion: Benutzer, statuses,
 * workflows and objects as IList, and events as a BindingList.
 */
using prireTec.Collections;
using cyteVo.Core;
using System.Collections.Generic;
using System.ComponentModel;

namespace melveFen.Workflows.Proxy.Queue
{
    public interface IWorkflowQueueFilterViewModel : IWorkflowQueueFilter, INotifyPropertyChanged
    {
        IList<BenutzerProxy> PossibleBenutzerList { get; }
        IList<WorkflowQueueStatusProxy> PossibleStatusesList { get; }
        IList<WorkflowProxy> PossibleWorkflowsList { get; }
        IList<WorkflowObjektProxy> PossibleObjektsList { get; }
        BindingList<DispatcherEventInfo> PossibleEventsList { get; }
    }
}
