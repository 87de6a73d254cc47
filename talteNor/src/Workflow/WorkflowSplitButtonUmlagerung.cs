/*
 * Binds the workflow split button to stock transfers, so a click or the arrow fills its menu with
 * their manual events.
 */
using System.ComponentModel;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;

namespace talteNor
{
    /// <summary>Die Workflow-Ereignisse der Umlagerungen.</summary>
    public class WorkflowSplitButtonUmlagerung : WorkflowSplitButton
    {
        public WorkflowSplitButtonUmlagerung(IContainer oContainer)
            : base(oContainer)
        {
        }

        protected override WorkflowObjectId Objekt => WorkflowObjectId.Umlagerung;
    }
}
