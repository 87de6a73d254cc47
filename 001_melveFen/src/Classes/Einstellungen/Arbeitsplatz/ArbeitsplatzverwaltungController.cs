using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Database;
using CYLATRO.Shared;
using melveFen.Classes.Einstellungen.Ausgabe.Arbeitsplatz;
using melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz;
using prireTec;

namespace melveFen.Classes.Einstellungen.Arbeitsplatz
{
    /// <summary>
    /// The workstation management: the printers of the template sets for the signed-in user on this computer.
    /// </summary>
    public class ArbeitsplatzverwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed; saved, the printers are written to the database.
        /// </summary>
        public void Run()
        {
            using (IDatabaseConnection connection = DB.DatabaseConnection())
            {
                var dataSource = new ArbeitsplatzverwaltungDataSource(connection, DruckerRepository.Instance, BenutzerManager.Current.kAngemeldeterBenutzer, EnvironmentHelper.LocalMachineName);
                using (var form = new ArbeitsplatzverwaltungForm { DataSource = dataSource })
                {
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        dataSource.Save();
                    }
                }
            }
        }
    }
}
