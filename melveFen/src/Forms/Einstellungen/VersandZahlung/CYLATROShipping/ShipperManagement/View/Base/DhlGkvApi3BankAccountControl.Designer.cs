#nullable enable
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base
{
    partial class DhlGkvApi3BankAccountControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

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
            this.components = new System.ComponentModel.Container();
            this.gbCod = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblBankAccountOwner = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblIban = new System.Windows.Forms.Label();
            this.lblBic = new System.Windows.Forms.Label();
            this.tbBankAccountOwner = new System.Windows.Forms.TextBox();
            this.tbBankName = new System.Windows.Forms.TextBox();
            this.tbIban = new System.Windows.Forms.TextBox();
            this.tbBic = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbCod.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbCod
            // 
            this.gbCod.AutoSize = true;
            this.gbCod.Controls.Add(this.tableLayoutPanel3);
            this.gbCod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCod.Location = new System.Drawing.Point(0, 0);
            this.gbCod.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbCod.Name = "gbCod";
            this.gbCod.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbCod.Size = new System.Drawing.Size(485, 160);
            this.gbCod.TabIndex = 4;
            this.gbCod.TabStop = false;
            this.gbCod.Text = "Nachnahme";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblBankAccountOwner, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblBankName, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblIban, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblBic, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tbBankAccountOwner, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tbBankName, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbIban, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tbBic, 1, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 19);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(477, 137);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // lblBankAccountOwner
            // 
            this.lblBankAccountOwner.AutoSize = true;
            this.lblBankAccountOwner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankAccountOwner.Location = new System.Drawing.Point(4, 0);
            this.lblBankAccountOwner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBankAccountOwner.Name = "lblBankAccountOwner";
            this.lblBankAccountOwner.Size = new System.Drawing.Size(152, 30);
            this.lblBankAccountOwner.TabIndex = 1;
            this.lblBankAccountOwner.Text = "Kontoinhaber:";
            this.lblBankAccountOwner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankName.Location = new System.Drawing.Point(4, 30);
            this.lblBankName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(152, 30);
            this.lblBankName.TabIndex = 2;
            this.lblBankName.Text = "Bankname:";
            this.lblBankName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIban
            // 
            this.lblIban.AutoSize = true;
            this.lblIban.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIban.Location = new System.Drawing.Point(4, 60);
            this.lblIban.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIban.Name = "lblIban";
            this.lblIban.Size = new System.Drawing.Size(152, 30);
            this.lblIban.TabIndex = 3;
            this.lblIban.Text = "IBAN:";
            this.lblIban.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBic
            // 
            this.lblBic.AutoSize = true;
            this.lblBic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBic.Location = new System.Drawing.Point(4, 90);
            this.lblBic.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBic.Name = "lblBic";
            this.lblBic.Size = new System.Drawing.Size(152, 30);
            this.lblBic.TabIndex = 4;
            this.lblBic.Text = "BIC:";
            this.lblBic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBankAccountOwner
            // 
            this.tbBankAccountOwner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBankAccountOwner.Location = new System.Drawing.Point(164, 4);
            this.tbBankAccountOwner.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbBankAccountOwner.Name = "tbBankAccountOwner";
            this.tbBankAccountOwner.Size = new System.Drawing.Size(309, 22);
            this.tbBankAccountOwner.TabIndex = 6;
            // 
            // tbBankName
            // 
            this.tbBankName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBankName.Location = new System.Drawing.Point(164, 34);
            this.tbBankName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbBankName.Name = "tbBankName";
            this.tbBankName.Size = new System.Drawing.Size(309, 22);
            this.tbBankName.TabIndex = 7;
            // 
            // tbIban
            // 
            this.tbIban.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbIban.Location = new System.Drawing.Point(164, 64);
            this.tbIban.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbIban.Name = "tbIban";
            this.tbIban.Size = new System.Drawing.Size(309, 22);
            this.tbIban.TabIndex = 8;
            // 
            // tbBic
            // 
            this.tbBic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBic.Location = new System.Drawing.Point(164, 94);
            this.tbBic.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbBic.Name = "tbBic";
            this.tbBic.Size = new System.Drawing.Size(309, 22);
            this.tbBic.TabIndex = 9;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // DhlGkvApi3BankAccountControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbCod);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DhlGkvApi3BankAccountControl";
            this.Size = new System.Drawing.Size(485, 160);
            this.gbCod.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbCod;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblBankAccountOwner;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Label lblIban;
        private System.Windows.Forms.Label lblBic;
        private System.Windows.Forms.TextBox tbBankAccountOwner;
        private System.Windows.Forms.TextBox tbBankName;
        private System.Windows.Forms.TextBox tbIban;
        private System.Windows.Forms.TextBox tbBic;
    }
}
