namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    partial class ParcelOneEcoLetterControl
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
            this.tlpEcoLetter = new System.Windows.Forms.TableLayoutPanel();
            this.cbxHubConfirmation = new System.Windows.Forms.CheckBox();
            this.cbxCountryConfirmation = new System.Windows.Forms.CheckBox();
            this.cbxPackageElimination = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tlpEcoLetter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpEcoLetter
            // 
            this.tlpEcoLetter.ColumnCount = 1;
            this.tlpEcoLetter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEcoLetter.Controls.Add(this.cbxHubConfirmation, 0, 0);
            this.tlpEcoLetter.Controls.Add(this.cbxCountryConfirmation, 0, 1);
            this.tlpEcoLetter.Controls.Add(this.cbxPackageElimination, 0, 2);
            this.tlpEcoLetter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEcoLetter.Location = new System.Drawing.Point(0, 0);
            this.tlpEcoLetter.Name = "tlpEcoLetter";
            this.tlpEcoLetter.RowCount = 4;
            this.tlpEcoLetter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEcoLetter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEcoLetter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEcoLetter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEcoLetter.Size = new System.Drawing.Size(260, 75);
            this.tlpEcoLetter.TabIndex = 0;
            // 
            // cbxHubConfirmation
            // 
            this.cbxHubConfirmation.AutoSize = true;
            this.cbxHubConfirmation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxHubConfirmation.Location = new System.Drawing.Point(3, 3);
            this.cbxHubConfirmation.Name = "cbxHubConfirmation";
            this.cbxHubConfirmation.Size = new System.Drawing.Size(254, 17);
            this.cbxHubConfirmation.TabIndex = 1;
            this.cbxHubConfirmation.Text = "HUB Nachweis";
            this.cbxHubConfirmation.UseVisualStyleBackColor = true;
            // 
            // cbxCountryConfirmation
            // 
            this.cbxCountryConfirmation.AutoSize = true;
            this.cbxCountryConfirmation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCountryConfirmation.Location = new System.Drawing.Point(3, 26);
            this.cbxCountryConfirmation.Name = "cbxCountryConfirmation";
            this.cbxCountryConfirmation.Size = new System.Drawing.Size(254, 17);
            this.cbxCountryConfirmation.TabIndex = 2;
            this.cbxCountryConfirmation.Text = "Ländernachweis";
            this.cbxCountryConfirmation.UseVisualStyleBackColor = true;
            // 
            // cbxPackageElimination
            // 
            this.cbxPackageElimination.AutoSize = true;
            this.cbxPackageElimination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxPackageElimination.Location = new System.Drawing.Point(3, 49);
            this.cbxPackageElimination.Name = "cbxPackageElimination";
            this.cbxPackageElimination.Size = new System.Drawing.Size(254, 17);
            this.cbxPackageElimination.TabIndex = 3;
            this.cbxPackageElimination.Text = "Sendungsvernichtung";
            this.cbxPackageElimination.UseVisualStyleBackColor = true;
            // 
            // ParcelOneEcoLetterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpEcoLetter);
            this.Name = "ParcelOneEcoLetterControl";
            this.Size = new System.Drawing.Size(260, 75);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tlpEcoLetter.ResumeLayout(false);
            this.tlpEcoLetter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpEcoLetter;
        private System.Windows.Forms.CheckBox cbxHubConfirmation;
        private System.Windows.Forms.CheckBox cbxCountryConfirmation;
        private System.Windows.Forms.CheckBox cbxPackageElimination;
    }
}
