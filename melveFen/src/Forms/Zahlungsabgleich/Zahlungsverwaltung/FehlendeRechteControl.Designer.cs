using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using privaNix;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung
{
    [ToolboxItem(false)]
    public class FehlendeRechteControl : cylatroUserControl
    {
        private string _bereich;
        private IContainer components;
        private TableLayoutPanel tlpMain;
        private StatusControl statusControl1;

        public FehlendeRechteControl()
        {
            this.InitializeComponent();
            this.statusControl1.Severity = privaNix.StatusSeverity.Error;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Bereich
        {
            get => this._bereich;
            set
            {
                this._bereich = value;
                this.statusControl1.Text = string.Format(Resources.ZahlungResources.FehlendeRechteControl_String_Keine_Rechte, this._bereich);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpMain = new TableLayoutPanel();
            this.statusControl1 = new StatusControl();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpMain.Controls.Add(this.statusControl1, 1, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tlpMain.Size = new Size(904, 732);
            this.tlpMain.TabIndex = 0;
            // 
            // statusControl1
            // 
            this.statusControl1.AutoSize = true;
            this.statusControl1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.statusControl1.Dock = DockStyle.Fill;
            this.statusControl1.Location = new Point(183, 295);
            this.statusControl1.Name = "statusControl1";
            this.statusControl1.Severity = privaNix.StatusSeverity.None;
            this.statusControl1.Size = new Size(536, 140);
            this.statusControl1.TabIndex = 0;
            // 
            // FehlendeRechteControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "FehlendeRechteControl";
            this.Size = new Size(904, 732);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
