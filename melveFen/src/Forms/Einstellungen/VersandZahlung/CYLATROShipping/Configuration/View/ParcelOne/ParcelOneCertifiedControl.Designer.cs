namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    partial class ParcelOneCertifiedControl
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
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.cbxCertified = new System.Windows.Forms.CheckBox();
            this.cmbInsuranceType = new System.Windows.Forms.ComboBox();
            this.lblInsurance = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.cbxCertified, 0, 0);
            this.tlpMain.Controls.Add(this.cmbInsuranceType, 2, 0);
            this.tlpMain.Controls.Add(this.lblInsurance, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(318, 29);
            this.tlpMain.TabIndex = 0;
            // 
            // cbxCertified
            // 
            this.cbxCertified.AutoSize = true;
            this.cbxCertified.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCertified.Location = new System.Drawing.Point(3, 2);
            this.cbxCertified.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.cbxCertified.Name = "cbxCertified";
            this.cbxCertified.Size = new System.Drawing.Size(94, 19);
            this.cbxCertified.TabIndex = 5;
            this.cbxCertified.Text = "Einschreiben";
            this.cbxCertified.UseVisualStyleBackColor = true;
            // 
            // cmbInsuranceType
            // 
            this.cmbInsuranceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbInsuranceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsuranceType.FormattingEnabled = true;
            this.cmbInsuranceType.Location = new System.Drawing.Point(182, 0);
            this.cmbInsuranceType.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cmbInsuranceType.Name = "cmbInsuranceType";
            this.cmbInsuranceType.Size = new System.Drawing.Size(120, 21);
            this.cmbInsuranceType.TabIndex = 6;
            // 
            // lblInsurance
            // 
            this.lblInsurance.AutoSize = true;
            this.lblInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInsurance.Location = new System.Drawing.Point(103, 0);
            this.lblInsurance.Name = "lblInsurance";
            this.lblInsurance.Size = new System.Drawing.Size(73, 21);
            this.lblInsurance.TabIndex = 7;
            this.lblInsurance.Text = "Versicherung:";
            this.lblInsurance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ParcelOneCertifiedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "ParcelOneCertifiedControl";
            this.Size = new System.Drawing.Size(318, 29);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.CheckBox cbxCertified;
        private System.Windows.Forms.ComboBox cmbInsuranceType;
        private System.Windows.Forms.Label lblInsurance;
    }
}
