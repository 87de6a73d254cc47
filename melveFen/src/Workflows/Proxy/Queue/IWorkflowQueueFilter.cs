/*
 * Filter criteria for the workflow queue with change notification: From, To, Workflow, Benutzer,
 * Status and Ereignis are settable, while Objekt can only be read.
 */
using cyteVo.Core;
using System;
using System.ComponentModel;

namespace melveFen.Workflows.Proxy.Queue
{
    public interface IWorkflowQueueFilter : INotifyPropertyChanged
    {
        DateTime From { get; set; }
        DateTime To { get; set; }
        WorkflowProxy Workflow { get; set; }
        BenutzerProxy Benutzer { get; set; }
        WorkflowQueueStatusProxy Status { get; set; }
        WorkflowObjektProxy Objekt { get; }
        DispatcherEventInfo Ereignis { get; set; }
    }
}
