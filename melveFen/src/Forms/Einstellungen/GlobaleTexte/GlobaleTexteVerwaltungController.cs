// Written: opens the management of the global text building blocks (GlobaleTexteVerwaltungView); the first commit does
// not hold this controller, only the screen's texts.
namespace melveFen.Forms.Einstellungen.GlobaleTexte
{
    /// <summary>
    /// The management dialog for global texts.
    /// </summary>
    public static class GlobaleTexteVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new GlobaleTexteVerwaltungView();
            frm.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
        }
    }
}
