/*
 * Fetches the gateway's manuelle workflow events for a trigger. It converts the WorkflowTrigger
 * enum value to an int and asks the injected workflow data gateway for the matching events.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.Workflow;
using CYLATRO.Data.Contracts.TransferObjects.Artikel;
using CYLATRO.Data.Contracts.TransferObjects.Artikel.ArtikelSonstiges;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Data.Contracts.TransferObjects.Workflow.Action;
using CYLATRO.Data.Contracts.TransferObjects.Workflow.Condition;
using CYLATRO.Data.Contracts.TransferObjects.Workflow.Condition.ConditionValue;
using CYLATRO.Domain.Contracts.Services.Workflow;
using CYLATRO.Shared.Exceptions;

namespace CYLATRO.Domain.Wawi.Services.Workflow
{
    public class WorkflowService : DomainServiceBase, IWorkflowService
    {
        private readonly IWorkflowDataGateway _workflowDataGateway;

        public WorkflowService(IWorkflowDataGateway workflowDataGateway)
        {
            _workflowDataGateway = workflowDataGateway;
        }

        public IEnumerable<WorkflowEventDto> GetManuelleEvents(WorkflowTrigger workflowTrigger)
        {
            // The cast passes the enum's underlying number, so renumbering WorkflowTrigger members
            // changes which events are requested.
            return _workflowDataGateway.GetManuelleEvents((int) workflowTrigger);
        }
    }
}
