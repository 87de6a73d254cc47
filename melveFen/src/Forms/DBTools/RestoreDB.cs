/*
 * Restores one database from a backup file whose path is typed into the text box or picked in a
 * file dialog. The restore button asks for confirmation, then connects to the server through
 * master, closes the other connections to the target database and runs a restore worker whose
 * progress goes into the status label. On success it sets SomethingHasBeenRestored for the caller
 * to read after the dialog closes. A restore failure is shown in the label with each collected
 * error message.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using prireTec.Maintenance;
using prireTec.Maintenance.Exceptions;

namespace melveFen.Forms.DBTools
{
    /// <summary>
    /// Restores a database from a backup file of its server (<see cref="DBRestoreWorker" />), replacing it; the file is
    /// given or chosen here.
    /// </summary>
    public class RestoreDB : Form
    {
        private readonly string _cDatenbank;
        private readonly TextBox txtSicherung;
        private readonly Label lblStatus;

        public RestoreDB(string cDatenbank)
            : this(cDatenbank, null)
        {
        }

        public RestoreDB(string cDatenbank, string cSicherung)
        {
            _cDatenbank = cDatenbank;
            Text = "Datenbank wiederherstellen: " + cDatenbank;
            Size = new Size(600, 170);
            StartPosition = FormStartPosition.CenterParent;
            // A null backup path leaves the box empty, and the restore later uses whatever text
            // the box holds.
            txtSicherung = new TextBox { Text = cSicherung ?? string.Empty, Location = new Point(12, 12), Width = 470 };
            var btnAuswahl = new Button { Text = "...", Location = new Point(490, 10), Width = 80 };
            btnAuswahl.Click += (_, _) => SicherungWaehlen();
            lblStatus = new Label { Location = new Point(12, 45), Width = 560, Height = 40 };
            var btnWiederherstellen = new Button { Text = "Wiederherstellen", Location = new Point(340, 95), Width = 130 };
            btnWiederherstellen.Click += (_, _) => Wiederherstellen();
            var btnSchliessen = new Button { Text = "Schließen", Location = new Point(480, 95), Width = 90, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { txtSicherung, btnAuswahl, lblStatus, btnWiederherstellen, btnSchliessen });
            CancelButton = btnSchliessen;
        }

        /// <summary>Whether a backup was restored.</summary>
        public bool SomethingHasBeenRestored { get; private set; }

        private void SicherungWaehlen()
        {
            using (var dialog = new OpenFileDialog { Filter = "Sicherungen (*.bak)|*.bak|Alle Dateien (*.*)|*.*", FileName = txtSicherung.Text })
            {
                // Cancelling the dialog keeps the current text.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtSicherung.Text = dialog.FileName;
                }
            }
        }

        private void Wiederherstellen()
        {
            // Any answer other than Yes ends here, before the server is touched or the flag is
            // set.
            if (MessageBox.Show(this, "Die Datenbank " + _cDatenbank + " wird durch die Sicherung ersetzt. Fortfahren?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // Through master, so that no connection of this program holds the database.
                using (var oServer = new DBServer(new SqlConnectionStringBuilder(prireTec.DB.conString) { InitialCatalog = "master" }))
                {
                    // Other sessions are cut before the worker starts, because the restore
                    // replaces the database they would otherwise still hold.
                    oServer.CloseAllConnectionsToDatabase(_cDatenbank);
                    var oWorker = new DBRestoreWorker(oServer);
                    // Each report is shown as the percentage and the state, so 40 with a state
                    // text gives "40 % " followed by that text.
                    oWorker.ProgressChanged += (_, args) => lblStatus.Text = args.ProgressPercentage + " % " + args.UserState;
                    oWorker.Run(txtSicherung.Text, _cDatenbank);
                }

                // Only reached when Run returns, so a failure exception leaves the flag false.
                SomethingHasBeenRestored = true;
                lblStatus.Text = "Die Datenbank " + _cDatenbank + " wurde wiederhergestellt.";
            }
            catch (DBRestoreFailedException ex)
            {
                // The exception message comes first, then each collected error message on its own
                // line.
                lblStatus.Text = ex.Message + Environment.NewLine + string.Join(Environment.NewLine, ex.Errors.Select(e => e.Message));
            }
        }
    }
}
