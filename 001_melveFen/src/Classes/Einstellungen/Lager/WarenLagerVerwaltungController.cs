// Stand-in: the controller of the warehouse management (its dialog, Forms/WarenLagerVerwaltung/WarenLagerVerwaltung/WarenLagerVerwaltung.cs, is not in the build yet); the first commit does not hold this controller.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.Lager
{
    public class WarenLagerVerwaltungController
    {
        // Stand-in: the WMS opens the warehouse management for the warehouse it works in; the stand-in window shows none.
        public WarenLagerVerwaltungController(int kWarenLager)
        {
            Run();
        }

        public static void Run()
        {
            using (var oForm = new Form { Text = nameof(WarenLagerVerwaltungController) })
            {
                oForm.ShowDialog();
            }
        }
    }
}
