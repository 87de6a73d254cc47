/*
 * Binds the workflow split button to orders, so its menu lists the events users fire by hand on
 * orders.
 */
using System.ComponentModel;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;

namespace talteNor
{
    /// <summary>Die Workflow-Ereignisse der Aufträge.</summary>
    public class WorkflowSplitButtonAuftrag : WorkflowSplitButton
    {
        public WorkflowSplitButtonAuftrag(IContainer oContainer)
            : base(oContainer)
        {
        }

        protected override WorkflowObjectId Objekt => WorkflowObjectId.Auftrag;
    }
}
