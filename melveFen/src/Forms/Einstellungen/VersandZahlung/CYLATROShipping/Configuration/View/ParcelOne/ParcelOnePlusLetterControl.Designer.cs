namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    using System.ComponentModel;

    partial class ParcelOnePlusLetterControl
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpBasicLetter = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlCertified = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.ParcelOneCertifiedControl();
            this.cbxHubConfirmation = new System.Windows.Forms.CheckBox();
            this.cbPackageElimination = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tlpBasicLetter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBasicLetter
            // 
            this.tlpBasicLetter.ColumnCount = 1;
            this.tlpBasicLetter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBasicLetter.Controls.Add(this.cbPackageElimination, 0, 0);
            this.tlpBasicLetter.Controls.Add(this.ctrlCertified, 0, 2);
            this.tlpBasicLetter.Controls.Add(this.cbxHubConfirmation, 0, 1);
            this.tlpBasicLetter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBasicLetter.Location = new System.Drawing.Point(0, 0);
            this.tlpBasicLetter.Name = "tlpBasicLetter";
            this.tlpBasicLetter.RowCount = 4;
            this.tlpBasicLetter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBasicLetter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBasicLetter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBasicLetter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBasicLetter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBasicLetter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBasicLetter.Size = new System.Drawing.Size(302, 75);
            this.tlpBasicLetter.TabIndex = 2;
            // 
            // ctrlCertified
            // 
            this.ctrlCertified.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCertified.Location = new System.Drawing.Point(0, 46);
            this.ctrlCertified.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlCertified.Name = "ctrlCertified";
            this.ctrlCertified.Size = new System.Drawing.Size(302, 25);
            this.ctrlCertified.TabIndex = 7;
            // 
            // cbxHubConfirmation
            // 
            this.cbxHubConfirmation.AutoSize = true;
            this.cbxHubConfirmation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxHubConfirmation.Location = new System.Drawing.Point(3, 26);
            this.cbxHubConfirmation.Name = "cbxHubConfirmation";
            this.cbxHubConfirmation.Size = new System.Drawing.Size(296, 17);
            this.cbxHubConfirmation.TabIndex = 3;
            this.cbxHubConfirmation.Text = "HUB Nachweis";
            this.cbxHubConfirmation.UseVisualStyleBackColor = true;
            // 
            // cbPackageElimination
            // 
            this.cbPackageElimination.AutoSize = true;
            this.cbPackageElimination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPackageElimination.Location = new System.Drawing.Point(3, 3);
            this.cbPackageElimination.Name = "cbPackageElimination";
            this.cbPackageElimination.Size = new System.Drawing.Size(296, 17);
            this.cbPackageElimination.TabIndex = 8;
            this.cbPackageElimination.Text = "Sendungsvernichtung";
            this.cbPackageElimination.UseVisualStyleBackColor = true;
            // 
            // ParcelOnePlusLetterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpBasicLetter);
            this.Name = "ParcelOnePlusLetterControl";
            this.Size = new System.Drawing.Size(302, 75);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tlpBasicLetter.ResumeLayout(false);
            this.tlpBasicLetter.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlpBasicLetter;
        private System.Windows.Forms.CheckBox cbxHubConfirmation;
        private ParcelOneCertifiedControl ctrlCertified;
        private System.Windows.Forms.CheckBox cbPackageElimination;
    }
}
