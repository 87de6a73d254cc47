// Stand-in: the management of shipping-data export templates, until 001's VersanddatenExportVorlagenVerwaltungController (the same screen) compiles and 036 calls it.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.ImportExport
{
    /// <summary>
    /// The management of shipping-data export templates.
    /// </summary>
    public static class VersanddatenexportVorlagenVerwaltung
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(VersanddatenexportVorlagenVerwaltung) };
            frm.ShowDialog();
        }
    }
}
