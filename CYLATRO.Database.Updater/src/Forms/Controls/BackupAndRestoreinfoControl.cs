/*
 * Shows three stacked elements: the name of the database being updated, a progress bar and a
 * status line. The name follows the SourceMandant of the UpdateInfo given as Datasource, through
 * the binder. Progress and status are set directly through their properties.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Database.Update.Abstraction.Models;
using talteNor.Binding;

namespace CYLATRO.Database.Updater.Forms.Controls
{
    /// <summary>
    /// Zeigt den Fortschritt von Sicherung und Wiederherstellung der Datenbank, die gerade aktualisiert wird.
    /// </summary>
    public class BackupAndRestoreinfoControl : UserControl
    {
        private readonly ObjectBinder<BackupAndRestoreinfoControl, UpdateInfo> _binder;
        private readonly Label _lblDatenbankName = new Label { AutoSize = true, Dock = DockStyle.Top, Name = "lblDatenbankName" };
        private readonly ProgressBar _progressBar = new ProgressBar { Dock = DockStyle.Top, Name = "progressBar", Maximum = 100 };
        private readonly Label _lblStatus = new Label { AutoSize = true, Dock = DockStyle.Top, Name = "lblStatus" };

        public BackupAndRestoreinfoControl()
        {
            // Top-docked controls stack in reverse order of adding, so the database name ends up
            // on top, the bar below it and the status last.
            Controls.Add(_lblStatus);
            Controls.Add(_progressBar);
            Controls.Add(_lblDatenbankName);
            // The binder starts with no data source; the Datasource property hands it the
            // UpdateInfo later.
            _binder = new ObjectBinder<BackupAndRestoreinfoControl, UpdateInfo>(this, null);
            _binder.Bind(ds => ds.SourceMandant, ctrl => ctrl.DatenbankName);
        }

        /// <summary>
        /// Hidden keeps the designer from writing these run-time values into form code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UpdateInfo Datasource
        {
            get => _binder.DataSource;
            set => _binder.DataSource = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DatenbankName
        {
            get => _lblDatenbankName.Text;
            set => _lblDatenbankName.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ProgressBar
        {
            get => _progressBar.Value;
            // The bar's range is 0 to 100; the ProgressBar control throws for any value outside
            // it.
            set => _progressBar.Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Status
        {
            get => _lblStatus.Text;
            set => _lblStatus.Text = value;
        }
    }
}
