using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta
{
    partial class DpdMetaRetoureControl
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.cbRetoureEnable = new talteNor.CheckGroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRetoureNote1 = new System.Windows.Forms.Label();
            this.btnRetoureNote1 = new System.Windows.Forms.Button();
            this.tbRetoureNote1 = new System.Windows.Forms.TextBox();
            this.lbEncloseReturn = new System.Windows.Forms.Label();
            this.cbEncloseReturn = new System.Windows.Forms.CheckBox();
            this.selectCylatroShippingReturnUserAccountControl = new SelectCylatroShippingUserAccountControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.cbRetoureEnable.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbRetoureEnable
            // 
            this.cbRetoureEnable.Controls.Add(this.tableLayoutPanel4);
            this.cbRetoureEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbRetoureEnable.Location = new System.Drawing.Point(0, 0);
            this.cbRetoureEnable.Name = "cbRetoureEnable";
            this.cbRetoureEnable.Size = new System.Drawing.Size(493, 115);
            this.cbRetoureEnable.TabIndex = 20;
            this.cbRetoureEnable.TabStop = false;
            this.cbRetoureEnable.Text = @"Retoure";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel4.Controls.Add(this.selectCylatroShippingReturnUserAccountControl, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblRetoureNote1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tbRetoureNote1, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnRetoureNote1, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbEncloseReturn, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.cbEncloseReturn, 1, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(487, 120);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // selectCylatroShippingReturnUserAccountControl
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.selectCylatroShippingReturnUserAccountControl, 3);
            this.selectCylatroShippingReturnUserAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectCylatroShippingReturnUserAccountControl.Name = "tlShippingReturnUserAccountControl";
            this.selectCylatroShippingReturnUserAccountControl.TabIndex = 2;
            // 
            // cbEncloseReturn
            // 
            this.cbEncloseReturn.AutoSize = true;
            this.cbEncloseReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEncloseReturn.Location = new System.Drawing.Point(3, 3);
            this.cbEncloseReturn.Name = "cbEncloseReturn";
            this.cbEncloseReturn.Size = new System.Drawing.Size(15, 15);
            this.cbEncloseReturn.TabIndex = 0;
            this.cbEncloseReturn.UseVisualStyleBackColor = true;
            // 
            // lbEncloseReturn
            // 
            this.lbEncloseReturn.AutoSize = true;
            this.lbEncloseReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbEncloseReturn.Location = new System.Drawing.Point(3, 0);
            this.lbEncloseReturn.Name = "lbEncloseReturn";
            this.lbEncloseReturn.Size = new System.Drawing.Size(92, 26);
            this.lbEncloseReturn.TabIndex = 0;
            this.lbEncloseReturn.Text = "Beilege Retoure:";
            this.lbEncloseReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRetoureNote1
            // 
            this.lblRetoureNote1.AutoSize = true;
            this.lblRetoureNote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRetoureNote1.Location = new System.Drawing.Point(3, 0);
            this.lblRetoureNote1.Name = "lblRetoureNote1";
            this.lblRetoureNote1.Size = new System.Drawing.Size(92, 26);
            this.lblRetoureNote1.TabIndex = 0;
            this.lblRetoureNote1.Text = "Retoure beschreibung:";
            this.lblRetoureNote1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRetoureNote1
            // 
            this.btnRetoureNote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetoureNote1.Location = new System.Drawing.Point(450, 3);
            this.btnRetoureNote1.Name = "btnRetoureNote1";
            this.btnRetoureNote1.Size = new System.Drawing.Size(34, 20);
            this.btnRetoureNote1.TabIndex = 2;
            this.btnRetoureNote1.Text = @"...";
            this.btnRetoureNote1.UseVisualStyleBackColor = true;
            this.btnRetoureNote1.Click += new System.EventHandler(this.btnRetoureNote1_Click_1);
            // 
            // tbRetoureNote1
            // 
            this.tbRetoureNote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRetoureNote1.Location = new System.Drawing.Point(101, 3);
            this.tbRetoureNote1.Name = "tbRetoureNote1";
            this.tbRetoureNote1.Size = new System.Drawing.Size(343, 20);
            this.tbRetoureNote1.TabIndex = 1;
            // 
            // DpdMetaRetoureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.Controls.Add(this.cbRetoureEnable);
            this.Name = "RetoureControl";
            this.Size = new System.Drawing.Size(493, 180);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.cbRetoureEnable.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private talteNor.CheckGroupBox cbRetoureEnable;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblRetoureNote1;
        private System.Windows.Forms.Button btnRetoureNote1;
        private System.Windows.Forms.TextBox tbRetoureNote1;
        private System.Windows.Forms.ComboBox cbRetoureType;
        private System.Windows.Forms.Label lbEncloseReturn;
        private System.Windows.Forms.CheckBox cbEncloseReturn;
        private SelectCylatroShippingUserAccountControl selectCylatroShippingReturnUserAccountControl;
    }
}
