using System.ComponentModel;
using melveFen.WPF.DialogHeader;
using privaNix;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Credentials
{
  partial class PayPalCredentialsForm
  {

    /// <summary>
    /// Benötigte Designervariable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null) components.Dispose();
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayPalCredentialsForm));
      header = new DialogHeader();
      cylatroDialogFooter1 = new cylatroDialogFooter();
      tlpMain = new System.Windows.Forms.TableLayoutPanel();
      lblError = new System.Windows.Forms.Label();
      btnOpenDashboard = new System.Windows.Forms.Button();
      cbShowPassword = new System.Windows.Forms.CheckBox();
      lblInfotext = new System.Windows.Forms.Label();
      tbPassword = new System.Windows.Forms.TextBox();
      lblHinweis = new System.Windows.Forms.Label();
      errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
      btnOpenSecureVault = new System.Windows.Forms.Button();
      toolTip = new System.Windows.Forms.ToolTip(components);
      tlpMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
      this.SuspendLayout();
      //
      // header
      // 
      header.Dock = System.Windows.Forms.DockStyle.Top;
      header.HeaderDescription = null;
      header.HeaderTitle = "Zugandsdaten für PayPal";
      header.HotlinkTitle = "Bitte geben Sie Ihre Zugangsdaten für den Mollie-Account ein";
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
      tlpMain.Controls.Add(this.lblError, 0, 0);
      tlpMain.Controls.Add(this.btnOpenDashboard, 0, 5);
      tlpMain.Controls.Add(this.cbShowPassword, 0, 3);
      tlpMain.Controls.Add(this.lblInfotext, 0, 1);
      tlpMain.Controls.Add(this.tbPassword, 0, 2);
      tlpMain.Controls.Add(this.lblHinweis, 0, 4);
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
      tlpMain.TabIndex = 3;
      //
      // lblError
      // 
      lblError.AutoSize = true;
      lblError.Dock = System.Windows.Forms.DockStyle.Fill;
      lblError.Location = new System.Drawing.Point(12, 12);
      lblError.Margin = new System.Windows.Forms.Padding(12);
      lblError.Name = "lblError";
      lblError.Size = new System.Drawing.Size(488, 15);
      lblError.TabIndex = 15;
      lblError.Text = "Hinweismeldung";
      lblError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // btnOpenDashboard
      // 
      btnOpenDashboard.AutoSize = true;
      btnOpenDashboard.Dock = System.Windows.Forms.DockStyle.Right;
      btnOpenDashboard.Location = new System.Drawing.Point(357, 250);
      btnOpenDashboard.Name = "btnOpenDashboard";
      btnOpenDashboard.Size = new System.Drawing.Size(152, 25);
      btnOpenDashboard.TabIndex = 4;
      btnOpenDashboard.Text = "PayPal-Dashboard öffnen";
      toolTip.SetToolTip(btnOpenDashboard, "Öffnet das PayPal-Dashboard im Browser.");
      btnOpenDashboard.UseVisualStyleBackColor = true;
      //
      // cbShowPassword
      // 
      cbShowPassword.AutoSize = true;
      cbShowPassword.Dock = System.Windows.Forms.DockStyle.Right;
      cbShowPassword.Location = new System.Drawing.Point(326, 110);
      cbShowPassword.Name = "cbShowPassword";
      cbShowPassword.Size = new System.Drawing.Size(183, 19);
      cbShowPassword.TabIndex = 2;
      cbShowPassword.Text = "Passwort im Klartext anzeigen";
      toolTip.SetToolTip(cbShowPassword, "Zeigt das Passwort im Klartext an.");
      cbShowPassword.UseVisualStyleBackColor = true;
      cbShowPassword.CheckedChanged += cbShowSecret_CheckedChanged;
      //
      // lblInfotext
      // 
      lblInfotext.AutoSize = true;
      lblInfotext.Dock = System.Windows.Forms.DockStyle.Fill;
      lblInfotext.Location = new System.Drawing.Point(12, 51);
      lblInfotext.Margin = new System.Windows.Forms.Padding(12);
      lblInfotext.Name = "lblInfotext";
      lblInfotext.Size = new System.Drawing.Size(488, 15);
      lblInfotext.TabIndex = 0;
      lblInfotext.Text = "Bitte geben Sie das Passwort für den Zugriff auf das PayPal-Konto an:";
      lblInfotext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // tbPassword
      // 
      tbPassword.Dock = System.Windows.Forms.DockStyle.Fill;
      tbPassword.Location = new System.Drawing.Point(12, 81);
      tbPassword.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
      tbPassword.Name = "tbPassword";
      tbPassword.PasswordChar = '*';
      tbPassword.Size = new System.Drawing.Size(488, 23);
      tbPassword.TabIndex = 1;
      toolTip.SetToolTip(tbPassword, "Der Secret-Key für den Zugriff auf das PayPal-Konto.");
      //
      // lblHinweis
      // 
      lblHinweis.AutoSize = true;
      lblHinweis.Location = new System.Drawing.Point(10, 142);
      lblHinweis.Margin = new System.Windows.Forms.Padding(10);
      lblHinweis.Name = "lblHinweis";
      lblHinweis.Size = new System.Drawing.Size(485, 75);
      lblHinweis.TabIndex = 3;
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
      btnOpenSecureVault.TabIndex = 0;
      btnOpenSecureVault.Text = "Zugangsdaten aus Tresor beziehen...";
      toolTip.SetToolTip(btnOpenSecureVault, "Bezieht die Zugangsdaten aus dem Tresor.");
      btnOpenSecureVault.UseVisualStyleBackColor = true;
      //
      // PayPalCredentialsForm
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(512, 391);
      Controls.Add(btnOpenSecureVault);
      Controls.Add(tlpMain);
      Controls.Add(cylatroDialogFooter1);
      Controls.Add(header);
      Name = "PayPalCredentialsForm";
      StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      Text = "Zugandsdaten für PayPal";
      tlpMain.ResumeLayout(false);
      tlpMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
      this.ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    private DialogHeader header;
    private cylatroDialogFooter cylatroDialogFooter1;
    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.Label lblInfotext;
    private System.Windows.Forms.TextBox tbPassword;
    private System.Windows.Forms.Label lblHinweis;
    private System.Windows.Forms.CheckBox cbShowPassword;
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private System.Windows.Forms.Button btnOpenDashboard;
    private System.Windows.Forms.Button btnOpenSecureVault;
    private System.Windows.Forms.Label lblError;
    private System.Windows.Forms.ToolTip toolTip;
  }
}
