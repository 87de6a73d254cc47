using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using prireTec.Maintenance;
using prireTec.Maintenance.Exceptions;

namespace melveFen.Forms.DBTools
{
    /// <summary>
    /// Backs up the database into a folder of its server (<see cref="DBBackupWorker" />: the integrity check, then the
    /// backup file), the server's backup folder unless another is given here; closes once the backup is made. A forced
    /// backup starts as soon as the dialog shows.
    /// </summary>
    public class BackupDB : Form
    {
        private readonly string _cDatenbank;
        private readonly TextBox txtVerzeichnis;
        private readonly Label lblStatus;

        public BackupDB(string cDatenbank)
        {
            _cDatenbank = cDatenbank;
            Text = "Datenbank sichern: " + cDatenbank;
            Size = new Size(600, 170);
            StartPosition = FormStartPosition.CenterParent;
            txtVerzeichnis = new TextBox { Location = new Point(12, 12), Width = 560 };
            lblStatus = new Label { Location = new Point(12, 45), Width = 560, Height = 40 };
            var btnSichern = new Button { Text = "Sichern", Location = new Point(340, 95), Width = 130 };
            btnSichern.Click += (_, _) => Sichern();
            var btnSchliessen = new Button { Text = "Schließen", Location = new Point(480, 95), Width = 90, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { txtVerzeichnis, lblStatus, btnSichern, btnSchliessen });
            CancelButton = btnSchliessen;
            Load += (_, _) =>
            {
                using (var oServer = Server())
                {
                    txtVerzeichnis.Text = oServer.BackupDirectory;
                }
            };
            Shown += (_, _) =>
            {
                if (ForceBackup)
                {
                    Sichern();
                }
            };
        }

        /// <summary>Whether a backup was made.</summary>
        public bool Success { get; private set; }

        /// <summary>Whether the backup may not be skipped: it starts without being asked for.</summary>
        public bool ForceBackup { get; set; }

        private static DBServer Server()
        {
            return new DBServer(new SqlConnectionStringBuilder(prireTec.DB.conString) { InitialCatalog = "master" });
        }

        private void Sichern()
        {
            try
            {
                using (var oServer = Server())
                {
                    var oWorker = new DBBackupWorker(oServer) { Location = txtVerzeichnis.Text };
                    oWorker.Databases.Add(_cDatenbank);
                    oWorker.ProgressChanged += (_, args) => lblStatus.Text = args.ProgressPercentage + " % " + args.UserState;
                    oWorker.Run();
                }

                Success = true;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex) when (ex is DBIntegrityCheckFailedException || ex is DatabaseException)
            {
                lblStatus.Text = ex.Message;
            }
        }
    }
}
