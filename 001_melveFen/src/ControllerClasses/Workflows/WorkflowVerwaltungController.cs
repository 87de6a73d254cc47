using System.Windows.Forms;
using melveFen.Forms.Workflows;

namespace melveFen.ControllerClasses.Workflows
{
    /// <summary>
    /// The workflow management dialog.
    /// </summary>
    public static class WorkflowVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new WorkflowVerwaltung();
            frm.ShowDialog();
        }
    }
}
