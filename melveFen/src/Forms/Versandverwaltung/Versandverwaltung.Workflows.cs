using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using melveFen.Workflows;
using melveFen.Workflows.Services;
using talteNor.Actions;

namespace melveFen.Forms.Versandverwaltung;

/// <summary>
/// The manual workflows of the delivery note list (in no file of the first commit; written as the sales area runs those of
/// its lists, VerkaufsverwaltungController.WorkflowAusfuehren): the event the user chose at the notes' or the packages'
/// workflow button runs on each chosen note or package.
/// </summary>
public partial class Versandverwaltung
{
    private void ActionLieferscheinWorkflowAusfuehrenOnRun(object sender, ActionRunEventArgs<WorkflowItems> args)
    {
        WorkflowAusfuehren(args.Element, new CustomWorkflowService(WorkflowObjectId.Lieferschein));
    }

    private void ActionPaketWorkflowAusfuehrenOnRun(object sender, ActionRunEventArgs<WorkflowItems> args)
    {
        WorkflowAusfuehren(args.Element, new CustomWorkflowService(WorkflowObjectId.Versand));
    }

    /// <summary>
    /// Without the right to run workflows by hand the user is told so and nothing runs; else the event runs on each object,
    /// then the lists reload, so that what the workflows changed shows.
    /// </summary>
    private void WorkflowAusfuehren(WorkflowItems workflowItems, CustomWorkflowService workflowService)
    {
        if (!workflowService.CheckRecht())
        {
            _messageWindowService.ShowMissingAccessAuthorization(BenutzerRecht.Workflows_ausvorgang);
            return;
        }

        workflowService.ExecuteCustomWorkflow(workflowItems.DispatcherEventInfoId, workflowItems.ObjektPks);
        RefreshView();
    }
}
