/*
 * Binds the workflow split button to packages; the object type it returns is Versand, the same one
 * WorkflowToolStripMenuItemPaket queries.
 */
using System.ComponentModel;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;

namespace talteNor
{
    /// <summary>Die Workflow-Ereignisse der Pakete (dbo.tVersand).</summary>
    public class WorkflowSplitButtonPaket : WorkflowSplitButton
    {
        public WorkflowSplitButtonPaket(IContainer oContainer)
            : base(oContainer)
        {
        }

        protected override WorkflowObjectId Objekt => WorkflowObjectId.Versand;
    }
}
