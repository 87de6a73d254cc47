// Stand-in: the workflow management dialog; the first commit does not hold this screen.
using System.Windows.Forms;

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
            using var frm = new Form { Text = nameof(WorkflowVerwaltungController) };
            frm.ShowDialog();
        }
    }
}
