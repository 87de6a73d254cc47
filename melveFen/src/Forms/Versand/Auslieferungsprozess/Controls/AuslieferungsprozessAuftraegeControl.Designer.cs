using System.Windows.Forms;

namespace melveFen.Forms.Versand.Auslieferungsprozess.Controls
{
    partial class AuslieferungsprozessAuftraegeControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox = new GroupBox();
            this.tvAuftraege = new TreeView();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();

            this.groupBox.Controls.Add(this.tvAuftraege);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(91, 135);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Aufträge";

            this.tvAuftraege.Dock = DockStyle.Fill;
            this.tvAuftraege.Location = new System.Drawing.Point(3, 16);
            this.tvAuftraege.Name = "tvAuftraege";
            this.tvAuftraege.Size = new System.Drawing.Size(85, 116);
            this.tvAuftraege.TabIndex = 0;
            this.tvAuftraege.AfterSelect += new TreeViewEventHandler(this.tvAuftraege_AfterSelect);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "AuslieferungsprozessAuftraegeControl";
            this.Size = new System.Drawing.Size(91, 135);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private GroupBox groupBox;
        private TreeView tvAuftraege;
    }
}
