using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products
{
    partial class EuropaketControl
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tblProductPanel;
        private InsuranceControl ctrlInsurance;
        private ExportDocumentsSettingsControl ctrlExportDocuments;
        private GroupBox gbDeliveryOptions;
        private CheckBox cbBulkyGoods;
        private TableLayoutPanel tblDeliveryOptionsPanel;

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
            this.tblProductPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlExportDocuments = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.ExportDocumentsSettingsControl();
            this.ctrlInsurance = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.InsuranceControl();
            this.gbDeliveryOptions = new System.Windows.Forms.GroupBox();
            this.tblDeliveryOptionsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbBulkyGoods = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblProductPanel.SuspendLayout();
            this.gbDeliveryOptions.SuspendLayout();
            this.tblDeliveryOptionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblProductPanel
            // 
            this.tblProductPanel.ColumnCount = 1;
            this.tblProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductPanel.Controls.Add(this.ctrlExportDocuments, 0, 2);
            this.tblProductPanel.Controls.Add(this.ctrlInsurance, 0, 1);
            this.tblProductPanel.Controls.Add(this.gbDeliveryOptions, 0, 0);
            this.tblProductPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblProductPanel.Location = new System.Drawing.Point(0, 0);
            this.tblProductPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblProductPanel.Name = "tblProductPanel";
            this.tblProductPanel.RowCount = 3;
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProductPanel.Size = new System.Drawing.Size(861, 661);
            this.tblProductPanel.TabIndex = 2;
            // 
            // ctrlExportDocuments
            // 
            this.ctrlExportDocuments.CreateExportDocuments = true;
            this.ctrlExportDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlExportDocuments.Location = new System.Drawing.Point(4, 111);
            this.ctrlExportDocuments.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.ctrlExportDocuments.MinimumSize = new System.Drawing.Size(784, 353);
            this.ctrlExportDocuments.Name = "ctrlExportDocuments";
            this.ctrlExportDocuments.Size = new System.Drawing.Size(853, 353);
            this.ctrlExportDocuments.TabIndex = 4;
            // 
            // ctrlInsurance
            // 
            this.ctrlInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlInsurance.Location = new System.Drawing.Point(4, 54);
            this.ctrlInsurance.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.ctrlInsurance.Name = "ctrlInsurance";
            this.ctrlInsurance.Size = new System.Drawing.Size(853, 120);
            this.ctrlInsurance.TabIndex = 18;
            // 
            // gbDeliveryOptions
            // 
            this.gbDeliveryOptions.Controls.Add(this.tblDeliveryOptionsPanel);
            this.gbDeliveryOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDeliveryOptions.Location = new System.Drawing.Point(3, 2);
            this.gbDeliveryOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbDeliveryOptions.Name = "gbDeliveryOptions";
            this.gbDeliveryOptions.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbDeliveryOptions.Size = new System.Drawing.Size(855, 48);
            this.gbDeliveryOptions.TabIndex = 12;
            this.gbDeliveryOptions.TabStop = false;
            this.gbDeliveryOptions.Text = "Zustelloptionen";
            // 
            // tblDeliveryOptionsPanel
            // 
            this.tblDeliveryOptionsPanel.ColumnCount = 2;
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblDeliveryOptionsPanel.Controls.Add(this.cbBulkyGoods, 0, 0);
            this.tblDeliveryOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDeliveryOptionsPanel.Location = new System.Drawing.Point(3, 17);
            this.tblDeliveryOptionsPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
            this.tblDeliveryOptionsPanel.RowCount = 2;
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOptionsPanel.Size = new System.Drawing.Size(849, 29);
            this.tblDeliveryOptionsPanel.TabIndex = 0;
            // 
            // cbBulkyGoods
            // 
            this.cbBulkyGoods.AutoSize = true;
            this.cbBulkyGoods.Location = new System.Drawing.Point(3, 2);
            this.cbBulkyGoods.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbBulkyGoods.Name = "cbBulkyGoods";
            this.cbBulkyGoods.Size = new System.Drawing.Size(78, 20);
            this.cbBulkyGoods.TabIndex = 1;
            this.cbBulkyGoods.Text = "Sperrgut";
            this.cbBulkyGoods.UseVisualStyleBackColor = true;
            // 
            // EuropaketControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblProductPanel);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "EuropaketControl";
            this.Size = new System.Drawing.Size(861, 700);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblProductPanel.ResumeLayout(false);
            this.gbDeliveryOptions.ResumeLayout(false);
            this.tblDeliveryOptionsPanel.ResumeLayout(false);
            this.tblDeliveryOptionsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
