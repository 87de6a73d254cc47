namespace talteNor
{
    partial class cylatroListViewSelectAll
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblUeberschrift = new System.Windows.Forms.Label();
            this.pbAusgewaehlt = new System.Windows.Forms.ProgressBar();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUeberschrift
            // 
            this.lblUeberschrift.AutoSize = true;
            this.lblUeberschrift.Location = new System.Drawing.Point(13, 13);
            this.lblUeberschrift.Name = "lblUeberschrift";
            this.lblUeberschrift.Size = new System.Drawing.Size(251, 13);
            this.lblUeberschrift.TabIndex = 0;
            this.lblUeberschrift.Text = "Hole Datensatz (00000/00000) aus der Datenbank.";
            // 
            // pbAusgewaehlt
            // 
            this.pbAusgewaehlt.Location = new System.Drawing.Point(12, 29);
            this.pbAusgewaehlt.Name = "pbAusgewaehlt";
            this.pbAusgewaehlt.Size = new System.Drawing.Size(294, 23);
            this.pbAusgewaehlt.TabIndex = 1;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(229, 58);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 0;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // cylatroListViewSelectAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 88);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.pbAusgewaehlt);
            this.Controls.Add(this.lblUeberschrift);
            this.MaximumSize = new System.Drawing.Size(332, 126);
            this.MinimumSize = new System.Drawing.Size(332, 126);
            this.Name = "cylatroListViewSelectAll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hole Datensätze aus DB";
            this.Shown += new System.EventHandler(this.cylatroListViewSelectAll_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cylatroListViewSelectAll_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUeberschrift;
        private System.Windows.Forms.ProgressBar pbAusgewaehlt;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}
