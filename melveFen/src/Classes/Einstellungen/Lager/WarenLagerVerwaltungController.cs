using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.Lager
{
    /// <summary>
    /// The controller of the warehouse management: it opens the list of the warehouses
    /// (Forms/WarenLagerVerwaltung/WarenLagerVerwaltung/WarenLagerVerwaltung.cs).
    /// </summary>
    public class WarenLagerVerwaltungController
    {
        /// <summary>Opens the warehouse management from the warehouse the caller works in (the WMS).</summary>
        public WarenLagerVerwaltungController(int kWarenLager)
        {
            Run();
        }

        /// <summary>Opens the warehouse management on the warehouse that a fulfilment log entry names (001 Forms/TorveTo's log).</summary>
        public WarenLagerVerwaltungController(int kWarenLager, bool bearbeiten)
            : this(kWarenLager)
        {
        }

        /// <summary>Shows the warehouse management until the user closes it.</summary>
        public static void Run()
        {
            using (Form oForm = new Forms.WarenLagerVerwaltung.WarenLagerVerwaltung.WarenLagerVerwaltung())
            {
                oForm.ShowDialog();
            }
        }
    }
}
