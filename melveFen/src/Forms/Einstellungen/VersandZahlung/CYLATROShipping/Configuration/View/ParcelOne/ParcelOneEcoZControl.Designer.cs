namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    partial class ParcelOneEcoZControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpEcoZ = new System.Windows.Forms.TableLayoutPanel();
            this.cbxPackageElimination = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tlpEcoZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpEcoZ
            // 
            this.tlpEcoZ.ColumnCount = 1;
            this.tlpEcoZ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEcoZ.Controls.Add(this.cbxPackageElimination, 0, 0);
            this.tlpEcoZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEcoZ.Location = new System.Drawing.Point(0, 0);
            this.tlpEcoZ.Name = "tlpEcoZ";
            this.tlpEcoZ.RowCount = 2;
            this.tlpEcoZ.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEcoZ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEcoZ.Size = new System.Drawing.Size(147, 26);
            this.tlpEcoZ.TabIndex = 3;
            // 
            // cbxPackageElimination
            // 
            this.cbxPackageElimination.AutoSize = true;
            this.cbxPackageElimination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxPackageElimination.Location = new System.Drawing.Point(3, 3);
            this.cbxPackageElimination.Name = "cbxPackageElimination";
            this.cbxPackageElimination.Size = new System.Drawing.Size(141, 17);
            this.cbxPackageElimination.TabIndex = 3;
            this.cbxPackageElimination.Text = "Sendungsvernichtung";
            this.cbxPackageElimination.UseVisualStyleBackColor = true;
            // 
            // ParcelOneEcoZControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpEcoZ);
            this.Name = "ParcelOneEcoZControl";
            this.Size = new System.Drawing.Size(147, 26);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tlpEcoZ.ResumeLayout(false);
            this.tlpEcoZ.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpEcoZ;
        private System.Windows.Forms.CheckBox cbxPackageElimination;
    }
}
