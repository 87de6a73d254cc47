// Stand-in: the custom field management dialog, until the first commit's Forms/Einstellungen/Freifelder/FreifeldVerwaltungController compiles (it waits on its view FreifeldVerwaltungView, which the first commit does not hold, its view model, the product group controller, the dialog controller base DialogViewControllerBase and SqlTempTableCreator); 036 is pointed at it then.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Einstellungen.Freifelder
{
    /// <summary>
    /// The custom field management dialog.
    /// </summary>
    public static class FreifeldVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(FreifeldVerwaltungController) };
            frm.ShowDialog();
        }
    }
}
