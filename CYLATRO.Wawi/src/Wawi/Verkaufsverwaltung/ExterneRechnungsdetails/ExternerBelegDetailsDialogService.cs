// Stand-in: the details dialog of an external receipt; the first commit does not hold this screen. It opens a plain
// window titled with the dialog's name and the receipt's key.
using System.Windows.Forms;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ExterneRechnungsdetails;

namespace CYLATRO.Wawi.Verkaufsverwaltung.ExterneRechnungsdetails
{
    public class ExternerBelegDetailsDialogService : IExternerBelegDetailsDialogService
    {
        // Stand-in: a plain window.
        public void ShowExternenBeleg(int kExternerBeleg)
        {
            using (var fenster = new Form { Text = "Externer Beleg: " + kExternerBeleg, StartPosition = FormStartPosition.CenterParent })
            {
                fenster.ShowDialog();
            }
        }
    }
}
