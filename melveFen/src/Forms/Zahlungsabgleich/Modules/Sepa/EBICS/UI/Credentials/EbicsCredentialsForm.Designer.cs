using CYLATRO.Data.Contracts.Properties;
using CYLATRO.Shared;
using talteNor.Actions;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI.Credentials
{
    partial class EbicsCredentialsForm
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbicsCredentialsForm));
            header = new WPF.DialogHeader.DialogHeader();
            cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            lblError = new System.Windows.Forms.Label();
            btnOpenDashboard = new System.Windows.Forms.Button();
            cbShowSecret = new System.Windows.Forms.CheckBox();
            lblInfotext = new System.Windows.Forms.Label();
            tbToken = new System.Windows.Forms.TextBox();
            lblHinweis = new System.Windows.Forms.Label();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            btnOpenSecureVault = new System.Windows.Forms.Button();
            tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // header
            // 
            header.Dock = System.Windows.Forms.DockStyle.Top;
            header.HeaderDescription = null;
            header.HeaderTitle = "EbicsCredentialsForm";
            header.HotlinkTitle = "Bitte geben Sie Ihre Zugangsdaten für den Ebics-Account ein";
            header.HotlinkUrl = null;
            header.IconImage = Properties.Resources.jtlicon;
            header.Location = new System.Drawing.Point(0, 0);
            header.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            header.MaximumSize = new System.Drawing.Size(4667, 58);
            header.Name = "header";
            header.Size = new System.Drawing.Size(512, 58);
            header.TabIndex = 0;
            // 
            // cylatroDialogFooter1
            // 
            cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            cylatroDialogFooter1.Location = new System.Drawing.Point(0, 336);
            cylatroDialogFooter1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            cylatroDialogFooter1.Size = new System.Drawing.Size(512, 55);
            cylatroDialogFooter1.TabIndex = 2;
            cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Controls.Add(lblError, 0, 0);
            tlpMain.Controls.Add(btnOpenDashboard, 0, 5);
            tlpMain.Controls.Add(cbShowSecret, 0, 3);
            tlpMain.Controls.Add(lblInfotext, 0, 1);
            tlpMain.Controls.Add(tbToken, 0, 2);
            tlpMain.Controls.Add(lblHinweis, 0, 4);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 58);
            tlpMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 6;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.Size = new System.Drawing.Size(512, 278);
            tlpMain.TabIndex = 1;
            // 
            // lblError
            // 
            lblError.AutoSize = true;
            lblError.Dock = System.Windows.Forms.DockStyle.Fill;
            lblError.Location = new System.Drawing.Point(12, 12);
            lblError.Margin = new System.Windows.Forms.Padding(12);
            lblError.Name = "lblError";
            lblError.Size = new System.Drawing.Size(488, 15);
            lblError.TabIndex = 0;
            lblError.Text = "Hinweismeldung";
            lblError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOpenDashboard
            // 
            btnOpenDashboard.AutoSize = true;
            btnOpenDashboard.Dock = System.Windows.Forms.DockStyle.Right;
            btnOpenDashboard.Location = new System.Drawing.Point(359, 250);
            btnOpenDashboard.Name = "btnOpenDashboard";
            btnOpenDashboard.Size = new System.Drawing.Size(150, 25);
            btnOpenDashboard.TabIndex = 5;
            btnOpenDashboard.Text = "Ebics-Dashboard öffnen";
            btnOpenDashboard.UseVisualStyleBackColor = true;
            // 
            // cbShowSecret
            // 
            cbShowSecret.AutoSize = true;
            cbShowSecret.Dock = System.Windows.Forms.DockStyle.Right;
            cbShowSecret.Location = new System.Drawing.Point(342, 110);
            cbShowSecret.Name = "cbShowSecret";
            cbShowSecret.Size = new System.Drawing.Size(167, 19);
            cbShowSecret.TabIndex = 3;
            cbShowSecret.Text = "Token im Klartext anzeigen";
            cbShowSecret.UseVisualStyleBackColor = true;
            cbShowSecret.CheckedChanged += cbShowSecret_CheckedChanged;
            // 
            // lblInfotext
            // 
            lblInfotext.AutoSize = true;
            lblInfotext.Dock = System.Windows.Forms.DockStyle.Fill;
            lblInfotext.Location = new System.Drawing.Point(12, 51);
            lblInfotext.Margin = new System.Windows.Forms.Padding(12);
            lblInfotext.Name = "lblInfotext";
            lblInfotext.Size = new System.Drawing.Size(488, 15);
            lblInfotext.TabIndex = 1;
            lblInfotext.Text = "Bitte geben Sie das geheime Access-Token für den Zugriff auf das Ebics-Konto an:";
            lblInfotext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbToken
            // 
            tbToken.Dock = System.Windows.Forms.DockStyle.Fill;
            errorProvider1.SetIconPadding(tbToken, -20);
            tbToken.Location = new System.Drawing.Point(12, 81);
            tbToken.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
            tbToken.Name = "tbToken";
            tbToken.PasswordChar = '*';
            tbToken.Size = new System.Drawing.Size(488, 23);
            tbToken.TabIndex = 2;
            // 
            // lblHinweis
            // 
            lblHinweis.AutoSize = true;
            lblHinweis.Location = new System.Drawing.Point(10, 142);
            lblHinweis.Margin = new System.Windows.Forms.Padding(10);
            lblHinweis.Name = "lblHinweis";
            lblHinweis.Size = new System.Drawing.Size(488, 95);
            lblHinweis.TabIndex = 4;
            lblHinweis.Text = resources.GetString("lblHinweis.Text");
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // btnOpenSecureVault
            // 
            btnOpenSecureVault.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnOpenSecureVault.AutoSize = true;
            btnOpenSecureVault.Location = new System.Drawing.Point(12, 350);
            btnOpenSecureVault.Name = "btnOpenSecureVault";
            btnOpenSecureVault.Size = new System.Drawing.Size(207, 27);
            btnOpenSecureVault.TabIndex = 3;
            btnOpenSecureVault.Text = "Zugangsdaten aus Tresor beziehen...";
            btnOpenSecureVault.UseVisualStyleBackColor = true;
            // 
            // EbicsCredentialsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(512, 391);
            Controls.Add(btnOpenSecureVault);
            Controls.Add(tlpMain);
            Controls.Add(cylatroDialogFooter1);
            Controls.Add(header);
            Name = "EbicsCredentialsForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "EbicsCredentialsForm";
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();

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
    }
}
