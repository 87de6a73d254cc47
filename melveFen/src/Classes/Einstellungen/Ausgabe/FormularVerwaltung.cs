using melveFen.Ausgabe.Vorlagenverwaltung;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Classes.Einstellungen.Ausgabe
{
    /// <summary>
    /// The template management (036 CYLATRO_FormularVerwaltung): the controller <see cref="Vorlagenverwaltung"/> with
    /// its window, on the template sets and templates of the database the program is logged in to.
    /// </summary>
    public static class FormularVerwaltung
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed; closed with OK, the template sets, their printers and
        /// templates are written to the database.
        /// </summary>
        public static void Run()
        {
            // The data source reads and writes through the program's connection (DB.DatabaseConnection); the controller's
            // own connection serves its design objects and output elements.
            using (var vorlagenverwaltung = new Vorlagenverwaltung { DataSource = new VorlagenverwaltungDataSource(prireTec.DB.DatabaseConnection()) })
            {
                vorlagenverwaltung.ShowDialog();
            }
        }
    }
}
