namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Credentials
{
    partial class MollieCredentialsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MollieCredentialsForm));
            this.header = new melveFen.WPF.DialogHeader.DialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblError = new System.Windows.Forms.Label();
            this.btnOpenDashboard = new System.Windows.Forms.Button();
            this.cbShowSecret = new System.Windows.Forms.CheckBox();
            this.lblInfotext = new System.Windows.Forms.Label();
            this.tbToken = new System.Windows.Forms.TextBox();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnOpenSecureVault = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.HeaderDescription = null;
            this.header.HeaderTitle = "Zugangsdaten für Mollie";
            this.header.HotlinkTitle = "Bitte geben Sie Ihre Zugangsdaten für den Mollie-Account ein";
            this.header.HotlinkUrl = null;
            this.header.IconImage = global::melveFen.Properties.Resources.jtlicon;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.header.MaximumSize = new System.Drawing.Size(4667, 58);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(512, 58);
            this.header.TabIndex = 0;
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 336);
            this.cylatroDialogFooter1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(512, 55);
            this.cylatroDialogFooter1.TabIndex = 2;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblError, 0, 0);
            this.tlpMain.Controls.Add(this.btnOpenDashboard, 0, 5);
            this.tlpMain.Controls.Add(this.cbShowSecret, 0, 3);
            this.tlpMain.Controls.Add(this.lblInfotext, 0, 1);
            this.tlpMain.Controls.Add(this.tbToken, 0, 2);
            this.tlpMain.Controls.Add(this.lblHinweis, 0, 4);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 58);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(512, 278);
            this.tlpMain.TabIndex = 1;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblError.Location = new System.Drawing.Point(12, 12);
            this.lblError.Margin = new System.Windows.Forms.Padding(12);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(488, 15);
            this.lblError.TabIndex = 0;
            this.lblError.Text = "Hinweismeldung";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOpenDashboard
            // 
            this.btnOpenDashboard.AutoSize = true;
            this.btnOpenDashboard.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOpenDashboard.Location = new System.Drawing.Point(359, 250);
            this.btnOpenDashboard.Name = "btnOpenDashboard";
            this.btnOpenDashboard.Size = new System.Drawing.Size(150, 25);
            this.btnOpenDashboard.TabIndex = 5;
            this.btnOpenDashboard.Text = "Mollie-Dashboard öffnen";
            this.toolTip.SetToolTip(this.btnOpenDashboard, "Öffnet das Mollie-Dashboard im Browser");
            this.btnOpenDashboard.UseVisualStyleBackColor = true;
            // 
            // cbShowSecret
            // 
            this.cbShowSecret.AutoSize = true;
            this.cbShowSecret.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbShowSecret.Location = new System.Drawing.Point(220, 125);
            this.cbShowSecret.Name = "cbShowSecret";
            this.cbShowSecret.Size = new System.Drawing.Size(289, 19);
            this.cbShowSecret.TabIndex = 3;
            this.cbShowSecret.Text = "Unternehmenszugriffs-Token im Klartext anzeigen";
            this.toolTip.SetToolTip(this.cbShowSecret, "Zeigt das Unternehemszugriffs-Token im Klartext an");
            this.cbShowSecret.UseVisualStyleBackColor = true;
            this.cbShowSecret.CheckedChanged += new System.EventHandler(this.cbShowSecret_CheckedChanged);
            // 
            // lblInfotext
            // 
            this.lblInfotext.AutoSize = true;
            this.lblInfotext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfotext.Location = new System.Drawing.Point(12, 51);
            this.lblInfotext.Margin = new System.Windows.Forms.Padding(12);
            this.lblInfotext.Name = "lblInfotext";
            this.lblInfotext.Size = new System.Drawing.Size(488, 30);
            this.lblInfotext.TabIndex = 1;
            this.lblInfotext.Text = "Bitte geben Sie das geheime Unternehmenszugriffs-Token für den Zugriff auf das Mo" +
    "llie-Konto an:";
            this.lblInfotext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbToken
            // 
            this.tbToken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider1.SetIconPadding(this.tbToken, -20);
            this.tbToken.Location = new System.Drawing.Point(12, 96);
            this.tbToken.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
            this.tbToken.Name = "tbToken";
            this.tbToken.PasswordChar = '*';
            this.tbToken.Size = new System.Drawing.Size(488, 23);
            this.tbToken.TabIndex = 2;
            this.toolTip.SetToolTip(this.tbToken, "Das Unternehmenszugriffs-Token");
            // 
            // lblHinweis
            // 
            this.lblHinweis.AutoSize = true;
            this.lblHinweis.Location = new System.Drawing.Point(10, 157);
            this.lblHinweis.Margin = new System.Windows.Forms.Padding(10);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(409, 30);
            this.lblHinweis.TabIndex = 4;
            this.lblHinweis.Text = "Hinweis:\r\nEin Unternehmenszugriffs-Token können Sie im Mollie-Dashboard erzeugen." +
    "";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnOpenSecureVault
            // 
            this.btnOpenSecureVault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenSecureVault.AutoSize = true;
            this.btnOpenSecureVault.Location = new System.Drawing.Point(12, 350);
            this.btnOpenSecureVault.Name = "btnOpenSecureVault";
            this.btnOpenSecureVault.Size = new System.Drawing.Size(207, 27);
            this.btnOpenSecureVault.TabIndex = 3;
            this.btnOpenSecureVault.Text = "Zugangsdaten aus Tresor beziehen...";
            this.toolTip.SetToolTip(this.btnOpenSecureVault, "Zugangsdaten aus dem Tresor beziehen");
            this.btnOpenSecureVault.UseVisualStyleBackColor = true;
            // 
            // MollieCredentialsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 391);
            this.Controls.Add(this.btnOpenSecureVault);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.header);
            this.Name = "MollieCredentialsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zugangsdaten für Mollie";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WPF.DialogHeader.DialogHeader header;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblInfotext;
        private System.Windows.Forms.TextBox tbToken;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.CheckBox cbShowSecret;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button btnOpenDashboard;
        private System.Windows.Forms.Button btnOpenSecureVault;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
