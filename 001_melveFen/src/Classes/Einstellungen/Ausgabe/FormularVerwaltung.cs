// Stand-in: the first commit's template management controller Vorlagenverwaltung (a DialogControllerAsync, whose static
// Run() this is called as) waits on its mail, save and ZUGFeRD dialogs (README); until then this opens its window on its
// data source and saves on OK as that controller does, without the window's actions.
using System.Windows.Forms;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Classes.Einstellungen.Ausgabe
{
    /// <summary>
    /// The template management (036 CYLATRO_FormularVerwaltung).
    /// </summary>
    public static class FormularVerwaltung
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed; closed with OK, the template sets, their printers and
        /// templates are written to the database.
        /// </summary>
        public static void Run()
        {
            // Stand-in: the controller's connection, data source and form, shown and saved as DialogControllerAsync does.
            using (var dataSource = new VorlagenverwaltungDataSource(prireTec.DB.DatabaseConnection()))
            using (var form = new VorlagenverwaltungForm { DataSource = dataSource })
            {
                if (form.ShowDialog(CppConnector.CppConnector.Instance.MainWindow) == DialogResult.OK)
                {
                    dataSource.SyncToDatabase();
                }
            }
        }
    }
}
