namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt
{
    partial class PostAtCodControl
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
        /// Der Inhalt der Methode darf nicht mit einem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblCodAndNotificationPanel = new System.Windows.Forms.TableLayoutPanel();
            this.gbCod = new System.Windows.Forms.GroupBox();
            this.tblCodPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbCodAmountDistributionType = new System.Windows.Forms.ComboBox();
            this.lblCodAmountDistributionType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblCodAndNotificationPanel.SuspendLayout();
            this.gbCod.SuspendLayout();
            this.tblCodPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblCodAndNotificationPanel
            // 
            this.tblCodAndNotificationPanel.ColumnCount = 1;
            this.tblCodAndNotificationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCodAndNotificationPanel.Controls.Add(this.gbCod, 0, 0);
            this.tblCodAndNotificationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCodAndNotificationPanel.Location = new System.Drawing.Point(0, 0);
            this.tblCodAndNotificationPanel.Name = "tblCodAndNotificationPanel";
            this.tblCodAndNotificationPanel.RowCount = 3;
            this.tblCodAndNotificationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCodAndNotificationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCodAndNotificationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCodAndNotificationPanel.Size = new System.Drawing.Size(419, 134);
            this.tblCodAndNotificationPanel.TabIndex = 1;
            // 
            // gbCod
            // 
            this.gbCod.Controls.Add(this.tblCodPanel);
            this.gbCod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCod.Location = new System.Drawing.Point(3, 3);
            this.gbCod.Name = "gbCod";
            this.gbCod.Size = new System.Drawing.Size(413, 49);
            this.gbCod.TabIndex = 0;
            this.gbCod.TabStop = false;
            this.gbCod.Text = "Nachnahme";
            // 
            // tblCodPanel
            // 
            this.tblCodPanel.ColumnCount = 2;
            this.tblCodPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblCodPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblCodPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblCodPanel.Controls.Add(this.cbCodAmountDistributionType, 1, 0);
            this.tblCodPanel.Controls.Add(this.lblCodAmountDistributionType, 0, 0);
            this.tblCodPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCodPanel.Location = new System.Drawing.Point(3, 16);
            this.tblCodPanel.Name = "tblCodPanel";
            this.tblCodPanel.RowCount = 2;
            this.tblCodPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCodPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCodPanel.Size = new System.Drawing.Size(407, 30);
            this.tblCodPanel.TabIndex = 0;
            // 
            // cbCodAmountDistributionType
            // 
            this.cbCodAmountDistributionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCodAmountDistributionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodAmountDistributionType.FormattingEnabled = true;
            this.cbCodAmountDistributionType.Location = new System.Drawing.Point(101, 3);
            this.cbCodAmountDistributionType.Name = "cbCodAmountDistributionType";
            this.cbCodAmountDistributionType.Size = new System.Drawing.Size(303, 21);
            this.cbCodAmountDistributionType.TabIndex = 0;
            // 
            // lblCodAmountDistributionType
            // 
            this.lblCodAmountDistributionType.AutoSize = true;
            this.lblCodAmountDistributionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCodAmountDistributionType.Location = new System.Drawing.Point(3, 0);
            this.lblCodAmountDistributionType.Name = "lblCodAmountDistributionType";
            this.lblCodAmountDistributionType.Size = new System.Drawing.Size(92, 27);
            this.lblCodAmountDistributionType.TabIndex = 34;
            this.lblCodAmountDistributionType.Text = "Betragsverteilung:";
            this.lblCodAmountDistributionType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PostAtCodControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblCodAndNotificationPanel);
            this.Name = "PostAtCodControl";
            this.Size = new System.Drawing.Size(419, 134);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblCodAndNotificationPanel.ResumeLayout(false);
            this.gbCod.ResumeLayout(false);
            this.tblCodPanel.ResumeLayout(false);
            this.tblCodPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblCodAndNotificationPanel;
        private System.Windows.Forms.GroupBox gbCod;
        private System.Windows.Forms.TableLayoutPanel tblCodPanel;
        private System.Windows.Forms.ComboBox cbCodAmountDistributionType;
        private System.Windows.Forms.Label lblCodAmountDistributionType;
    }
}
