/*
 * Binds the workflow split button to supplier orders; the base class queries this type's manual
 * events once, on first use, and keeps them.
 */
using System.ComponentModel;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;

namespace talteNor
{
    /// <summary>Die Workflow-Ereignisse der Lieferantenbestellungen.</summary>
    public class WorkflowSplitButtonLieferantenbestellung : WorkflowSplitButton
    {
        public WorkflowSplitButtonLieferantenbestellung(IContainer oContainer)
            : base(oContainer)
        {
        }

        protected override WorkflowObjectId Objekt => WorkflowObjectId.Lieferantenbestellung;
    }
}
