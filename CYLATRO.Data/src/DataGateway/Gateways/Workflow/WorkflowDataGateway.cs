using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.Workflow;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Workflow
{
    /// <summary>
    /// The events that users start by hand (dbo.tWorkflowEvent), per object kind (the workflow trigger, tWorkflow.nObjekt).
    /// </summary>
    public class WorkflowDataGateway : DataGatewayBase, IWorkflowDataGateway
    {
        public WorkflowDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        public IEnumerable<WorkflowEventDto> GetManuelleEvents(int workflowTrigger) =>
            Query<WorkflowEventDto>("SELECT nEvent AS Id, cDisplayName AS Name FROM dbo.tWorkflowEvent WHERE nObjekt = @nObjekt ORDER BY cDisplayName",
                new { nObjekt = workflowTrigger });
    }
}
