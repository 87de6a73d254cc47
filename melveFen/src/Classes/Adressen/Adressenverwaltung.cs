// Stand-in: the delivery address management dialog of a customer; the first commit does not hold this screen.
using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Adressen
{
    /// <summary>
    /// The delivery address management dialog of a customer.
    /// </summary>
    public static class Adressenverwaltung
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run(cylatroKunde kunde)
        {
            using var frm = new Form { Text = nameof(Adressenverwaltung) };
            frm.ShowDialog();
        }
    }
}
