using System.Windows.Forms;
using melveFen.Forms.Workflows;
using melveFen.Forms.Workflows.Resources;
using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.ControllerClasses.Workflows
{
    /// <summary>
    /// The workflow management dialog.
    /// </summary>
    public static class WorkflowVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed; while all workflows are switched off (global settings), it
        /// says so instead.
        /// </summary>
        public static void Run()
        {
            if (new WawiOptions().WorkflowsDeaktivieren)
            {
                MessageBox.Show(WorkflowVerwaltungResources.WorkflowVerwaltung_Disabled_Content, WorkflowVerwaltungResources.WorkflowVerwaltung_Disabled_Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            using var frm = new WorkflowVerwaltung();
            frm.ShowDialog();
        }
    }
}
