namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta
{
    using System.Drawing;
	using ControlCollection = System.Windows.Forms.Control.ControlCollection;

    partial class DpdMetaCodControl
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
            cbCodEnable = new talteNor.CheckGroupBox();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            lblAmount = new System.Windows.Forms.Label();
            tbAmount = new System.Windows.Forms.TextBox();
            btnAmount = new System.Windows.Forms.Button();
            lblPurpose = new System.Windows.Forms.Label();
            tbPurpose = new System.Windows.Forms.TextBox();
            btnPurpose = new System.Windows.Forms.Button();
            cbCodAmountDistributionType = new System.Windows.Forms.ComboBox();
            lblNachnahme = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            cbCodEnable.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // cbCodEnable
            // 
            cbCodEnable.Controls.Add(tableLayoutPanel4);
            cbCodEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            cbCodEnable.Location = new System.Drawing.Point(0, 0);
            cbCodEnable.Name = "gbCOD";
            cbCodEnable.Size = new System.Drawing.Size(493, 115);
            cbCodEnable.TabIndex = 20;
            cbCodEnable.TabStop = false;
            cbCodEnable.Text = "Nachnahme";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel4.Controls.Add(lblAmount, 0, 0);
            tableLayoutPanel4.Controls.Add(tbAmount, 1, 0);
            tableLayoutPanel4.Controls.Add(btnAmount, 2, 0);
            tableLayoutPanel4.Controls.Add(lblPurpose, 0, 1);
            tableLayoutPanel4.Controls.Add(tbPurpose, 1, 1);
            tableLayoutPanel4.Controls.Add(btnPurpose, 2, 1);
            tableLayoutPanel4.Controls.Add(lblNachnahme, 0, 3);
            tableLayoutPanel4.Controls.Add(cbCodAmountDistributionType, 1, 3);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 4;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new System.Drawing.Size(487, 120);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // lblAmount
            // 
            lblAmount.AutoSize = true;
            lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAmount.Location = new System.Drawing.Point(3, 0);
            lblAmount.Name = "lblAmount";
            lblAmount.Size = new System.Drawing.Size(92, 26);
            lblAmount.TabIndex = 0;
            lblAmount.Text = "Betrag :";
            lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPurpose
            // 
            lblPurpose.AutoSize = true;
            lblPurpose.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPurpose.Location = new System.Drawing.Point(3, 0);
            lblPurpose.Name = "lblPurpose";
            lblPurpose.Size = new System.Drawing.Size(92, 26);
            lblPurpose.TabIndex = 0;
            lblPurpose.Text = "Verwendungszweck :";
            lblPurpose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPurpose
            // 
            btnPurpose.Dock = System.Windows.Forms.DockStyle.Fill;
            btnPurpose.Location = new System.Drawing.Point(450, 3);
            btnPurpose.Name = "btnPurpose";
            btnPurpose.Size = new System.Drawing.Size(34, 20);
            btnPurpose.TabIndex = 2;
            btnPurpose.Text = "...";
            btnPurpose.UseVisualStyleBackColor = true;
            btnPurpose.Click += btnPurpose_Click_1;
            // 
            // tbPurpose
            // 
            tbPurpose.Dock = System.Windows.Forms.DockStyle.Fill;
            tbPurpose.Location = new System.Drawing.Point(101, 3);
            tbPurpose.Name = "tbPurpose";
            tbPurpose.Size = new System.Drawing.Size(343, 20);
            tbPurpose.TabIndex = 1;
            // 
            // btnAmount
            // 
            btnAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAmount.Location = new System.Drawing.Point(450, 3);
            btnAmount.Name = "btnAmount";
            btnAmount.Size = new System.Drawing.Size(34, 20);
            btnAmount.TabIndex = 2;
            btnAmount.Text = "...";
            btnAmount.UseVisualStyleBackColor = true;
            btnAmount.Click += btnAmount_Click_1;
            // 
            // tbAmount
            // 
            tbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            tbAmount.Location = new System.Drawing.Point(101, 3);
            tbAmount.Name = "tbAmount";
            tbAmount.Size = new System.Drawing.Size(343, 20);
            tbAmount.TabIndex = 1;
            // 
            // cbCodAmountDistributionType
            // 
            cbCodAmountDistributionType.Dock = System.Windows.Forms.DockStyle.Fill;
            cbCodAmountDistributionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCodAmountDistributionType.FormattingEnabled = true;
            cbCodAmountDistributionType.Location = new System.Drawing.Point(101, 55);
            cbCodAmountDistributionType.Name = "cbCodAmountDistributionType";
            cbCodAmountDistributionType.Size = new System.Drawing.Size(343, 21);
            cbCodAmountDistributionType.TabIndex = 5;
            // 
            // lblNachnahme
            // 
            lblNachnahme.AutoSize = true;
            lblNachnahme.Dock = System.Windows.Forms.DockStyle.Fill;
            lblNachnahme.Location = new System.Drawing.Point(3, 52);
            lblNachnahme.Name = "lblNachnahme";
            lblNachnahme.Size = new System.Drawing.Size(92, 27);
            lblNachnahme.TabIndex = 32;
            lblNachnahme.Text = "Zahlungsart:";
            lblNachnahme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DpdMetaCodControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(cbCodEnable);
            Name = "CodControl";
            Size = new System.Drawing.Size(493, 115);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            cbCodEnable.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private talteNor.CheckGroupBox cbCodEnable;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Button btnAmount;
        private System.Windows.Forms.TextBox tbAmount;
        private System.Windows.Forms.Label lblPurpose;
        private System.Windows.Forms.Button btnPurpose;
        private System.Windows.Forms.TextBox tbPurpose;
        private System.Windows.Forms.ComboBox cbCodAmountDistributionType;
        private System.Windows.Forms.Label lblNachnahme;
    }
}
