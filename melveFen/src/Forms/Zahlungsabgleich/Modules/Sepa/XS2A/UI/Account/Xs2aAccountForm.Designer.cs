using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.Account;

partial class Xs2aAccountForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Xs2aAccountForm));
            this.cylatroDialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpCommon = new System.Windows.Forms.TabPage();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.lblSecureVaultAdmin = new System.Windows.Forms.Label();
            this.tbAccountHolder = new System.Windows.Forms.TextBox();
            this.lblAccountHolder = new System.Windows.Forms.Label();
            this.tbUserId = new System.Windows.Forms.TextBox();
            this.tbBic = new System.Windows.Forms.TextBox();
            this.tbIban = new System.Windows.Forms.TextBox();
            this.tbCreditCardNumber = new System.Windows.Forms.TextBox();
            this.lblUserId = new System.Windows.Forms.Label();
            this.lblBic = new System.Windows.Forms.Label();
            this.lblIban = new System.Windows.Forms.Label();
            this.lblCreditCardNumber = new System.Windows.Forms.Label();
            this.lblAccountTypeHint = new System.Windows.Forms.Label();
            this.flpAccountType = new System.Windows.Forms.FlowLayoutPanel();
            this.rbCurrentAccount = new System.Windows.Forms.RadioButton();
            this.rbCreditCard = new System.Windows.Forms.RadioButton();
            this.lblCredentials = new System.Windows.Forms.Label();
            this.lblAccountSettings = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbAccountName = new System.Windows.Forms.TextBox();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbStoreCredentials = new System.Windows.Forms.CheckBox();
            this.lblSecretkey = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.flpTest = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTestAccount = new System.Windows.Forms.Button();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();

            this.tcMain.SuspendLayout();
            this.tpCommon.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            this.flpAccountType.SuspendLayout();
            this.flpTest.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            resources.ApplyResources(this.cylatroDialogHeader1, "cylatroDialogHeader1");
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpCommon);
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            // 
            // tpCommon
            // 
            this.tpCommon.Controls.Add(this.tlpCommon);
            resources.ApplyResources(this.tpCommon, "tpCommon");
            this.tpCommon.Name = "tpCommon";
            this.tpCommon.UseVisualStyleBackColor = true;
            // 
            // tlpCommon
            // 
            resources.ApplyResources(this.tlpCommon, "tlpCommon");
            this.tlpCommon.BackColor = System.Drawing.Color.White;
            this.tlpCommon.Controls.Add(this.lblSecureVaultAdmin, 3, 4);
            this.tlpCommon.Controls.Add(this.tbAccountHolder, 2, 8);
            this.tlpCommon.Controls.Add(this.lblAccountHolder, 0, 8);
            this.tlpCommon.Controls.Add(this.tbUserId, 2, 13);
            this.tlpCommon.Controls.Add(this.tbBic, 2, 10);
            this.tlpCommon.Controls.Add(this.tbIban, 2, 9);
            this.tlpCommon.Controls.Add(this.tbCreditCardNumber, 2, 7);
            this.tlpCommon.Controls.Add(this.lblUserId, 0, 13);
            this.tlpCommon.Controls.Add(this.lblBic, 0, 10);
            this.tlpCommon.Controls.Add(this.lblIban, 0, 9);
            this.tlpCommon.Controls.Add(this.lblCreditCardNumber, 0, 7);
            this.tlpCommon.Controls.Add(this.lblAccountTypeHint, 2, 6);
            this.tlpCommon.Controls.Add(this.flpAccountType, 2, 5);
            this.tlpCommon.Controls.Add(this.lblCredentials, 0, 12);
            this.tlpCommon.Controls.Add(this.lblAccountSettings, 0, 3);
            this.tlpCommon.Controls.Add(this.tbDescription, 2, 2);
            this.tlpCommon.Controls.Add(this.tbAccountName, 2, 1);
            this.tlpCommon.Controls.Add(this.lblAccountType, 0, 5);
            this.tlpCommon.Controls.Add(this.lblText, 0, 0);
            this.tlpCommon.Controls.Add(this.lblTitle, 0, 1);
            this.tlpCommon.Controls.Add(this.label1, 0, 2);
            this.tlpCommon.Controls.Add(this.cbStoreCredentials, 2, 14);
            this.tlpCommon.Controls.Add(this.lblSecretkey, 0, 15);
            this.tlpCommon.Controls.Add(this.tbPassword, 2, 15);
            this.tlpCommon.Controls.Add(this.flpTest, 0, 16);
            this.tlpCommon.Name = "tlpCommon";
            // 
            // lblSecureVaultAdmin
            // 
            resources.ApplyResources(this.lblSecureVaultAdmin, "lblSecureVaultAdmin");
            this.lblSecureVaultAdmin.Name = "lblSecureVaultAdmin";
            // 
            // tbAccountHolder
            // 
            resources.ApplyResources(this.tbAccountHolder, "tbAccountHolder");
            this.tbAccountHolder.Name = "tbAccountHolder";
            // 
            // lblAccountHolder
            // 
            resources.ApplyResources(this.lblAccountHolder, "lblAccountHolder");
            this.lblAccountHolder.Name = "lblAccountHolder";
            // 
            // tbUserId
            // 
            resources.ApplyResources(this.tbUserId, "tbUserId");
            this.tbUserId.Name = "tbUserId";
            // 
            // tbBic
            // 
            resources.ApplyResources(this.tbBic, "tbBic");
            this.tbBic.Name = "tbBic";
            // 
            // tbIban
            // 
            resources.ApplyResources(this.tbIban, "tbIban");
            this.tbIban.Name = "tbIban";
            // 
            // tbCreditCardNumber
            // 
            resources.ApplyResources(this.tbCreditCardNumber, "tbCreditCardNumber");
            this.tbCreditCardNumber.Name = "tbCreditCardNumber";
            // 
            // lblUserId
            // 
            resources.ApplyResources(this.lblUserId, "lblUserId");
            this.lblUserId.Name = "lblUserId";
            // 
            // lblBic
            // 
            resources.ApplyResources(this.lblBic, "lblBic");
            this.lblBic.Name = "lblBic";
            // 
            // lblIban
            // 
            resources.ApplyResources(this.lblIban, "lblIban");
            this.lblIban.Name = "lblIban";
            // 
            // lblCreditCardNumber
            // 
            this.lblCreditCardNumber.AutoEllipsis = true;
            resources.ApplyResources(this.lblCreditCardNumber, "lblCreditCardNumber");
            this.lblCreditCardNumber.Name = "lblCreditCardNumber";
            // 
            // lblAccountTypeHint
            // 
            this.lblAccountTypeHint.AutoEllipsis = true;
            resources.ApplyResources(this.lblAccountTypeHint, "lblAccountTypeHint");
            this.lblAccountTypeHint.Name = "lblAccountTypeHint";
            // 
            // flpAccountType
            // 
            resources.ApplyResources(this.flpAccountType, "flpAccountType");
            this.flpAccountType.Controls.Add(this.rbCurrentAccount);
            this.flpAccountType.Controls.Add(this.rbCreditCard);
            this.flpAccountType.Name = "flpAccountType";
            // 
            // rbCurrentAccount
            // 
            resources.ApplyResources(this.rbCurrentAccount, "rbCurrentAccount");
            this.rbCurrentAccount.Checked = true;
            this.rbCurrentAccount.Name = "rbCurrentAccount";
            this.rbCurrentAccount.TabStop = true;
            this.rbCurrentAccount.UseVisualStyleBackColor = true;
            this.rbCurrentAccount.CheckedChanged += rbCurrentAccount_CheckedChanged;
            // 
            // rbCreditCard
            // 
            resources.ApplyResources(this.rbCreditCard, "rbCreditCard");
            this.rbCreditCard.Name = "rbCreditCard";
            this.rbCreditCard.UseVisualStyleBackColor = true;
            this.rbCreditCard.CheckedChanged += rbCreditCard_CheckedChanged;
            // 
            // lblCredentials
            // 
            resources.ApplyResources(this.lblCredentials, "lblCredentials");
            this.tlpCommon.SetColumnSpan(this.lblCredentials, 3);
            this.lblCredentials.Name = "lblCredentials";
            // 
            // lblAccountSettings
            // 
            resources.ApplyResources(this.lblAccountSettings, "lblAccountSettings");
            this.tlpCommon.SetColumnSpan(this.lblAccountSettings, 3);
            this.lblAccountSettings.Name = "lblAccountSettings";
            // 
            // tbDescription
            // 
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.Name = "tbDescription";
            // 
            // tbAccountName
            // 
            resources.ApplyResources(this.tbAccountName, "tbAccountName");
            this.tbAccountName.Name = "tbAccountName";
            // 
            // lblAccountType
            // 
            resources.ApplyResources(this.lblAccountType, "lblAccountType");
            this.lblAccountType.Name = "lblAccountType";
            // 
            // lblText
            // 
            resources.ApplyResources(this.lblText, "lblText");
            this.tlpCommon.SetColumnSpan(this.lblText, 3);
            this.lblText.Name = "lblText";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbStoreCredentials
            // 
            resources.ApplyResources(this.cbStoreCredentials, "cbStoreCredentials");
            this.cbStoreCredentials.Name = "cbStoreCredentials";
            this.cbStoreCredentials.UseVisualStyleBackColor = true;
            this.cbStoreCredentials.CheckedChanged += cbStoreCredentials_CheckedChanged;
            // 
            // lblSecretkey
            // 
            resources.ApplyResources(this.lblSecretkey, "lblSecretkey");
            this.lblSecretkey.Name = "lblSecretkey";
            // 
            // tbPassword
            // 
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.Name = "tbPassword";
            // 
            // flpTest
            // 
            resources.ApplyResources(this.flpTest, "flpTest");
            this.tlpCommon.SetColumnSpan(this.flpTest, 3);
            this.flpTest.Controls.Add(this.btnTestAccount);
            this.flpTest.Name = "flpTest";
            // 
            // btnTestAccount
            // 
            resources.ApplyResources(this.btnTestAccount, "btnTestAccount");
            this.btnTestAccount.Name = "btnTestAccount";
            this.btnTestAccount.UseVisualStyleBackColor = true;
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tcMain, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // Xs2aAccountForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Name = "Xs2aAccountForm";
            this.Shown += Xs2aAccountForm_Shown;
            this.tcMain.ResumeLayout(false);
            this.tpCommon.ResumeLayout(false);
            this.tpCommon.PerformLayout();
            this.tlpCommon.ResumeLayout(false);
            this.tlpCommon.PerformLayout();
            this.flpAccountType.ResumeLayout(false);
            this.flpAccountType.PerformLayout();
            this.flpTest.ResumeLayout(false);
            this.flpTest.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    #endregion
    private bool _locked = false;
    private WPF.DialogHeader.DialogHeader cylatroDialogHeader1;
    private TabControl tcMain;
    private TabPage tpCommon;
    private TableLayoutPanel tlpCommon;
    private Label lblCredentials;
    private Label lblAccountSettings;
    private TextBox tbDescription;
    private TextBox tbAccountName;
    private Label lblAccountType;
    private Label lblText;
    private Label lblTitle;
    private Label label1;
    private CheckBox cbStoreCredentials;
    private Label lblSecretkey;
    private TextBox tbPassword;
    private FlowLayoutPanel flpTest;
    private Button btnTestAccount;
    private FlowLayoutPanel flpAccountType;
    private RadioButton rbCurrentAccount;
    private RadioButton rbCreditCard;
    private Label lblAccountTypeHint;
    private TextBox tbUserId;
    private TextBox tbBic;
    private TextBox tbIban;
    private TextBox tbCreditCardNumber;
    private Label lblUserId;
    private Label lblBic;
    private Label lblIban;
    private Label lblCreditCardNumber;
    private TextBox tbAccountHolder;
    private Label lblAccountHolder;
    private Label lblSecureVaultAdmin;
    private privaNix.cylatroDialogFooter cylatroDialogFooter1;
    private TableLayoutPanel tableLayoutPanel1;
}
