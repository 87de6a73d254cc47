/*
 * Lets the user pick a time range and a status for log sessions from two drop-down lists and keeps
 * both in step with a LogsitzungFilter object. The constructor fills each combo box with the
 * values of its enum, builds the binder and registers the bindings, then subscribes to selection
 * changes and finally sets the label texts. The private Zeitraum and Status properties convert
 * between the selected EnumValue and the enum value the filter holds. ValueChanged is raised for
 * every selection change in either combo box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using prireTec.BusinessLayer.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using LogsitzungStatus = CYLATRO.Data.Contracts.TransferObjects.Sync.LogsitzungStatus;

namespace melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Sitzungen
{
    /// <summary>
    /// Control zum Filtern von Logsitzungen.
    /// </summary>
    [ToolboxItem(false)]
    public class LogsitzungFilterControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Datenbindung der Daten
        /// </summary>
        private readonly ObjectBinder<LogsitzungFilterControl, LogsitzungFilter> _binder;

        private IContainer components;
        private ErrorProvider errorProvider1;
        private TableLayoutPanel tlpMain;
        private Label lblZeitraum;
        private Label lblStatus;
        private ComboBox cmbZeitraum;
        private ComboBox cmbStatus;

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="LogsitzungFilterControl"/> (<see cref="LogsitzungFilterControl"/>).
        /// </summary>
        public LogsitzungFilterControl()
        {
            this.InitializeComponent();

            // Enum-Datenquellen
            this.cmbZeitraum.DataSource = EnumReader.GetValues<LogsitzungZeitraum>();
            // The data sources must be set before the bindings, because the Zeitraum and Status
            // setters search AlleZeiträume and AlleStatus, and both cast these DataSource values.
            this.cmbStatus.DataSource = EnumReader.GetValues<LogsitzungStatus>();

            // Datenbindungen
            this._binder = new ObjectBinder<LogsitzungFilterControl, LogsitzungFilter>(this, this.errorProvider1);
            // InitializeBindings uses _binder, so the binder has to exist first or Bind would hit
            // a null reference.
            this.InitializeBindings();

            // Auswahländerungen melden, nachdem die Datenbindungen registriert sind.
            this.cmbZeitraum.SelectedIndexChanged += (sender, e) => this.OnValueChanged();
            this.cmbStatus.SelectedIndexChanged += (sender, e) => this.OnValueChanged();

            // Lokalisierungen
            this.InitializeLocalizations();
        }

        /// <summary>
        /// Ereignis das auftritt, wenn sich Eigenschaften des Filters ändern.
        /// </summary>
        public event EventHandler<EventArgs> ValueChanged;

        /// <summary>
        /// Datenquelle des Controls.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LogsitzungFilter DataSource
        {
            // The control keeps no filter of its own; getting and setting both go straight through
            // to the binder.
            get => this._binder.DataSource;
            set => this._binder.DataSource = value;
        }

        /// <summary>
        /// Ausgewählter Zeitraum.
        /// </summary>
        private LogsitzungZeitraum Zeitraum
        {
            // When SelectedItem is not an EnumValue, for example null with nothing selected, the
            // getter reports Woche.
            get => this.cmbZeitraum.SelectedItem is EnumValue selected
                ? (LogsitzungZeitraum)selected.Value
                : LogsitzungZeitraum.Woche;
            // The setter picks the EnumValue whose Value equals the enum's integer value. A value
            // not in the list selects the first entry instead, and First throws on an empty list.
            set => this.cmbZeitraum.SelectedItem =
                this.AlleZeiträume.FirstOrDefault(item => item.Value == (int)value) ?? this.AlleZeiträume.First();
        }

        /// <summary>
        /// Ausgewählter Status.
        /// </summary>
        private LogsitzungStatus Status
        {
            // With no selection, the filter reads Successfull.
            get => this.cmbStatus.SelectedItem is EnumValue selected ? (LogsitzungStatus)selected.Value : LogsitzungStatus.Successfull;
            // The lookup works as for Zeitraum: a value not in the list selects the first entry of
            // the list, not Successfull.
            set => this.cmbStatus.SelectedItem =
                this.AlleStatus.FirstOrDefault(item => item.Value == (int)value) ?? this.AlleStatus.First();
        }

        /// <summary>
        /// Alle verfügbaren Zeiträume.
        /// </summary>
        private System.Collections.Generic.IEnumerable<EnumValue> AlleZeiträume => (System.Collections.Generic.IEnumerable<EnumValue>)this.cmbZeitraum.DataSource;

        /// <summary>
        /// Alle verfügbaren Zustände.
        /// </summary>
        private System.Collections.Generic.IEnumerable<EnumValue> AlleStatus => (System.Collections.Generic.IEnumerable<EnumValue>)this.cmbStatus.DataSource;

        /// <summary>
        /// Löst das <see cref="ValueChanged"/>-Ereignis aus.
        /// </summary>
        protected virtual void OnValueChanged()
        {
            // The null-conditional call makes raising the event harmless when no handler is
            // attached.
            this.ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Bindet die Felder des Controls an die Eigenschaften der Datenquelle.
        /// </summary>
        protected void InitializeBindings()
        {
            // Each call pairs a filter property with this control's private property of the same
            // name, which does the EnumValue conversion.
            this._binder.Bind(data => data.Zeitraum, ctrl => ctrl.Zeitraum, this.cmbZeitraum);
            this._binder.Bind(data => data.Status, ctrl => ctrl.Status, this.cmbStatus);
        }

        /// <inheritdoc/>
        public void InitializeLocalizations()
        {
            this.lblStatus.Text = Resources.ZahlungResources.LogsitzungFilterControl_Label_Status;
            this.lblZeitraum.Text = Resources.ZahlungResources.LogsitzungFilterControl_Label_Zeitraum;
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider created in InitializeComponent, so disposing the
            // container releases it. The child controls are released by base.Dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a table with labels in an auto-sized first column and combo boxes that fill the
        /// second. The third row takes the remaining height. DropDownList allows no free text, so
        /// SelectedItem is either a list entry or null. The fixed label texts set here are replaced
        /// by InitializeLocalizations.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.tlpMain = new TableLayoutPanel();
            this.lblZeitraum = new Label();
            this.lblStatus = new Label();
            this.cmbZeitraum = new ComboBox();
            this.cmbStatus = new ComboBox();
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            //
            // errorProvider1
            //
            this.errorProvider1.ContainerControl = this;
            //
            // tlpMain
            //
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblZeitraum, 0, 0);
            this.tlpMain.Controls.Add(this.lblStatus, 0, 1);
            this.tlpMain.Controls.Add(this.cmbZeitraum, 1, 0);
            this.tlpMain.Controls.Add(this.cmbStatus, 1, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.Size = new Size(150, 150);
            this.tlpMain.TabIndex = 0;
            //
            // lblZeitraum
            //
            this.lblZeitraum.AutoSize = true;
            this.lblZeitraum.Dock = DockStyle.Fill;
            this.lblZeitraum.Location = new Point(3, 0);
            this.lblZeitraum.Name = "lblZeitraum";
            this.lblZeitraum.Size = new Size(51, 27);
            this.lblZeitraum.TabIndex = 0;
            this.lblZeitraum.Text = "Zeitraum:";
            this.lblZeitraum.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblStatus
            //
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = DockStyle.Fill;
            this.lblStatus.Location = new Point(3, 27);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(51, 27);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Status:";
            this.lblStatus.TextAlign = ContentAlignment.MiddleRight;
            //
            // cmbZeitraum
            //
            this.cmbZeitraum.Dock = DockStyle.Fill;
            this.cmbZeitraum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbZeitraum.FormattingEnabled = true;
            this.cmbZeitraum.Location = new Point(60, 3);
            this.cmbZeitraum.Name = "cmbZeitraum";
            this.cmbZeitraum.Size = new Size(87, 21);
            this.cmbZeitraum.TabIndex = 1;
            //
            // cmbStatus
            //
            this.cmbStatus.Dock = DockStyle.Fill;
            this.cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new Point(60, 30);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new Size(87, 21);
            this.cmbStatus.TabIndex = 3;
            //
            // LogsitzungFilterControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "LogsitzungFilterControl";
            ((ISupportInitialize)this.errorProvider1).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
