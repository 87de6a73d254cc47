/*
 * Binds the workflow split button to delivery notes, so its menu offers the events users trigger
 * by hand on delivery notes.
 */
using System.ComponentModel;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;

namespace talteNor
{
    /// <summary>Die Workflow-Ereignisse der Lieferscheine.</summary>
    public class WorkflowSplitButtonLieferschein : WorkflowSplitButton
    {
        public WorkflowSplitButtonLieferschein(IContainer oContainer)
            : base(oContainer)
        {
        }

        protected override WorkflowObjectId Objekt => WorkflowObjectId.Lieferschein;
    }
}
