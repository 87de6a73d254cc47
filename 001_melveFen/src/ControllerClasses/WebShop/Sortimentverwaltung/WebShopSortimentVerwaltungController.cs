// Stand-in: the web shop assortment management dialog; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.WebShop.Sortimentverwaltung
{
    /// <summary>
    /// The web shop assortment management dialog.
    /// </summary>
    public static class WebShopSortimentVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(WebShopSortimentVerwaltungController) };
            frm.ShowDialog();
        }
    }
}
