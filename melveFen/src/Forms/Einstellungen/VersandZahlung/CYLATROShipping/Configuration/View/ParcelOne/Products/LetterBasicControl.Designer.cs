using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products
{
    public partial class LetterBasicControl
    {
        #region controls

        #region designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tblProductSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            gbDeliveryOptions = new System.Windows.Forms.GroupBox();
            tblDeliveryOptionsPanel = new System.Windows.Forms.TableLayoutPanel();
            cbxPackageElimination = new System.Windows.Forms.CheckBox();
            cbxCountryConfirmation = new System.Windows.Forms.CheckBox();
            cbxHubConfirmation = new System.Windows.Forms.CheckBox();
            ctrlEinschreiben = new ParcelOneCertifiedControl();
            tblProductSettingsPanel.SuspendLayout();
            gbDeliveryOptions.SuspendLayout();
            tblDeliveryOptionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // tblProductSettingsPanel
            // 
            tblProductSettingsPanel.ColumnCount = 1;
            tblProductSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblProductSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblProductSettingsPanel.Controls.Add(gbDeliveryOptions, 0, 0);
            tblProductSettingsPanel.Controls.Add(ctrlEinschreiben, 0, 1);
            tblProductSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblProductSettingsPanel.Location = new System.Drawing.Point(0, 0);
            tblProductSettingsPanel.Name = "tblProductSettingsPanel";
            tblProductSettingsPanel.RowCount = 4;
            tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblProductSettingsPanel.Size = new System.Drawing.Size(831, 132);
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
            tblDeliveryOptionsPanel.ColumnCount = 3;
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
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
            cbxCountryConfirmation.Size = new System.Drawing.Size(502, 21);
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
            // ctrlEinschreiben
            // 
            ctrlEinschreiben.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlEinschreiben.Location = new System.Drawing.Point(4, 63);
            ctrlEinschreiben.Margin = new System.Windows.Forms.Padding(4);
            ctrlEinschreiben.Name = "ctrlEinschreiben";
            ctrlEinschreiben.Size = new System.Drawing.Size(823, 56);
            ctrlEinschreiben.TabIndex = 2;
            ctrlEinschreiben.TabStop = false;
            // 
            // LetterBasicControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tblProductSettingsPanel);
            Name = "LetterBasicControl";
            Size = new System.Drawing.Size(831, 132);
            tblProductSettingsPanel.ResumeLayout(false);
            gbDeliveryOptions.ResumeLayout(false);
            tblDeliveryOptionsPanel.ResumeLayout(false);
            tblDeliveryOptionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
            ResumeLayout(false);
        }

        #endregion
        #endregion
        #endregion
        private System.Windows.Forms.TableLayoutPanel tblProductSettingsPanel;
        private System.Windows.Forms.GroupBox gbDeliveryOptions;
        private System.Windows.Forms.TableLayoutPanel tblDeliveryOptionsPanel;
        private System.Windows.Forms.CheckBox cbxCountryConfirmation;
        private System.Windows.Forms.CheckBox cbxPackageElimination;
        private ParcelOneCertifiedControl ctrlEinschreiben;
        private System.Windows.Forms.CheckBox cbxHubConfirmation;
    }
}
