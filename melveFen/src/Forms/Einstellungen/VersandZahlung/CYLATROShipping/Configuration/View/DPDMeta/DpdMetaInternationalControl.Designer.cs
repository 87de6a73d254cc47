namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta
{
    partial class DpdMetaInternationalControl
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
            cbInternationalEnable = new talteNor.CheckGroupBox();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            lblInternationalCustomTerms = new System.Windows.Forms.Label();
            lblInternationalCustomExportReasons = new System.Windows.Forms.Label();
            ctrlCodExportDocuments = new Products.DpdMetaExportDocumentsSettingsControl();
            cbInternationalCustomTerms = new System.Windows.Forms.ComboBox();
            cbInternationalCustomExportReasons = new System.Windows.Forms.ComboBox();
            lblInternational = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            cbInternationalEnable.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // cbInternationalEnable
            // 
            cbInternationalEnable.Controls.Add(tableLayoutPanel4);
            cbInternationalEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            cbInternationalEnable.Location = new System.Drawing.Point(0, 0);
            cbInternationalEnable.Name = "cbInternational";
            cbInternationalEnable.Size = new System.Drawing.Size(493, 30);
            cbInternationalEnable.TabIndex = 20;
            cbInternationalEnable.TabStop = false;
            cbInternationalEnable.Text = "Internationaler Versand";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel4.Controls.Add(lblInternationalCustomTerms, 0, 0);
            tableLayoutPanel4.Controls.Add(cbInternationalCustomTerms, 1, 0);
            tableLayoutPanel4.Controls.Add(lblInternationalCustomExportReasons, 0, 1);
            tableLayoutPanel4.Controls.Add(cbInternationalCustomExportReasons, 1, 1);
            tableLayoutPanel4.Controls.Add(ctrlCodExportDocuments, 0, 2);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 4;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.Size = new System.Drawing.Size(487, 20);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // lblInternationalCustomTerms
            // 
            lblInternationalCustomTerms.AutoSize = true;
            lblInternationalCustomTerms.Dock = System.Windows.Forms.DockStyle.Fill;
            lblInternationalCustomTerms.Location = new System.Drawing.Point(3, 0);
            lblInternationalCustomTerms.Name = "lblInternationalCustomTerms";
            lblInternationalCustomTerms.Size = new System.Drawing.Size(92, 26);
            lblInternationalCustomTerms.TabIndex = 0;
            lblInternationalCustomTerms.Text = "Zollbestimmung :";
            lblInternationalCustomTerms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInternationalCustomExportReasons
            // 
            lblInternationalCustomExportReasons.AutoSize = true;
            lblInternationalCustomExportReasons.Dock = System.Windows.Forms.DockStyle.Fill;
            lblInternationalCustomExportReasons.Location = new System.Drawing.Point(3, 52);
            lblInternationalCustomExportReasons.Name = "lblInternationalCustomExportReasons";
            lblInternationalCustomExportReasons.Size = new System.Drawing.Size(92, 27);
            lblInternationalCustomExportReasons.TabIndex = 32;
            lblInternationalCustomExportReasons.Text = "Exportgrund:";
            lblInternationalCustomExportReasons.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctrlCodExportDocuments
            // 
            tableLayoutPanel4.SetColumnSpan(ctrlCodExportDocuments, 2);
            ctrlCodExportDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlCodExportDocuments.Location = new System.Drawing.Point(3, 85);
            ctrlCodExportDocuments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ctrlCodExportDocuments.Name = "ctrlCodExportDocuments";
            ctrlCodExportDocuments.Size = new System.Drawing.Size(797, 300);
            ctrlCodExportDocuments.TabIndex = 1;
            // 
            // cbInternationalCustomTerms
            // 
            cbInternationalCustomTerms.Dock = System.Windows.Forms.DockStyle.Fill;
            cbInternationalCustomTerms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbInternationalCustomTerms.FormattingEnabled = true;
            cbInternationalCustomTerms.Location = new System.Drawing.Point(101, 55);
            cbInternationalCustomTerms.Name = "cbCodAmountDistributionType";
            cbInternationalCustomTerms.Size = new System.Drawing.Size(343, 21);
            cbInternationalCustomTerms.TabIndex = 5;
            // 
            // cbInternationalCustomExportReasons
            // 
            cbInternationalCustomExportReasons.Dock = System.Windows.Forms.DockStyle.Fill;
            cbInternationalCustomExportReasons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbInternationalCustomExportReasons.FormattingEnabled = true;
            cbInternationalCustomExportReasons.Location = new System.Drawing.Point(101, 55);
            cbInternationalCustomExportReasons.Name = "cbInternationalCustomExportReasons";
            cbInternationalCustomExportReasons.Size = new System.Drawing.Size(343, 21);
            cbInternationalCustomExportReasons.TabIndex = 5;
            // 
            // InternationalControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(cbInternationalEnable);
            Name = "InternationalControl";
            Size = new System.Drawing.Size(493, 40);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            cbInternationalEnable.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private talteNor.CheckGroupBox cbInternationalEnable;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblInternationalCustomTerms;
        private System.Windows.Forms.Label lblInternationalCustomExportReasons;
        private System.Windows.Forms.ComboBox cbInternationalCustomTerms;
        private System.Windows.Forms.ComboBox cbInternationalCustomExportReasons;
        private System.Windows.Forms.Label lblInternational;
        private Products.DpdMetaExportDocumentsSettingsControl ctrlCodExportDocuments;
    }
}
