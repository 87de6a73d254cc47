/*
 * Loads all customer print texts and the languages in use, then shows the management window for
 * them as a modal dialog over the main window.
 */
using melveFen.Classes.Einstellungen.KundenDrucktexte.Models;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Einstellungen.KundenDrucktexte
{
    /// <summary>
    /// The customer print texts' management (036 CYLATRO_KundenDrucktextverwaltung).
    /// </summary>
    public static class KundenDrucktextVerwaltung
    {
        public static void Run()
        {
            using (var form = new KundenDrucktextVerwaltungForm(KundenDrucktext.AlleLaden(), cylatroSpracheusedList.FindAll()))
            {
                form.ShowDialog(CppConnector.CppConnector.Instance.MainWindow);
            }
        }
    }
}
