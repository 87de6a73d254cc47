// Stand-in: the workstation (printer) settings dialog, until the first commit's Forms/Einstellungen/Ausgabe/Druckerverwaltung (DruckerverwaltungController, DruckerverwaltungForm with Arbeitsplatz/ArbeitsplatzverwaltungAusgabeControl) compiles (it waits on the form print and fax settings records cylatroFormulardruckeinstellung, cylatroFormularfaxeinstellung, the printer model Drucker and the output area's setting controls); 036 is pointed at it then.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.Arbeitsplatz
{
    /// <summary>
    /// The workstation (printer) settings dialog.
    /// </summary>
    public class ArbeitsplatzverwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public void Run()
        {
            using var frm = new Form { Text = nameof(ArbeitsplatzverwaltungController) };
            frm.ShowDialog();
        }
    }
}
