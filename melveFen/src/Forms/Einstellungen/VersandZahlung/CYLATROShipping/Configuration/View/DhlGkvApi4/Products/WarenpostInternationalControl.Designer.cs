namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products
{
    partial class WarenpostInternationalControl
    {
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
            tblProductPanel = new System.Windows.Forms.TableLayoutPanel();
            ctrlExportDocuments = new ExportDocumentsSettingsControl();
            gbServices = new System.Windows.Forms.GroupBox();
            tblServicePanel = new System.Windows.Forms.TableLayoutPanel();
            rbEconomy = new System.Windows.Forms.RadioButton();
            rbPremium = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            tblProductPanel.SuspendLayout();
            gbServices.SuspendLayout();
            tblServicePanel.SuspendLayout();
            SuspendLayout();
            // 
            // tblProductPanel
            // 
            tblProductPanel.ColumnCount = 1;
            tblProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblProductPanel.Controls.Add(ctrlExportDocuments, 0, 2);
            tblProductPanel.Controls.Add(gbServices, 0, 1);
            tblProductPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblProductPanel.Location = new System.Drawing.Point(0, 0);
            tblProductPanel.Margin = new System.Windows.Forms.Padding(2);
            tblProductPanel.Name = "tblProductPanel";
            tblProductPanel.RowCount = 3;
            tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblProductPanel.Size = new System.Drawing.Size(770, 600);
            tblProductPanel.TabIndex = 1;
            // 
            // ctrlExportDocuments
            // 
            ctrlExportDocuments.CreateExportDocuments = true;
            ctrlExportDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlExportDocuments.ExportDocumentPositionAt = string.Empty;
            ctrlExportDocuments.Location = new System.Drawing.Point(2, 56);
            ctrlExportDocuments.Margin = new System.Windows.Forms.Padding(2);
            ctrlExportDocuments.MinimumSize = new System.Drawing.Size(441, 233);
            ctrlExportDocuments.Name = "ctrlExportDocuments";
            ctrlExportDocuments.Size = new System.Drawing.Size(766, 350);
            ctrlExportDocuments.TabIndex = 2;
            // 
            // gbServices
            // 
            gbServices.Controls.Add(tblServicePanel);
            gbServices.Dock = System.Windows.Forms.DockStyle.Fill;
            gbServices.Location = new System.Drawing.Point(2, 2);
            gbServices.Margin = new System.Windows.Forms.Padding(2);
            gbServices.Name = "gbServices";
            gbServices.Padding = new System.Windows.Forms.Padding(2);
            gbServices.Size = new System.Drawing.Size(766, 50);
            gbServices.TabIndex = 0;
            gbServices.TabStop = false;
            gbServices.Text = "Service";
            // 
            // tblServicePanel
            // 
            tblServicePanel.ColumnCount = 2;
            tblServicePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblServicePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblServicePanel.Controls.Add(rbEconomy, 0, 0);
            tblServicePanel.Controls.Add(rbPremium, 1, 0);
            tblServicePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblServicePanel.Location = new System.Drawing.Point(2, 15);
            tblServicePanel.Margin = new System.Windows.Forms.Padding(0);
            tblServicePanel.Name = "tblServicePanel";
            tblServicePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblServicePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblServicePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblServicePanel.Size = new System.Drawing.Size(762, 33);
            tblServicePanel.TabIndex = 0;
            // 
            // rbEconomy
            // 
            rbEconomy.Location = new System.Drawing.Point(3, 3);
            rbEconomy.Name = "rbEconomy";
            rbEconomy.Size = new System.Drawing.Size(98, 27);
            rbEconomy.TabIndex = 1;
            rbEconomy.Text = "Economy";
            // 
            // rbPremium
            // 
            rbPremium.Location = new System.Drawing.Point(107, 3);
            rbPremium.Name = "rbPremium";
            rbPremium.Size = new System.Drawing.Size(97, 29);
            rbPremium.TabIndex = 1;
            rbPremium.Text = "Premium";
            // 
            // WarenpostInternationalControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tblProductPanel);
            Margin = new System.Windows.Forms.Padding(2);
            Name = "WarenpostInternationalControl";
            Size = new System.Drawing.Size(770, 600);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            tblProductPanel.ResumeLayout(false);
            gbServices.ResumeLayout(false);
            tblServicePanel.ResumeLayout(false);
            tblServicePanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblProductPanel;
        private System.Windows.Forms.TableLayoutPanel tblServicePanel;
        private System.Windows.Forms.GroupBox gbServices;
        private ExportDocumentsSettingsControl ctrlExportDocuments;
        private System.Windows.Forms.RadioButton rbPremium;
        private System.Windows.Forms.RadioButton rbEconomy;
    }
}
