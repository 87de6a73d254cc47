namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    partial class ParcelOneEcoControl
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
            this.tlpEco = new System.Windows.Forms.TableLayoutPanel();
            this.cbxPackageElimination = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tlpEco.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpEco
            // 
            this.tlpEco.ColumnCount = 1;
            this.tlpEco.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEco.Controls.Add(this.cbxPackageElimination, 0, 0);
            this.tlpEco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEco.Location = new System.Drawing.Point(0, 0);
            this.tlpEco.Name = "tlpEco";
            this.tlpEco.RowCount = 2;
            this.tlpEco.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEco.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEco.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpEco.Size = new System.Drawing.Size(150, 27);
            this.tlpEco.TabIndex = 0;
            // 
            // cbxPackageElimination
            // 
            this.cbxPackageElimination.AutoSize = true;
            this.cbxPackageElimination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxPackageElimination.Location = new System.Drawing.Point(3, 3);
            this.cbxPackageElimination.Name = "cbxPackageElimination";
            this.cbxPackageElimination.Size = new System.Drawing.Size(144, 17);
            this.cbxPackageElimination.TabIndex = 2;
            this.cbxPackageElimination.Text = "Sendungsvernichtung";
            this.cbxPackageElimination.UseVisualStyleBackColor = true;
            // 
            // ParcelOneEcoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpEco);
            this.Name = "ParcelOneEcoControl";
            this.Size = new System.Drawing.Size(150, 27);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tlpEco.ResumeLayout(false);
            this.tlpEco.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpEco;
        private System.Windows.Forms.CheckBox cbxPackageElimination;
    }
}
