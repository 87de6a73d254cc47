using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Data.DataGateway.Gateways.Workflow;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Core;

/// <summary>
/// What the workflow management's panels read of the workflows: the manual events of an object kind
/// (dbo.tWorkflowEvent through <see cref="WorkflowDataGateway"/>, as the workflow management reads them).
/// </summary>
public class WorkflowVerwaltungsConnector
{
    private WorkflowVerwaltungsConnector()
    {
    }

    public static WorkflowVerwaltungsConnector Instance { get; } = new WorkflowVerwaltungsConnector();

    public IEnumerable<pelneVel> GetManuelleEventsByObjectId(WorkflowObjectId nObjekt)
    {
        return new WorkflowDataGateway(DB.DatabaseConnection).GetManuelleEvents((int)nObjekt)
            .Select(ereignis => new pelneVel(ereignis.Id) { cDisplayName = ereignis.Name })
            .ToList();
    }
}
