using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Database;
using CYLATRO.Shared;
using melveFen.Classes.Einstellungen.Ausgabe.Arbeitsplatz;
using melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz;
using melveFen.Forms.Einstellungen.Waage;
using melveFen.Forms.Einstellungen.Waage.Properties;
using melveFen.Forms.Einstellungen.Waage.SaveLoad;
using prireTec;

namespace melveFen.Classes.Einstellungen.Arbeitsplatz
{
    /// <summary>
    /// The workstation management: the printers of the template sets for the signed-in user on this computer, and the
    /// settings of its scale (kept in the file of <see cref="ScaleSaveLoad"/>).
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
                var dataSource = new ArbeitsplatzverwaltungDataSource(connection, DruckerRepository.Instance, BenutzerManager.Current.kAngemeldeterBenutzer, EnvironmentHelper.LocalOrRemoteMachineName);
                var waageEinstellungen = new ScaleSaveLoad();
                ScaleProperties gespeichert = waageEinstellungen.LoadSettings();
                var waage = new ScaleDatasource
                {
                    Port = gespeichert.Port, Baudrate = gespeichert.Baudrate, Databit = gespeichert.Databit, Stopbit = gespeichert.Stopbit,
                    Parity = gespeichert.Parity, Handshake = gespeichert.Handshake, Command = gespeichert.Command
                };
                using (var form = new ArbeitsplatzverwaltungForm { DataSource = dataSource, WaageDataSource = waage })
                {
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        dataSource.Save();
                        waageEinstellungen.SaveSettings(new ScaleProperties
                        {
                            Port = waage.Port, Baudrate = waage.Baudrate, Databit = waage.Databit, Stopbit = waage.Stopbit,
                            Parity = waage.Parity, Handshake = waage.Handshake, Command = form.WaageBefehl
                        });
                    }
                }
            }
        }
    }
}
