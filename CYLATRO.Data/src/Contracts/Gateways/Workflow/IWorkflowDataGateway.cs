/*
 * Contract for fetching the manual workflow events of a trigger given as a plain int.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;

namespace CYLATRO.Data.Contracts.Gateways.Workflow
{
    public interface IWorkflowDataGateway
    {
        IEnumerable<WorkflowEventDto> GetManuelleEvents(int workflowTrigger);
    }
}
