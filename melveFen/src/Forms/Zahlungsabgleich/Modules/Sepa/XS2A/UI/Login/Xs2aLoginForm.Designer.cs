namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.Login
{
    partial class Xs2aLoginForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Xs2aLoginForm));
            this.dlgHeader = new melveFen.WPF.DialogHeader.DialogHeader();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.cbPasswordCleartext = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tlpFooter = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.btnOpenSecureVault = new System.Windows.Forms.Button();
            this.tlpCommon.SuspendLayout();
            this.tlpFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlgHeader
            // 
            this.dlgHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.dlgHeader.HeaderDescription = "Login im XS2A-Konto";
            this.dlgHeader.HeaderTitle = "XS2A: Login";
            this.dlgHeader.HotlinkTitle = "Dokumentation";
            this.dlgHeader.HotlinkUrl = null;
            this.dlgHeader.IconImage = melveFen.Properties.Resources.jtlicon;
            this.dlgHeader.Location = new System.Drawing.Point(0, 0);
            this.dlgHeader.Margin = new System.Windows.Forms.Padding(0);
            this.dlgHeader.MaximumSize = new System.Drawing.Size(4667, 58);
            this.dlgHeader.Name = "dlgHeader";
            this.dlgHeader.Size = new System.Drawing.Size(659, 58);
            this.dlgHeader.TabIndex = 0;
            // 
            // tlpCommon
            // 
            this.tlpCommon.AutoSize = true;
            this.tlpCommon.BackColor = System.Drawing.Color.White;
            this.tlpCommon.ColumnCount = 3;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 169F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Controls.Add(this.cbPasswordCleartext, 2, 3);
            this.tlpCommon.Controls.Add(this.label2, 0, 0);
            this.tlpCommon.Controls.Add(this.tbPassword, 2, 2);
            this.tlpCommon.Controls.Add(this.lblMessage, 0, 1);
            this.tlpCommon.Controls.Add(this.lblPassword, 0, 2);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Location = new System.Drawing.Point(0, 58);
            this.tlpCommon.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.tlpCommon.RowCount = 5;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Size = new System.Drawing.Size(659, 190);
            this.tlpCommon.TabIndex = 1;
            // 
            // cbPasswordCleartext
            // 
            this.cbPasswordCleartext.AutoSize = true;
            this.cbPasswordCleartext.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbPasswordCleartext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbPasswordCleartext.Location = new System.Drawing.Point(443, 122);
            this.cbPasswordCleartext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbPasswordCleartext.Name = "cbPasswordCleartext";
            this.cbPasswordCleartext.Size = new System.Drawing.Size(212, 19);
            this.cbPasswordCleartext.TabIndex = 4;
            this.cbPasswordCleartext.Text = "Zugangsdaten im Klartext anzeigen";
            this.cbPasswordCleartext.UseVisualStyleBackColor = true;
            this.cbPasswordCleartext.CheckedChanged += new System.EventHandler(this.cbPasswordCleartext_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.tlpCommon.SetColumnSpan(this.label2, 3);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(37, 14);
            this.label2.Margin = new System.Windows.Forms.Padding(14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(608, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Zugriff fehlgeschlagen";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPassword
            // 
            this.tbPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPassword.Location = new System.Drawing.Point(220, 93);
            this.tbPassword.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(434, 23);
            this.tbPassword.TabIndex = 3;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.tlpCommon.SetColumnSpan(this.lblMessage, 3);
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMessage.Location = new System.Drawing.Point(37, 59);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(14);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(608, 17);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "Hinweismeldung, Zugang fehlgeschlagen";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPassword.Location = new System.Drawing.Point(27, 90);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(161, 29);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Zugangsdaten:";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tlpFooter
            // 
            this.tlpFooter.AutoSize = true;
            this.tlpFooter.BackColor = System.Drawing.SystemColors.Control;
            this.tlpFooter.ColumnCount = 2;
            this.tlpFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 192F));
            this.tlpFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFooter.Controls.Add(this.cylatroDialogFooter1, 1, 0);
            this.tlpFooter.Controls.Add(this.btnOpenSecureVault, 0, 0);
            this.tlpFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpFooter.Location = new System.Drawing.Point(0, 248);
            this.tlpFooter.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFooter.Name = "tlpFooter";
            this.tlpFooter.RowCount = 1;
            this.tlpFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFooter.Size = new System.Drawing.Size(659, 54);
            this.tlpFooter.TabIndex = 3;
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(196, 3);
            this.cylatroDialogFooter1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(459, 48);
            this.cylatroDialogFooter1.TabIndex = 5;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // btnOpenSecureVault
            // 
            this.btnOpenSecureVault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenSecureVault.AutoSize = true;
            this.btnOpenSecureVault.Location = new System.Drawing.Point(15, 14);
            this.btnOpenSecureVault.Margin = new System.Windows.Forms.Padding(15, 3, 3, 13);
            this.btnOpenSecureVault.Name = "btnOpenSecureVault";
            this.btnOpenSecureVault.Size = new System.Drawing.Size(150, 27);
            this.btnOpenSecureVault.TabIndex = 16;
            this.btnOpenSecureVault.Text = "PIN aus Tresor beziehen...";
            this.btnOpenSecureVault.UseVisualStyleBackColor = true;
            // 
            // Xs2aLoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 302);
            this.Controls.Add(this.tlpCommon);
            this.Controls.Add(this.dlgHeader);
            this.Controls.Add(this.tlpFooter);
            this.Name = "Xs2aLoginForm";
            this.Text = "XS2A: Login";
            this.tlpCommon.ResumeLayout(false);
            this.tlpCommon.PerformLayout();
            this.tlpFooter.ResumeLayout(false);
            this.tlpFooter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private melveFen.WPF.DialogHeader.DialogHeader dlgHeader;
        private System.Windows.Forms.TableLayoutPanel tlpCommon;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbPasswordCleartext;
        private System.Windows.Forms.TableLayoutPanel tlpFooter;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.Button btnOpenSecureVault;
    }
}
