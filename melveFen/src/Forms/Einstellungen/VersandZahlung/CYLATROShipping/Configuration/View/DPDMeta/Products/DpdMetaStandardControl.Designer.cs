namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Products
{
    partial class DpdMetaStandardControl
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
            this.components = new System.ComponentModel.Container();
            this.tblProductPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlInsurance = new DpdMetaInsuranceControl();
            this.ctrlCod = new DpdMetaCodControl();
            this.ctrlShop = new DpdMetaShopControl();
            this.ctrlPredict = new DpdMetaPredictControl();
            this.ctrlHazardous = new DpdMetaHazardousControl();
            this.ctrInternational = new DpdMetaExportDocumentsSettingsControl();
            this.ctrlService = new DpdMetaServiceControl();

            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblProductPanel.SuspendLayout();
            this.SuspendLayout();

            // 
            // tblProductPanel
            // 
            this.tblProductPanel.AutoScroll = true;
            this.tblProductPanel.AutoSize = true;
            this.tblProductPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblProductPanel.ColumnCount = 1;
            this.tblProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductPanel.Controls.Add(this.ctrlService, 0, 1);
            this.tblProductPanel.Controls.Add(this.ctrlPredict, 0, 2);
            this.tblProductPanel.Controls.Add(this.ctrlShop, 0, 3);
            this.tblProductPanel.Controls.Add(this.ctrlInsurance, 0, 4);
            this.tblProductPanel.Controls.Add(this.ctrlCod, 0, 5);
            this.tblProductPanel.Controls.Add(this.ctrlHazardous, 0, 6);
            this.tblProductPanel.Controls.Add(this.ctrInternational, 0, 7);
            this.tblProductPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblProductPanel.Location = new System.Drawing.Point(0, 0);
            this.tblProductPanel.Margin = new System.Windows.Forms.Padding(4);
            this.tblProductPanel.Name = "tblProductPanel";
            this.tblProductPanel.RowCount = 11;
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProductPanel.Size = new System.Drawing.Size(803, 400);
            this.tblProductPanel.MinimumSize = new System.Drawing.Size(800, 200);
            this.tblProductPanel.TabIndex = 0;
            // 
            // ctrlInsurance
            // 
            this.ctrlInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlInsurance.Location = new System.Drawing.Point(4, 271);
            this.ctrlInsurance.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.ctrlInsurance.Name = "ctrlInsurance";
            this.ctrlInsurance.Size = new System.Drawing.Size(795, 90);
            this.ctrlInsurance.TabIndex = 3;
            this.ctrlInsurance.Enabled = true;
            // 
            // ctrlCod
            // 
            this.ctrlCod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCod.Location = new System.Drawing.Point(3, 85);
            this.ctrlCod.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlCod.Name = "ctrlCod";
            this.ctrlCod.Size = new System.Drawing.Size(797, 123);
            this.ctrlCod.TabIndex = 1;
            // 
            // ctrlShop
            // 
            this.ctrlShop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlShop.Location = new System.Drawing.Point(3, 85);
            this.ctrlShop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlShop.Name = "ctrlShop";
            this.ctrlShop.Size = new System.Drawing.Size(797, 60);
            this.ctrlShop.TabIndex = 1;
            // 
            // ctrlPredict
            // 
            this.ctrlPredict.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPredict.Location = new System.Drawing.Point(3, 85);
            this.ctrlPredict.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlPredict.Name = "ctrlPredict";
            this.ctrlPredict.Size = new System.Drawing.Size(797, 60);
            this.ctrlPredict.TabIndex = 1;
            // 
            // ctrlHazardous
            // 
            this.ctrlHazardous.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlHazardous.Location = new System.Drawing.Point(3, 85);
            this.ctrlHazardous.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlHazardous.Name = "ctrlHazardous";
            this.ctrlHazardous.Size = new System.Drawing.Size(797, 385);
            this.ctrlHazardous.TabIndex = 1;
            // 
            // ctrlService
            // 
            this.ctrlService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlService.Location = new System.Drawing.Point(3, 85);
            this.ctrlService.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlService.Name = "ctrlService";
            this.ctrlService.Size = new System.Drawing.Size(797, 90);
            this.ctrlService.TabIndex = 1;
            // 
            // ctrInternational
            // 
            this.ctrInternational.PerformLayout();
            this.ctrInternational.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrInternational.Location = new System.Drawing.Point(3, 85);
            this.ctrInternational.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrInternational.Name = "ctrInternational";
            this.ctrInternational.Size = new System.Drawing.Size(797, 500);
            this.ctrInternational.TabIndex = 1;
            
            // 
            // DpdMetaStandardControl
            // 
            this.AutoScroll = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblProductPanel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DpdMetaStandardControl";
            this.Size = new System.Drawing.Size(803, 500);
            this.tblProductPanel.MinimumSize = new System.Drawing.Size(800, 2600);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblProductPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tblProductPanel;

        private DpdMetaCodControl         ctrlCod;
        private DpdMetaInsuranceControl   ctrlInsurance;
        private DpdMetaServiceControl     ctrlService;
        private Products.DpdMetaExportDocumentsSettingsControl ctrInternational;
        private Products.DpdMetaHazardousControl   ctrlHazardous;
        private DpdMetaShopControl ctrlShop;
        private Products.DpdMetaPredictControl ctrlPredict;
    }
}
