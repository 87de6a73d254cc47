namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Products
{
    partial class DpdMetaPredictControl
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
            cbPredict = new talteNor.CheckGroupBox();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            lblPredict = new System.Windows.Forms.Label();
            tbPredict = new System.Windows.Forms.TextBox();
            btnPredict = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            cbPredict.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // cbPredict
            // 
            cbPredict.Controls.Add(tableLayoutPanel4);
            cbPredict.Dock = System.Windows.Forms.DockStyle.Fill;
            cbPredict.Location = new System.Drawing.Point(0, 0);
            cbPredict.Name = "cbPredict";
            cbPredict.Size = new System.Drawing.Size(493, 115);
            cbPredict.TabIndex = 20;
            cbPredict.TabStop = false;
            cbPredict.Text = "Predict";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel4.Controls.Add(lblPredict, 0, 0);
            tableLayoutPanel4.Controls.Add(tbPredict, 1, 0);
            tableLayoutPanel4.Controls.Add(btnPredict, 2, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 4;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new System.Drawing.Size(487, 50);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // lblPredict
            // 
            lblPredict.AutoSize = true;
            lblPredict.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPredict.Location = new System.Drawing.Point(3, 0);
            lblPredict.Name = "lblPredict";
            lblPredict.Size = new System.Drawing.Size(92, 26);
            lblPredict.TabIndex = 0;
            lblPredict.Text = "E-Mail :";
            lblPredict.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPredict
            // 
            btnPredict.Dock = System.Windows.Forms.DockStyle.Fill;
            btnPredict.Location = new System.Drawing.Point(450, 3);
            btnPredict.Name = "btnPredict";
            btnPredict.Size = new System.Drawing.Size(34, 20);
            btnPredict.TabIndex = 2;
            btnPredict.Text = "...";
            btnPredict.UseVisualStyleBackColor = true;
            btnPredict.Click += btnPredict_Click_1;
            // 
            // tbPredict
            // 
            tbPredict.Dock = System.Windows.Forms.DockStyle.Fill;
            tbPredict.Location = new System.Drawing.Point(101, 3);
            tbPredict.Name = "tbPredict";
            tbPredict.Size = new System.Drawing.Size(343, 20);
            tbPredict.TabIndex = 1;
            // 
            // lblPredict
            // 
            lblPredict.AutoSize = true;
            lblPredict.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPredict.Location = new System.Drawing.Point(3, 52);
            lblPredict.Name = "lblPredict";
            lblPredict.Size = new System.Drawing.Size(92, 27);
            lblPredict.TabIndex = 32;
            lblPredict.Text = "Shop ID";
            lblPredict.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CodControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(cbPredict);
            Name = "CodControl";
            Size = new System.Drawing.Size(493, 60);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            cbPredict.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private talteNor.CheckGroupBox cbPredict;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblPredict;
        private System.Windows.Forms.Button btnPredict;
        private System.Windows.Forms.TextBox tbPredict;
    }
}
