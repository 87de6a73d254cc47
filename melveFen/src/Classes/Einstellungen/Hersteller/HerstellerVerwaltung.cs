/*
 * Opens the manufacturer maintenance window as a modal dialog and disposes of it as soon as the
 * dialog closes.
 */
using melveFen.Forms.Einstellungen.Hersteller;

namespace melveFen.Classes.Einstellungen.Hersteller
{
    public static class HerstellerVerwaltung
    {
        /// <summary>Öffnet die Pflege der Hersteller (<see cref="HerstellerForm"/>).</summary>
        public static void Run()
        {
            using (var form = new HerstellerForm())
            {
                form.ShowDialog();
            }
        }
    }
}
