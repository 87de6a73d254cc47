using melveFen.Forms.Einstellungen.VersandZahlung;

namespace melveFen.Classes.Einstellungen.VersandZahlung
{
    /// <summary>
    /// The management dialog for shipping classes (036's CYLATRO_VersandklassenBearbeiten).
    /// </summary>
    public static class VersandklassenVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new VersandklassenVerwaltung();
            frm.ShowDialog();
        }
    }
}
