/*
 * Edits a LogsitzungFilter's period and status through two drop-down lists that an ObjectBinder
 * links to the filter via the private Zeitraum and Status properties. The constructor runs in a
 * fixed order: designer controls first, then the enum entry lists, then the binder and its
 * bindings. A selection the user commits in either list raises ValueChanged, and the refresh
 * button calls the filter's Refresh. Dispose releases the designer container, which holds the
 * error provider.
 */
using talteNor.Binding;
using prireTec.BusinessLayer.Logging;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace melveFen.Forms.Logging.Controls.Sitzungen
{
    [ToolboxItem(false)]
    public class LogsitzungFilterControl : privaNix.cylatroUserControl
    {
        public LogsitzungFilterControl()
        {
            InitializeComponent();
            // Both lists must be filled before the binder exists, because the Zeitraum and Status
            // setters look up entries in these lists and fail while they are empty.
            cmbZeitraum.DataSource = EnumReader.GetValues<LogsitzungZeitraum>();
            cmbStatus.DataSource = EnumReader.GetValues<LogsitzungStatus>();

            _binder = new ObjectBinder<LogsitzungFilterControl, LogsitzungFilter>(this, errorProvider1);
            InitializeBindings();
        }

        /// <summary>
        /// Raised only from SelectionChangeCommitted, which fires for user choices, so a selection
        /// the binder sets from the filter does not raise it.
        /// </summary>
        public event EventHandler<EventArgs> ValueChanged;

        #region methods

        /// <summary>
        /// Derived controls can override this to act on a committed change.
        /// </summary>
        protected virtual void OnValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Run once by the constructor; a second call would attach every handler again, so one
        /// click would refresh twice.
        /// </summary>
        protected void InitializeBindings()
        {
            _binder.Bind(data => data.Zeitraum, ctrl => ctrl.Zeitraum, cmbZeitraum);
            _binder.Bind(data => data.Status, ctrl => ctrl.Status, cmbStatus);

            // Without an assigned filter, a click does nothing.
            btnRefresh.Click += (sender, args) => DataSource?.Refresh();

            cmbZeitraum.SelectionChangeCommitted += (sender, args) => OnValueChanged();
            cmbStatus.SelectionChangeCommitted += (sender, args) => OnValueChanged();
        }

        #endregion

        #region properties

        /// <summary>
        /// Hidden keeps the designer from writing the filter object into the form's generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LogsitzungFilter DataSource
        {
            get => _binder.DataSource;
            set => _binder.DataSource = value;
        }

        private LogsitzungZeitraum Zeitraum
        {
            // With nothing selected the getter reports Monat rather than throwing on the cast.
            get => cmbZeitraum.SelectedItem is not null
                ? (LogsitzungZeitraum)((EnumValue)cmbZeitraum.SelectedItem).Value
                : LogsitzungZeitraum.Monat;
            // A value with no matching entry falls back to the first list entry, and First throws
            // if the list is empty.
            set => cmbZeitraum.SelectedItem = AlleZeiträume.FirstOrDefault(item => item.Value == (int)value) ??
                                              AlleZeiträume.First();
        }

        private LogsitzungStatus Status
        {
            // With nothing selected the getter reports Unknown.
            get => cmbStatus.SelectedItem is not null
                ? (LogsitzungStatus)((EnumValue)cmbStatus.SelectedItem).Value
                : LogsitzungStatus.Unknown;
            // Same fallback as Zeitraum: an unmatched value selects the first status entry.
            set => cmbStatus.SelectedItem =
                AlleStatus.FirstOrDefault(item => item.Value == (int)value) ?? AlleStatus.First();
        }

        /// <summary>
        /// The cast holds only while DataSource is the EnumValue list set in the constructor.
        /// </summary>
        private IEnumerable<EnumValue> AlleZeiträume => (IEnumerable<EnumValue>)cmbZeitraum.DataSource;

        /// <summary>
        /// Same cast rule as AlleZeiträume, here for the status list set in the constructor.
        /// </summary>
        private IEnumerable<EnumValue> AlleStatus => (IEnumerable<EnumValue>)cmbStatus.DataSource;

        #endregion

        #region designer

        /// <summary>
        /// Created in the constructor only after both lists are filled, and readonly afterwards.
        /// </summary>
        private readonly ObjectBinder<LogsitzungFilterControl, LogsitzungFilter> _binder;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created by InitializeComponent with the components container, so disposing that
        /// container also disposes this provider.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblZeitraum;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbZeitraum;
        private System.Windows.Forms.ComboBox cmbStatus;
        /// <summary>
        /// Placed in column 2 of row 2 of tlpMain, below the two lists, which span columns 1 and 2.
        /// </summary>
        private System.Windows.Forms.Button btnRefresh;

        /// <summary>
        /// components is null only if InitializeComponent has not run; otherwise disposing it also
        /// releases errorProvider1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            lblZeitraum = new System.Windows.Forms.Label();
            lblStatus = new System.Windows.Forms.Label();
            cmbZeitraum = new System.Windows.Forms.ComboBox();
            cmbStatus = new System.Windows.Forms.ComboBox();
            btnRefresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            tlpMain.SuspendLayout();
            SuspendLayout();
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 3;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.Controls.Add(lblZeitraum, 0, 0);
            tlpMain.Controls.Add(lblStatus, 0, 1);
            tlpMain.Controls.Add(cmbZeitraum, 1, 0);
            tlpMain.Controls.Add(cmbStatus, 1, 1);
            tlpMain.Controls.Add(btnRefresh, 2, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Margin = new Padding(4);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 4;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.Size = new System.Drawing.Size(200, 185);
            tlpMain.TabIndex = 0;
            // 
            // lblZeitraum
            // 
            lblZeitraum.AutoSize = true;
            lblZeitraum.Dock = DockStyle.Fill;
            lblZeitraum.Location = new System.Drawing.Point(4, 0);
            lblZeitraum.Margin = new Padding(4, 0, 4, 0);
            lblZeitraum.Name = "lblZeitraum";
            lblZeitraum.Size = new System.Drawing.Size(68, 32);
            lblZeitraum.TabIndex = 0;
            lblZeitraum.Text = "Zeitraum:";
            lblZeitraum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.Location = new System.Drawing.Point(4, 32);
            lblStatus.Margin = new Padding(4, 0, 4, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(68, 32);
            lblStatus.TabIndex = 2;
            lblStatus.Text = "Status:";
            lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbZeitraum
            // 
            tlpMain.SetColumnSpan(cmbZeitraum, 2);
            cmbZeitraum.Dock = DockStyle.Fill;
            cmbZeitraum.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbZeitraum.FormattingEnabled = true;
            cmbZeitraum.Location = new System.Drawing.Point(80, 4);
            cmbZeitraum.Margin = new Padding(4);
            cmbZeitraum.Name = "cmbZeitraum";
            cmbZeitraum.Size = new System.Drawing.Size(116, 24);
            cmbZeitraum.TabIndex = 1;
            // 
            // cmbStatus
            // 
            tlpMain.SetColumnSpan(cmbStatus, 2);
            cmbStatus.Dock = DockStyle.Fill;
            cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatus.FormattingEnabled = true;
            cmbStatus.Location = new System.Drawing.Point(80, 36);
            cmbStatus.Margin = new Padding(4);
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new System.Drawing.Size(116, 24);
            cmbStatus.TabIndex = 3;
            // 
            // btnRefresh
            // 
            btnRefresh.AutoSize = true;
            btnRefresh.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnRefresh.BackgroundImageLayout = ImageLayout.Center;
            btnRefresh.Dock = DockStyle.Fill;
            btnRefresh.Image = Properties.Resources.refresh;
            btnRefresh.Location = new System.Drawing.Point(175, 67);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(22, 22);
            btnRefresh.TabIndex = 5;
            btnRefresh.UseVisualStyleBackColor = true;
            // 
            // LogsitzungFilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Margin = new Padding(4);
            Name = "LogsitzungFilterControl";
            Size = new System.Drawing.Size(200, 185);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
