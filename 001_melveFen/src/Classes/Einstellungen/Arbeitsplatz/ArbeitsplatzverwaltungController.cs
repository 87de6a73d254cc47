using melveFen.Forms.Einstellungen.Ausgabe.Druckerverwaltung;

namespace melveFen.Classes.Einstellungen.Arbeitsplatz
{
    /// <summary>
    /// The workstation settings as the main program opens them (036 CYLATRO_Druckerverwaltung): the print and fax
    /// settings of every form for the logged-in user at this workstation, in the first commit's
    /// <see cref="DruckerverwaltungController" />. The output tab of the newer output system
    /// (ArbeitsplatzverwaltungAusgabeControl, on its template sets) stays out with that system.
    /// </summary>
    public class ArbeitsplatzverwaltungController
    {
        /// <summary>
        /// Opens the dialog, with its OK button (it saves), and returns when it is closed.
        /// </summary>
        public void Run()
        {
            new DruckerverwaltungController(true).run();
        }
    }
}
