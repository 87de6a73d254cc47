using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.UI
{
    [ToolboxItem(false)]
    public class FinTsAccountDebugControl : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblDebugging;
        private CheckBox cbDebug;
        private CheckBox cbUseScripting;
        private Label lblResync;
        private Button btnReSync;
        private bool _locked;

        public FinTsAccountDebugControl()
        {
            InitializeComponent();
        }

        public event EventHandler<EventArgs> ReSync;

        public bool UseDebug
        {
            get => cbDebug.Checked;
            set
            {
                _locked = true;
                try
                {
                    cbDebug.Checked = value;
                }
                finally
                {
                    _locked = false;
                }
            }
        }

        public bool UseScripting
        {
            get => cbUseScripting.Checked;
            set
            {
                _locked = true;
                try
                {
                    cbUseScripting.Checked = value;
                }
                finally
                {
                    _locked = false;
                }
            }
        }

        private void cbDebug_CheckedChanged(object sender, EventArgs e)
        {
            if (!_locked && cbDebug.Checked)
            {
                var messageService = DiContainer.Instance.GetInstance<IMessageWindowService>();
                var result = messageService.ShowMessage(
                    $"Durch die Aktivierung dieser Option werden Umsatzdetails in die Log-Ausgabe geschrieben. Dadurch werden Umsatzdetails ggf. auch für Nutzer sichtbar, die keinen Zugriff auf das Zahlungsmodul haben und die Größe der Datenbank kann sehr schnell anwachsen.{Environment.NewLine}Aktivieren Sie diese Option daher nur, wenn Sie von einem Mitarbeiter von CYLATRO-Software dazu aufgefordert werden.{Environment.NewLine}Möchten Sie die Option aktivieren?",
                    null, MessageBoxButton.YesNo, MessageBoxIcon.Question, DialogResult.No, false);
                if (result != DialogResult.Yes)
                {
                    UseDebug = false;
                }
            }
        }

        private void cbUseScripting_CheckedChanged(object sender, EventArgs e)
        {
            if (!_locked && cbUseScripting.Checked)
            {
                var messageService = DiContainer.Instance.GetInstance<IMessageWindowService>();
                var result = messageService.ShowMessage(
                    $"Durch die Aktivierung dieser Option wird ein alternativer Weg zum Abruf der Umsätze verwendet. Dieser Weg ist langsamer und kann zu unerwarteten Problemen führen.{Environment.NewLine}Aktivieren Sie diese Option daher nur, wenn Sie von einem Mitarbeiter von CYLATRO-Software dazu aufgefordert werden.{Environment.NewLine}Möchten Sie die Option aktivieren?", 
                    null, MessageBoxButton.YesNo, MessageBoxIcon.Question, DialogResult.No, false);
                if (result != DialogResult.Yes)
                {
                    UseScripting = false;
                }
            }
        }

        private void OnReSync()
        {
            ReSync?.Invoke(this, EventArgs.Empty);
        }

        private void btnReSync_Click(object sender, EventArgs e)
        {
            OnReSync();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            lblDebugging = new Label();
            cbDebug = new CheckBox();
            cbUseScripting = new CheckBox();
            lblResync = new Label();
            btnReSync = new Button();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.BackColor = Color.White;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 145F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lblResync, 0, 3);
            tableLayoutPanel1.Controls.Add(lblDebugging, 0, 0);
            tableLayoutPanel1.Controls.Add(cbDebug, 2, 1);
            tableLayoutPanel1.Controls.Add(cbUseScripting, 2, 2);
            tableLayoutPanel1.Controls.Add(btnReSync, 2, 4);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(20, 0, 0, 0);
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(429, 406);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lblDebugging
            // 
            lblDebugging.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(lblDebugging, 3);
            lblDebugging.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDebugging.Location = new Point(23, 6);
            lblDebugging.Margin = new Padding(3, 6, 0, 6);
            lblDebugging.Name = "lblDebugging";
            lblDebugging.Size = new Size(106, 17);
            lblDebugging.TabIndex = 0;
            lblDebugging.Text = "Problemanalyse";
            // 
            // cbDebug
            // 
            cbDebug.AutoSize = true;
            cbDebug.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbDebug.Location = new Point(188, 32);
            cbDebug.Name = "cbDebug";
            cbDebug.Size = new Size(181, 19);
            cbDebug.TabIndex = 1;
            cbDebug.Text = "Erweiterte Ausgabe aktivieren";
            cbDebug.UseVisualStyleBackColor = true;
            cbDebug.CheckedChanged += cbDebug_CheckedChanged;
            // 
            // cbUseScripting
            // 
            cbUseScripting.AutoSize = true;
            cbUseScripting.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbUseScripting.Location = new Point(188, 57);
            cbUseScripting.Name = "cbUseScripting";
            cbUseScripting.Size = new Size(178, 19);
            cbUseScripting.TabIndex = 3;
            cbUseScripting.Text = "Scripting-Interface aktivieren";
            cbUseScripting.UseVisualStyleBackColor = true;
            cbUseScripting.CheckedChanged += cbUseScripting_CheckedChanged;
            // 
            // lblResync
            // 
            lblResync.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(lblResync, 3);
            lblResync.Dock = DockStyle.Fill;
            lblResync.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblResync.Location = new Point(23, 85);
            lblResync.Margin = new Padding(3, 6, 0, 6);
            lblResync.Name = "lblResync";
            lblResync.Size = new Size(406, 17);
            lblResync.TabIndex = 4;
            lblResync.Text = "Zugang neu synchronisieren";
            // 
            // btnReSync
            // 
            btnReSync.AutoSize = true;
            btnReSync.Dock = DockStyle.Left;
            btnReSync.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnReSync.Location = new Point(188, 111);
            btnReSync.Name = "btnReSync";
            btnReSync.Size = new Size(144, 25);
            btnReSync.TabIndex = 5;
            btnReSync.Text = "Zugang synchronisieren";
            btnReSync.UseVisualStyleBackColor = true;
            btnReSync.Click += btnReSync_Click;
            // 
            // FinTSAccountDebugControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            Controls.Add(tableLayoutPanel1);
            Name = "FinTSAccountDebugControl";
            Size = new Size(429, 406);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
