using System.Collections.Generic;
using cyteVo;
using melveFen.Workflows.Core;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Rechteverwaltung;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;

namespace melveFen.Workflows.Services;

/// <summary>
/// Runs the user-defined (manual) workflow events of one kind of workflow object on objects the user picked.
/// </summary>
public class CustomWorkflowService : ICustomWorkflowService
{
    private readonly int _objektId;

    /// <summary>
    /// objektId is the kind of workflow object (the key evneRelObjektList registers its objects under).
    /// </summary>
    public CustomWorkflowService(int objektId)
    {
        _objektId = objektId;
    }

    /// <summary>
    /// The lists name the kind of workflow object as a <see cref="WorkflowObjectId"/>.
    /// </summary>
    public CustomWorkflowService(WorkflowObjectId objektId)
        : this((int)objektId)
    {
    }

    /// <summary>
    /// Whether the logged-in user may run workflows by hand.
    /// </summary>
    public bool CheckRecht()
    {
        return Rechte.Instance.CheckRecht(BenutzerRecht.Workflows_ausvorgang);
    }

    /// <summary>
    /// Raises the event on each object in the given order, duplicates included. The notification of cyteVo carries no
    /// custom data, so customNotificationData is not passed on.
    /// </summary>
    public void ExecuteCustomWorkflow(int customEvent, IList<int> objektPksList, CustomNotificationData customNotificationData = null)
    {
        foreach (int objektPk in objektPksList)
        {
            evneRelAktionen.doWorkflow(_objektId, objektPk, customEvent);
        }
    }

    public int ShowEventSelector()
    {
        using var selector = new CustomWorkflowEventSelector(_objektId);
        selector.ShowDialog(CppConnector.Instance.MainWindow);
        return selector.EventId;
    }
}
