/*
 * Shows a modal dialog that asks for the password of a key file and returns it through the
 * caller's ref parameter. Run pre-fills the text box with the caller's value and shows the dialog
 * centred on the parent. On OK the caller gets the entered text and true; otherwise it gets an
 * empty string and false. A second route fills the password from the secure vault: the vault
 * button is enabled only when the credential manager cannot already supply credentials and vault
 * access is possible. A successful vault lookup closes the dialog with OK, as if the user had
 * confirmed.
 */
using talteNor.Actions;
using privaNix;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI;

internal class EbicsPasswordForm : ZaBaseForm, ILocalizable
{
    private readonly SimpleAction _openSecureVault = new();

    private readonly IZahlungsabgleichCredentialManager _credentialManager;

    private System.ComponentModel.IContainer components;

    private TableLayoutPanel tlpMain;

    private TextBox tbPassword;

    private Label label1;

    private WPF.DialogHeader.DialogHeader header;

    private CheckBox cbShowPassword;

    private cylatroDialogFooter footer;

    private Button btnOpenSecureVault;

    public EbicsPasswordForm(IZahlungsabgleichCredentialManager credentialManager, bool openSecureVaultEnabled)
    {
        _credentialManager = credentialManager;
        InitializeComponent();
        InitializeFooterButtons();
        InitializeLocalizations();
        // The handler is attached through the public OpenSecureVault action, and the button is
        // bound to that same action, so button clicks reach OpenSecureVaultOnRun.
        OpenSecureVault.Run += OpenSecureVaultOnRun;
        _openSecureVault.Bind(btnOpenSecureVault);
        // The caller decides whether the vault route is offered; Run computes this from the
        // credential manager.
        btnOpenSecureVault.Enabled = openSecureVaultEnabled;
    }

    public ISimpleAction OpenSecureVault => _openSecureVault;

    public static bool Run(IWin32Window parent, IZahlungsabgleichCredentialManager credentialManager, ref string password)
    {
        // True for a static credential manager or when TryGet already succeeds, even if the value
        // it returns is blank. In either case the vault button stays disabled.
        var dynamicCredentialsAvailable = credentialManager is ZahlungsabgleichStaticCredentialManager ||
                                          credentialManager.TryGet(out _);
        using var dialog = new EbicsPasswordForm(credentialManager,
            !dynamicCredentialsAvailable && SecureVaultGrantAccessController.IsPossible());
        dialog.tbPassword.Text = password;
        dialog.StartPosition = FormStartPosition.CenterParent;

        if (dialog.ShowDialog(parent) == DialogResult.OK)
        {
            password = dialog.tbPassword.Text;
            return true;
        }

        // On cancel the caller's password is overwritten with an empty string, not kept.
        password = string.Empty;
        return false;
    }

    private void OpenSecureVaultOnRun(object sender, EventArgs e)
    {
        // ReSharper disable once InvertIf - Wann falsch, soll es den Austieg geben.
        if (SecureVaultGrantAccessController.Run(this))
        {
            // A stored value that is empty or only whitespace counts as missing, so the dialog
            // stays open.
            if (_credentialManager.TryGet(out var password) && !string.IsNullOrWhiteSpace(password))
            {
                tbPassword.Text = password;
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // Once the vault has yielded nothing, the button is disabled so the lookup cannot be
            // repeated, and any earlier text is cleared.
            btnOpenSecureVault.Enabled = false;
            tbPassword.Text = string.Empty;
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                ZahlungResources.EbicsPasswordForm_Message_NoCredentialsInSecureVault_Text,
                ZahlungResources.EbicsPasswordForm_Message_NoCredentialsInSecureVault_Title);
        }
    }

    private void cbShowPassword_CheckedChanged(object sender, EventArgs e)
    {
        // The default char '\0' switches masking off, so the text shows in plain form; unchecking
        // restores '*'.
        tbPassword.PasswordChar = cbShowPassword.Checked ? default : '*';
    }

    /// <inheritdoc cref="ILocalizable.InitializeLocalizations" />
    public void InitializeLocalizations()
    {
        btnOpenSecureVault.Text = ZahlungResources.EbicsPasswordForm_Button_OpenSecureVault;
    }

    private void InitializeFooterButtons()
    {
        // Clear removes any items already in the footer, leaving exactly one OK item (labelled
        // Speichern, with an Alt shortcut) and one Cancel item.
        footer.Buttons.Clear();
        footer.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Ok,
            Name = "&Speichern"
        });

        footer.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Cancel
        });
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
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
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(EbicsPasswordForm));
            tlpMain = new TableLayoutPanel();
            cbShowPassword = new CheckBox();
            header = new WPF.DialogHeader.DialogHeader();
            tbPassword = new TextBox();
            label1 = new Label();
            footer = new cylatroDialogFooter();
            btnOpenSecureVault = new Button();
            tlpMain.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(cbShowPassword, 1, 2);
            tlpMain.Controls.Add(header, 0, 0);
            tlpMain.Controls.Add(tbPassword, 1, 1);
            tlpMain.Controls.Add(label1, 0, 1);
            tlpMain.Controls.Add(footer, 1, 3);
            tlpMain.Controls.Add(btnOpenSecureVault, 0, 3);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Margin = new Padding(4, 3, 4, 3);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 4;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tlpMain.Size = new System.Drawing.Size(869, 279);
            tlpMain.TabIndex = 0;
            // 
            // cbShowPassword
            // 
            cbShowPassword.AutoSize = true;
            cbShowPassword.Dock = DockStyle.Fill;
            cbShowPassword.Location = new System.Drawing.Point(173, 96);
            cbShowPassword.Margin = new Padding(4, 3, 4, 3);
            cbShowPassword.Name = "cbShowPassword";
            cbShowPassword.Size = new System.Drawing.Size(692, 19);
            cbShowPassword.TabIndex = 14;
            cbShowPassword.Text = "Passwort im Klartext anzeigen";
            cbShowPassword.UseVisualStyleBackColor = true;
            cbShowPassword.CheckedChanged += cbShowPassword_CheckedChanged;
            // 
            // header
            // 
            tlpMain.SetColumnSpan(header, 2);
            header.Dock = DockStyle.Top;
            header.HeaderDescription = null;
            header.HeaderTitle = null;
            header.HotlinkTitle = null;
            header.HotlinkUrl = null;
            header.IconImage = Properties.Resources.jtlicon;
            header.Location = new System.Drawing.Point(5, 3);
            header.Margin = new Padding(5, 3, 5, 3);
            header.MaximumSize = new System.Drawing.Size(5445, 67);
            header.Name = "header";
            header.Size = new System.Drawing.Size(859, 58);
            header.TabIndex = 12;
            // 
            // tbPassword
            // 
            tbPassword.Dock = DockStyle.Fill;
            tbPassword.Location = new System.Drawing.Point(173, 67);
            tbPassword.Margin = new Padding(4, 3, 4, 3);
            tbPassword.Name = "tbPassword";
            tbPassword.PasswordChar = '*';
            tbPassword.Size = new System.Drawing.Size(692, 23);
            tbPassword.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Location = new System.Drawing.Point(4, 64);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(161, 29);
            label1.TabIndex = 0;
            label1.Text = "Passwort der Schlüsseldatei:";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // footer
            // 
            footer.BackColor = System.Drawing.SystemColors.Control;
            footer.Dock = DockStyle.Bottom;
            footer.Location = new System.Drawing.Point(172, 234);
            footer.Name = "footer";
            footer.Size = new System.Drawing.Size(694, 42);
            footer.TabIndex = 13;
            footer.Text = "footer";
            // 
            // btnOpenSecureVault
            // 
            btnOpenSecureVault.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnOpenSecureVault.AutoSize = true;
            btnOpenSecureVault.Location = new System.Drawing.Point(10, 242);
            btnOpenSecureVault.Margin = new Padding(10, 3, 3, 10);
            btnOpenSecureVault.Name = "btnOpenSecureVault";
            btnOpenSecureVault.Size = new System.Drawing.Size(156, 27);
            btnOpenSecureVault.TabIndex = 15;
            btnOpenSecureVault.Text = "PIN aus Tresor beziehen...";
            btnOpenSecureVault.UseVisualStyleBackColor = true;
            // 
            // EbicsPasswordForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(869, 279);
            Controls.Add(tlpMain);
            Margin = new Padding(6, 3, 6, 3);
            Name = "EbicsPasswordForm";
            Text = "EBICS: Passwort eingeben";
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

    }

    #endregion
}
