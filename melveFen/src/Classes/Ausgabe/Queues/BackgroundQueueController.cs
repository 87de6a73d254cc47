/*
 * Shows the background process window modally.
 */
using melveFen.Forms.Background;

namespace melveFen.Classes.Ausgabe.Queues
{
    /// <summary>Opens the background process management (036 CYLATRO_HintergrundprozessVerwaltung).</summary>
    public static class BackgroundQueueController
    {
        public static void Run()
        {
            // The window is disposed as soon as the modal dialog closes.
            using (var oFenster = new BackgroundQueueForm())
            {
                oFenster.ShowDialog();
            }
        }
    }
}
