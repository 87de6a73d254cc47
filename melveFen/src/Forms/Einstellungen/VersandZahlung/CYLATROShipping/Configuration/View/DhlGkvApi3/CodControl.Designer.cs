namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    partial class CodControl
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
            if (disposing && components != null)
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
            gbCOD = new System.Windows.Forms.GroupBox();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            lblNote1 = new System.Windows.Forms.Label();
            lblNote2 = new System.Windows.Forms.Label();
            btnNote1 = new System.Windows.Forms.Button();
            btnNote2 = new System.Windows.Forms.Button();
            tbNote1 = new System.Windows.Forms.TextBox();
            cbCodAmountDistributionType = new System.Windows.Forms.ComboBox();
            tbNote2 = new System.Windows.Forms.TextBox();
            lblNachnahme = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            gbCOD.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // gbCOD
            // 
            gbCOD.Controls.Add(tableLayoutPanel4);
            gbCOD.Dock = System.Windows.Forms.DockStyle.Fill;
            gbCOD.Location = new System.Drawing.Point(0, 0);
            gbCOD.Name = "gbCOD";
            gbCOD.Size = new System.Drawing.Size(493, 115);
            gbCOD.TabIndex = 20;
            gbCOD.TabStop = false;
            gbCOD.Text = "Nachnahme";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel4.Controls.Add(lblNote1, 0, 0);
            tableLayoutPanel4.Controls.Add(lblNote2, 0, 1);
            tableLayoutPanel4.Controls.Add(btnNote1, 2, 0);
            tableLayoutPanel4.Controls.Add(btnNote2, 2, 1);
            tableLayoutPanel4.Controls.Add(tbNote1, 1, 0);
            tableLayoutPanel4.Controls.Add(cbCodAmountDistributionType, 1, 2);
            tableLayoutPanel4.Controls.Add(tbNote2, 1, 1);
            tableLayoutPanel4.Controls.Add(lblNachnahme, 0, 2);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 4;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new System.Drawing.Size(487, 96);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // lblNote1
            // 
            lblNote1.AutoSize = true;
            lblNote1.Dock = System.Windows.Forms.DockStyle.Fill;
            lblNote1.Location = new System.Drawing.Point(3, 0);
            lblNote1.Name = "lblNote1";
            lblNote1.Size = new System.Drawing.Size(92, 26);
            lblNote1.TabIndex = 0;
            lblNote1.Text = "Referenz 1:";
            lblNote1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNote2
            // 
            lblNote2.AutoSize = true;
            lblNote2.Dock = System.Windows.Forms.DockStyle.Fill;
            lblNote2.Location = new System.Drawing.Point(3, 26);
            lblNote2.Name = "lblNote2";
            lblNote2.Size = new System.Drawing.Size(92, 26);
            lblNote2.TabIndex = 25;
            lblNote2.Text = "Referenz 2:";
            lblNote2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNote1
            // 
            btnNote1.Dock = System.Windows.Forms.DockStyle.Fill;
            btnNote1.Location = new System.Drawing.Point(450, 3);
            btnNote1.Name = "btnNote1";
            btnNote1.Size = new System.Drawing.Size(34, 20);
            btnNote1.TabIndex = 2;
            btnNote1.Text = "...";
            btnNote1.UseVisualStyleBackColor = true;
            btnNote1.Click += btnNote1_Click_1;
            // 
            // btnNote2
            // 
            btnNote2.Dock = System.Windows.Forms.DockStyle.Fill;
            btnNote2.Location = new System.Drawing.Point(450, 29);
            btnNote2.Name = "btnNote2";
            btnNote2.Size = new System.Drawing.Size(34, 20);
            btnNote2.TabIndex = 4;
            btnNote2.Text = "...";
            btnNote2.UseVisualStyleBackColor = true;
            btnNote2.Click += btnNote2_Click_1;
            // 
            // tbNote1
            // 
            tbNote1.Dock = System.Windows.Forms.DockStyle.Fill;
            tbNote1.Location = new System.Drawing.Point(101, 3);
            tbNote1.Name = "tbNote1";
            tbNote1.Size = new System.Drawing.Size(343, 20);
            tbNote1.TabIndex = 1;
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
            // tbNote2
            // 
            tbNote2.Dock = System.Windows.Forms.DockStyle.Fill;
            tbNote2.Location = new System.Drawing.Point(101, 29);
            tbNote2.Name = "tbNote2";
            tbNote2.Size = new System.Drawing.Size(343, 20);
            tbNote2.TabIndex = 3;
            // 
            // lblNachnahme
            // 
            lblNachnahme.AutoSize = true;
            lblNachnahme.Dock = System.Windows.Forms.DockStyle.Fill;
            lblNachnahme.Location = new System.Drawing.Point(3, 52);
            lblNachnahme.Name = "lblNachnahme";
            lblNachnahme.Size = new System.Drawing.Size(92, 27);
            lblNachnahme.TabIndex = 32;
            lblNachnahme.Text = "Betragsverteilung:";
            lblNachnahme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CodControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(gbCOD);
            Name = "CodControl";
            Size = new System.Drawing.Size(493, 115);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            gbCOD.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbCOD;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblNote1;
        private System.Windows.Forms.Label lblNote2;
        private System.Windows.Forms.Button btnNote1;
        private System.Windows.Forms.Button btnNote2;
        private System.Windows.Forms.TextBox tbNote1;
        private System.Windows.Forms.ComboBox cbCodAmountDistributionType;
        private System.Windows.Forms.TextBox tbNote2;
        private System.Windows.Forms.Label lblNachnahme;
    }
}
