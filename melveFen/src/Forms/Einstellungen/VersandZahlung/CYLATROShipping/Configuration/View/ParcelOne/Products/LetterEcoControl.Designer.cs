using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products
{
    partial class LetterEcoControl
    {
        private IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblProductSettingsPanel;
        private System.Windows.Forms.GroupBox gbDeliveryOptions;
        private System.Windows.Forms.TableLayoutPanel tblDeliveryOptionsPanel;
        private System.Windows.Forms.CheckBox cbxHubConfirmation;
        private System.Windows.Forms.CheckBox cbxCountryConfirmation;
        private System.Windows.Forms.CheckBox cbxPackageElimination;
        private System.Windows.Forms.CheckBox cbSmallAndLight;
        private System.Windows.Forms.CheckBox cbGrossbrief;
        private System.Windows.Forms.CheckBox cbWarensendung;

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
            tblProductSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            gbDeliveryOptions = new System.Windows.Forms.GroupBox();
            tblDeliveryOptionsPanel = new System.Windows.Forms.TableLayoutPanel();
            cbWarensendung = new System.Windows.Forms.CheckBox();
            cbGrossbrief = new System.Windows.Forms.CheckBox();
            cbSmallAndLight = new System.Windows.Forms.CheckBox();
            cbxPackageElimination = new System.Windows.Forms.CheckBox();
            cbxCountryConfirmation = new System.Windows.Forms.CheckBox();
            cbxHubConfirmation = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            tblProductSettingsPanel.SuspendLayout();
            gbDeliveryOptions.SuspendLayout();
            tblDeliveryOptionsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tblProductSettingsPanel
            // 
            tblProductSettingsPanel.ColumnCount = 1;
            tblProductSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblProductSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblProductSettingsPanel.Controls.Add(gbDeliveryOptions, 0, 0);
            tblProductSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblProductSettingsPanel.Location = new System.Drawing.Point(0, 0);
            tblProductSettingsPanel.Name = "tblProductSettingsPanel";
            tblProductSettingsPanel.RowCount = 4;
            tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblProductSettingsPanel.Size = new System.Drawing.Size(831, 94);
            tblProductSettingsPanel.TabIndex = 0;
            // 
            // gbDeliveryOptions
            // 
            gbDeliveryOptions.Controls.Add(tblDeliveryOptionsPanel);
            gbDeliveryOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            gbDeliveryOptions.Location = new System.Drawing.Point(4, 4);
            gbDeliveryOptions.Margin = new System.Windows.Forms.Padding(4);
            gbDeliveryOptions.Name = "gbDeliveryOptions";
            gbDeliveryOptions.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gbDeliveryOptions.Size = new System.Drawing.Size(823, 51);
            gbDeliveryOptions.TabIndex = 1;
            gbDeliveryOptions.TabStop = false;
            gbDeliveryOptions.Text = "Zustelloptionen";
            // 
            // tblDeliveryOptionsPanel
            // 
            tblDeliveryOptionsPanel.ColumnCount = 6;
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblDeliveryOptionsPanel.Controls.Add(cbWarensendung, 5, 0);
            tblDeliveryOptionsPanel.Controls.Add(cbGrossbrief, 4, 0);
            tblDeliveryOptionsPanel.Controls.Add(cbSmallAndLight, 3, 0);
            tblDeliveryOptionsPanel.Controls.Add(cbxPackageElimination, 1, 0);
            tblDeliveryOptionsPanel.Controls.Add(cbxCountryConfirmation, 2, 0);
            tblDeliveryOptionsPanel.Controls.Add(cbxHubConfirmation, 0, 0);
            tblDeliveryOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblDeliveryOptionsPanel.Location = new System.Drawing.Point(3, 17);
            tblDeliveryOptionsPanel.Margin = new System.Windows.Forms.Padding(4);
            tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
            tblDeliveryOptionsPanel.RowCount = 3;
            tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblDeliveryOptionsPanel.Size = new System.Drawing.Size(817, 32);
            tblDeliveryOptionsPanel.TabIndex = 0;
            // 
            // cbWarensendung
            // 
            cbWarensendung.AutoSize = true;
            cbWarensendung.Dock = System.Windows.Forms.DockStyle.Fill;
            cbWarensendung.Location = new System.Drawing.Point(686, 4);
            cbWarensendung.Margin = new System.Windows.Forms.Padding(4);
            cbWarensendung.Name = "cbWarensendung";
            cbWarensendung.Size = new System.Drawing.Size(127, 21);
            cbWarensendung.TabIndex = 5;
            cbWarensendung.Text = "Warensendung";
            cbWarensendung.UseVisualStyleBackColor = true;
            // 
            // cbGrossbrief
            // 
            cbGrossbrief.AutoSize = true;
            cbGrossbrief.Dock = System.Windows.Forms.DockStyle.Fill;
            cbGrossbrief.Location = new System.Drawing.Point(587, 4);
            cbGrossbrief.Margin = new System.Windows.Forms.Padding(4);
            cbGrossbrief.Name = "cbGrossbrief";
            cbGrossbrief.Size = new System.Drawing.Size(91, 21);
            cbGrossbrief.TabIndex = 4;
            cbGrossbrief.Text = "Großbrief";
            cbGrossbrief.UseVisualStyleBackColor = true;
            // 
            // cbSmallAndLight
            // 
            cbSmallAndLight.AutoSize = true;
            cbSmallAndLight.Dock = System.Windows.Forms.DockStyle.Fill;
            cbSmallAndLight.Location = new System.Drawing.Point(452, 4);
            cbSmallAndLight.Margin = new System.Windows.Forms.Padding(4);
            cbSmallAndLight.Name = "cbSmallAndLight";
            cbSmallAndLight.Size = new System.Drawing.Size(127, 21);
            cbSmallAndLight.TabIndex = 3;
            cbSmallAndLight.Text = "Small and Light";
            cbSmallAndLight.UseVisualStyleBackColor = true;
            // 
            // cbxPackageElimination
            // 
            cbxPackageElimination.AutoSize = true;
            cbxPackageElimination.Dock = System.Windows.Forms.DockStyle.Fill;
            cbxPackageElimination.Location = new System.Drawing.Point(135, 4);
            cbxPackageElimination.Margin = new System.Windows.Forms.Padding(4);
            cbxPackageElimination.Name = "cbxPackageElimination";
            cbxPackageElimination.Size = new System.Drawing.Size(168, 21);
            cbxPackageElimination.TabIndex = 1;
            cbxPackageElimination.Text = "Sendungsvernichtung";
            cbxPackageElimination.UseVisualStyleBackColor = true;
            // 
            // cbxCountryConfirmation
            // 
            cbxCountryConfirmation.AutoSize = true;
            cbxCountryConfirmation.Dock = System.Windows.Forms.DockStyle.Fill;
            cbxCountryConfirmation.Location = new System.Drawing.Point(311, 4);
            cbxCountryConfirmation.Margin = new System.Windows.Forms.Padding(4);
            cbxCountryConfirmation.Name = "cbxCountryConfirmation";
            cbxCountryConfirmation.Size = new System.Drawing.Size(133, 21);
            cbxCountryConfirmation.TabIndex = 2;
            cbxCountryConfirmation.Text = "Ländernachweis";
            cbxCountryConfirmation.UseVisualStyleBackColor = true;
            // 
            // cbxHubConfirmation
            // 
            cbxHubConfirmation.AutoSize = true;
            cbxHubConfirmation.Dock = System.Windows.Forms.DockStyle.Fill;
            cbxHubConfirmation.Location = new System.Drawing.Point(4, 4);
            cbxHubConfirmation.Margin = new System.Windows.Forms.Padding(4);
            cbxHubConfirmation.Name = "cbxHubConfirmation";
            cbxHubConfirmation.Size = new System.Drawing.Size(123, 21);
            cbxHubConfirmation.TabIndex = 0;
            cbxHubConfirmation.Text = "HUB Nachweis";
            cbxHubConfirmation.UseVisualStyleBackColor = true;
            // 
            // LetterEcoControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tblProductSettingsPanel);
            Name = "EcoLetterControl";
            Size = new System.Drawing.Size(831, 94);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            tblProductSettingsPanel.ResumeLayout(false);
            gbDeliveryOptions.ResumeLayout(false);
            tblDeliveryOptionsPanel.ResumeLayout(false);
            tblDeliveryOptionsPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
