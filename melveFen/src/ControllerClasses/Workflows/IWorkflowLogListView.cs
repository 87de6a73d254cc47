/*
 * Defines an obsolete view listing workflow log detail rows. It raises events to delete given
 * entries or to reload the data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using melveFen.Workflows.Proxy.Log.Detail;

namespace melveFen.ControllerClasses.Workflows;

[Obsolete]
public interface IWorkflowLogListView
{
    BindingList<WorkflowLogDetailViewModel> WorkflowLogDataSource { get; set; }
    event Action<IEnumerable<WorkflowLogDetailViewModel>> DeleteWorkflowLogEntry;
    event Action RefreshDatasource;
}
