using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using prireTec.Maintenance;

namespace melveFen.Forms.DBTools
{
    /// <summary>
    /// Closes the other connections to the database (<see cref="DBServer.CloseAllConnectionsToDatabase" />: their running
    /// commands are rolled back) after the user asked for it.
    /// </summary>
    public class CloseDbConnectionsForm : Form
    {
        private readonly string _cDatenbank;
        private readonly Label lblStatus;

        public CloseDbConnectionsForm(string cDatenbank)
        {
            _cDatenbank = cDatenbank;
            Text = "Verbindungen trennen: " + cDatenbank;
            Size = new Size(600, 150);
            StartPosition = FormStartPosition.CenterParent;
            lblStatus = new Label
            {
                Location = new Point(12, 12), Width = 560, Height = 45,
                Text = "Alle anderen Verbindungen zur Datenbank " + cDatenbank + " werden getrennt, ihre laufenden Befehle zurückgenommen."
            };
            var btnTrennen = new Button { Text = "Trennen", Location = new Point(340, 75), Width = 130 };
            btnTrennen.Click += (_, _) => Trennen();
            var btnSchliessen = new Button { Text = "Schließen", Location = new Point(480, 75), Width = 90, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblStatus, btnTrennen, btnSchliessen });
            CancelButton = btnSchliessen;
        }

        private void Trennen()
        {
            // Through master, so that this program's own connection does not hold the database.
            using (var oServer = new DBServer(new SqlConnectionStringBuilder(prireTec.DB.conString) { InitialCatalog = "master" }))
            {
                oServer.CloseAllConnectionsToDatabase(_cDatenbank);
            }

            lblStatus.Text = "Die anderen Verbindungen zur Datenbank " + _cDatenbank + " wurden getrennt.";
        }
    }
}
