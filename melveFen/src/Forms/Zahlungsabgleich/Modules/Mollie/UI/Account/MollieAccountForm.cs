/*
 * A WinForms dialog for editing a Mollie account: its title, description, access token, sandbox
 * mode, vault storage and two logging and import flags, all bound to a MollieAccountViewModel.
 * Text boxes and check boxes mostly bind directly, but the token, sandbox and vault flags go
 * through private wrapper properties. These wrappers trim input, refresh enabled states and run
 * ValidateAll, which sets the error icon on the token box. A single _locked flag lets the wrappers
 * change check boxes without their CheckedChanged handlers showing confirmation dialogs.
 * InitializeBinding and the StoreCredentialsInTresor setter read DataSource.HasSecureVaultAccess,
 * so both need a data source first.
 */
#nullable disable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Contracts.Windows;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Account;

/// <summary>
/// Implements IForm for the view model type and ILocalizable, which InitializeLocalizations
/// satisfies by filling every translated caption from ZahlungResources.
/// </summary>
internal sealed class MollieAccountForm : ZaBaseForm, IForm<MollieAccountForm, MollieAccountViewModel>, ILocalizable
{
    /// <summary>
    /// Exposed read-only through ActionTestAccount and ActionOpenDashboard and tied to the test and
    /// dashboard buttons in InitializeBinding; this form attaches no work to either action itself.
    /// </summary>
    private readonly SimpleAction _actionTestAccount = new();
    private readonly SimpleAction _actionOpenDashboard = new();
    /// <summary>
    /// True only inside the try blocks of the UseSandbox and StoreCredentialsInTresor setters. The
    /// flag is shared, so while either setter writes its box, both CheckedChanged handlers return
    /// at once.
    /// </summary>
    private bool _locked;

    /// <summary>
    /// Owns errorProvider1 and toolTip, which are created with it, and is disposed together with
    /// them in Dispose.
    /// </summary>
    private IContainer components;
    private melveFen.WPF.DialogHeader.DialogHeader header;
    private cylatroDialogFooter footer;
    private ErrorProvider errorProvider1;
    private Label lblKonto;
    private TabControl tcMain;
    private TabPage tpCommon;
    private TableLayoutPanel tlpCommon;
    private Label lblCredentials;
    private TextBox tbDescription;
    private TextBox tbTitle;
    private Label lblText;
    private Label lblTitle;
    private Label lblDescription;
    private TextBox tbToken;
    private CheckBox cbStoreCredentials;
    private Label lblSecretkey;
    private TabPage tpDebug;
    private TableLayoutPanel tableLayoutPanel2;
    private Label lblTestMethods;
    private FlowLayoutPanel flowLayoutPanel1;
    private Button btnSearchTransactions;
    private FlowLayoutPanel flpTest;
    private Button btnTestAccount;
    private CheckBox cbShowSecret;
    private CheckBox cbExtendedLogging;
    private Label lblDebug;
    private CheckBox cbSandbox;
    private Button btnDashboard;
    private CheckBox cbIgnorePayPalTransactions;
    private Label lblSettings;
    private ToolTip toolTip;
    private Label lblSecureVaultAdmin;

    /// <summary>
    /// InitializeComponent must run first, because the footer and every label used by the next two
    /// calls are created there.
    /// </summary>
    public MollieAccountForm()
    {
        InitializeComponent();

        InitializeFooterButtons();
        InitializeLocalizations();
    }

    public ISimpleAction ActionTestAccount => _actionTestAccount;
    public ISimpleAction ActionOpenDashboard => _actionOpenDashboard;

    /// <summary>
    /// Hidden from the designer and the property grid, so the view model is not written into
    /// designer code; storage goes through the GetDataSource and SetDataSource extension calls.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public MollieAccountViewModel DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    /// <summary>
    /// Example: value true without vault access enables the label but leaves the token box
    /// disabled. The value false disables both, whatever the access.
    /// </summary>
    private bool StoreCredentialsInTresor
    {
        get => cbStoreCredentials.Checked;
        set
        {
            // The enabled state is set before the early return, so it is refreshed even when the
            // binder writes the value the box already has.
            lblSecretkey.Enabled = value;
            // The token box stays read-only without vault access, even when storing in the vault
            // is on.
            tbToken.Enabled = value && DataSource.HasSecureVaultAccess;

            // When the value is unchanged, ValidateAll is skipped as well; only the enabled states
            // are refreshed.
            if (value == cbStoreCredentials.Checked)
            {
                return;
            }

            // Setting Checked below raises cbStoreCredentials_CheckedChanged; _locked makes that
            // handler return, so a change made by code never shows the vault dialogs.
            _locked = true;

            try
            {
                cbStoreCredentials.Checked = value;
            }
            finally
            {
                _locked = false;
            }

            // Runs after the guard is released, so the Missing case in ValidateAll sees the new
            // storage flag.
            ValidateAll();
        }
    }

    private bool UseSandbox
    {
        get => cbSandbox.Checked;
        set
        {
            // Compares against the getter, which reads the check box, so the current UI state is
            // the reference rather than any stored value.
            if (UseSandbox == value)
            {
                return;
            }

            // Same guard as StoreCredentialsInTresor: without it, a binder write of true would
            // raise the sandbox confirmation as if the user had ticked the box.
            _locked = true;

            try
            {
                cbSandbox.Checked = value;
            }
            finally
            {
                _locked = false;
            }

            // The token rules depend on the sandbox flag, so the token error is recomputed
            // whenever the mode changes.
            ValidateAll();
        }
    }

    private string Token
    {
        // Leading and trailing blanks never reach the view model, and the setter trims again, so "
        // abc " round-trips as "abc".
        get => tbToken.Text.Trim();
        set
        {
            // A null from the view model becomes an empty box. ValidateAll runs on every write,
            // even when the text is unchanged.
            tbToken.Text = value?.Trim() ?? string.Empty;
            ValidateAll();
        }
    }

    /// <summary>
    /// Ticking shows an info message only. Unticking asks for Yes; any other answer re-ticks
    /// through StoreCredentialsInTresor, whose _locked guard keeps this handler from running again.
    /// </summary>
    private void cbStoreCredentials_CheckedChanged(object sender, EventArgs e)
    {
        if (_locked)
        {
            return;
        }

        if (cbStoreCredentials.Checked)
        {
            // The message service is resolved again on each change rather than kept in a field.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                ZahlungResources
                    .MollieAccountForm_MessageBox_Content_Credentials_In_SecureVault,
                ZahlungResources
                    .MollieAccountForm_MessageBox_Title_Credentials_In_SecureVault,
                MessageBoxButton.OK,
                MessageBoxIcon.Information);
        }
        else if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
            ZahlungResources
                .MollieAccountForm_MessageBox_Content_Remove_Credentials_From_SecureVault,
            ZahlungResources
                .MollieAccountForm_MessageBox_Title_Remove_Credentials_From_SecureVault,
            MessageBoxButton.YesNo,
            MessageBoxIcon.Warning) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
        {
            // Example: the user unticks and answers No. The setter re-checks the box under _locked
            // and validates, and then the ValidateAll below runs a second time.
            StoreCredentialsInTresor = true;
        }

        ValidateAll();
    }

    /// <summary>
    /// Turning sandbox on needs a Yes. Any other answer resets it through UseSandbox, which runs
    /// ValidateAll under _locked. The closing ValidateAll runs in every case, also after a reset,
    /// so the error matches the final mode.
    /// </summary>
    private void cbSandbox_CheckedChanged(object sender, EventArgs e)
    {
        if (_locked)
        {
            return;
        }

        // The && short-circuits, so switching sandbox off never shows a dialog; only turning it on
        // asks for confirmation.
        if (cbSandbox.Checked && this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
            ZahlungResources.MollieAccountForm_MessageBox_SandboxActivation,
            ZahlungResources.MollieAccountForm_MessageBox_Title_SandboxActivation,
            MessageBoxButton.YesNo,
            MessageBoxIcon.Warning) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
        {
            UseSandbox = false;
        }

        ValidateAll();
    }

    /// <summary>
    /// The binder reads and writes through the Token, UseSandbox and StoreCredentialsInTresor
    /// properties instead of the raw controls, so trimming, validation and the _locked guards apply
    /// to data coming from the view model too.
    /// </summary>
    protected override void InitializeBinding()
    {
        // The base binding setup runs before the form adds its own bindings.
        base.InitializeBinding();

        var binding = this.GetBinder();

        // These plain bindings write straight to the controls, with no trimming or validation by
        // the form.
        binding.Bind(ds => ds.Beschreibung, tbDescription);
        binding.Bind(ds => ds.Bezeichnung, tbTitle);
        binding.Bind(ds => ds.Token, ctrl => ctrl.Token, tbToken);
        binding.Bind(ds => ds.UseSandbox, ctrl => ctrl.UseSandbox, cbSandbox);
        binding.Bind(ds => ds.StoreCredentialsInTresor, ctrl => ctrl.StoreCredentialsInTresor, cbStoreCredentials);
        binding.Bind(ds => ds.ExtendedLogging, cbExtendedLogging);
        binding.Bind(ds => ds.IgnorePayPalTransactions, cbIgnorePayPalTransactions);

        // The actions are bound to their buttons after the data bindings, in the same call.
        _actionOpenDashboard.Bind(btnDashboard);
        _actionTestAccount.Bind(btnTestAccount);

        // These enabled flags are set once here from DataSource. They do not follow later changes
        // of HasSecureVaultAccess.
        cbStoreCredentials.Enabled = DataSource.HasSecureVaultAccess;
        cbShowSecret.Enabled = DataSource.HasSecureVaultAccess;
        cbSandbox.Enabled = DataSource.HasSecureVaultAccess;
        lblSecureVaultAdmin.Visible = !DataSource.HasSecureVaultAccess;
    }

    /// <summary>
    /// Validates the token when focus leaves the box. e.Cancel is never set, so focus can still
    /// move on while an error is shown.
    /// </summary>
    private void tbSecretKey_Validating(object sender, CancelEventArgs e)
    {
        ValidateAll();
    }


    /// <summary>
    /// Reads tbToken directly rather than Token, with the same trim, and checks it against the
    /// current sandbox flag.
    /// </summary>
    private void ValidateAll()
    {
        var token = tbToken.Text.Trim();
        // Returns a status and fills tokenMessage through the out parameter. The switch below
        // decides whether that message is shown.
        var tokenResult = MollieTokenValidator.TryValidate(UseSandbox, token, out var tokenMessage);

        switch (tokenResult)
        {
            case MollieTokenValidator.Status.Valid:
                // An empty string clears the error icon next to the token box.
                errorProvider1.SetError(tbToken, string.Empty);
                break;

            // An empty token is only flagged while vault storage is ticked. With storage off, a
            // missing token shows no error.
            case MollieTokenValidator.Status.Missing:
                errorProvider1.SetError(
                    tbToken,
                    StoreCredentialsInTresor ? tokenMessage : string.Empty);
                break;

            // Warnings and invalid tokens show the same error icon; this dialog does not tell them
            // apart.
            case MollieTokenValidator.Status.Warning:
            case MollieTokenValidator.Status.Invalid:
                errorProvider1.SetError(tbToken, tokenMessage);
                break;

            // An unknown status value throws, so a new validator status must get its own case
            // here.
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private void cbShowSecret_CheckedChanged(object sender, EventArgs e)
    {
        // '\0' turns masking off and shows the token in plain text; '*' masks every character.
        tbToken.PasswordChar = cbShowSecret.Checked ? '\0' : '*';
    }

    /// <summary>
    /// Public and called from the constructor. It overwrites the German default captions set in
    /// InitializeComponent with resource strings.
    /// </summary>
    public void InitializeLocalizations()
    {
        lblKonto.Text = ZahlungResources.MollieAccountForm_Label_Kontoname;
        tpCommon.Text = ZahlungResources.MollieAccountForm_TabPage_Kontoeinstellungen;
        lblCredentials.Text = ZahlungResources.MollieAccountForm_Label_Zugangsdaten;
        lblText.Text = ZahlungResources.MollieAccountForm_Label_Allgemein;
        lblTitle.Text = ZahlungResources.MollieAccountForm_Label_Kontobezeichnung;
        lblDescription.Text = ZahlungResources.MollieAccountForm_Label_Kontobeschreibung;
        cbStoreCredentials.Text = ZahlungResources.MollieAccountForm_ComboBox_ZugangsdatenImTresorSpeichern;
        lblSecretkey.Text = ZahlungResources.MollieAccountForm_Label_AccessToken;
        btnTestAccount.Text = ZahlungResources.MollieAccountForm_Button_ZugangTesten;
        cbShowSecret.Text = ZahlungResources.MollieAccountForm_ComboBox_Access_Token_im_Klartext_anzeigen;
        tpDebug.Text = ZahlungResources.MollieAccountForm_TabPage_Problemanalyse;
        lblTestMethods.Text = ZahlungResources.MollieAccountForm_Label_Aktionen;
        cbSandbox.Text = ZahlungResources.MollieAccountForm_ComboBox_Testumgebung;
        btnSearchTransactions.Text =
            ZahlungResources.MollieAccountForm_Button_Transaktionen_suchen;
        lblDebug.Text = ZahlungResources.MollieAccountForm_Label_Erweitertes_Logging;
        cbExtendedLogging.Text = ZahlungResources.MollieAccountForm_ComboBox_Erweitertes_Logging;
        lblSecureVaultAdmin.Text = ZahlungResources.ZahlungsverwaltungForms_Label_HasNoSecureVaultAccess;

        // The header's description, help text, help link and icon also come from resources, next
        // to the control captions.
        header.Description = ZahlungResources.MollieAccountForm_Header_Description;
        header.HelpText = ZahlungResources.MollieAccountForm_Header_HelpText;
        header.HelpUrl = ZahlungResources.MollieAccountForm_Header_HelpUrl;
        header.IconImage = melveFen.Properties.Resources.jtlicon;
    }

    /// <summary>
    /// The Resolve item is given an explicit caption, while the Cancel item keeps whatever caption
    /// the footer gives its type.
    /// </summary>
    private void InitializeFooterButtons()
    {
        // Clears any default buttons first so the footer has exactly Save and Cancel.
        footer.Buttons.Clear();
        footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Resolve, Name = "&Speichern" });
        footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }

    /// <summary>
    /// Disposing components also disposes errorProvider1 and toolTip; the controls themselves are
    /// left to the base Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control with layout suspended, then resumes it at the end. The token box starts
    /// masked with '*', and its error icon padding of -20 draws the icon inside the box. The vault
    /// notice starts hidden until InitializeBinding decides. Check boxes are not set here, so the
    /// handlers wired here do not fire during construction.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        footer = new cylatroDialogFooter();
        errorProvider1 = new ErrorProvider(components);
        tbToken = new TextBox();
        lblKonto = new Label();
        header = new melveFen.WPF.DialogHeader.DialogHeader();
        tcMain = new TabControl();
        tpCommon = new TabPage();
        tlpCommon = new TableLayoutPanel();
        lblSecureVaultAdmin = new Label();
        cbIgnorePayPalTransactions = new CheckBox();
        lblSettings = new Label();
        cbSandbox = new CheckBox();
        lblCredentials = new Label();
        tbDescription = new TextBox();
        tbTitle = new TextBox();
        lblText = new Label();
        lblTitle = new Label();
        lblDescription = new Label();
        cbStoreCredentials = new CheckBox();
        lblSecretkey = new Label();
        flpTest = new FlowLayoutPanel();
        btnDashboard = new Button();
        btnTestAccount = new Button();
        cbShowSecret = new CheckBox();
        tpDebug = new TabPage();
        tableLayoutPanel2 = new TableLayoutPanel();
        cbExtendedLogging = new CheckBox();
        lblDebug = new Label();
        lblTestMethods = new Label();
        flowLayoutPanel1 = new FlowLayoutPanel();
        btnSearchTransactions = new Button();
        toolTip = new ToolTip(components);
        ((ISupportInitialize)errorProvider1).BeginInit();
        tcMain.SuspendLayout();
        tpCommon.SuspendLayout();
        tlpCommon.SuspendLayout();
        flpTest.SuspendLayout();
        tpDebug.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        flowLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // footer
        footer.BackColor = SystemColors.Control;
        footer.Dock = DockStyle.Bottom;
        footer.Location = new Point(0, 493);
        footer.Margin = new Padding(4, 3, 4, 3);
        footer.Name = "footer";
        footer.Size = new Size(653, 48);
        footer.TabIndex = 2;
        // errorProvider1
        errorProvider1.ContainerControl = this;
        // tbToken
        tbToken.Dock = DockStyle.Fill;
        errorProvider1.SetIconPadding(tbToken, -20);
        tbToken.Location = new Point(218, 194);
        tbToken.Name = "tbToken";
        tbToken.PasswordChar = '*';
        tbToken.Size = new Size(418, 23);
        tbToken.TabIndex = 9;
        tbToken.Validating += tbSecretKey_Validating;
        // lblKonto
        lblKonto.AutoSize = true;
        lblKonto.Dock = DockStyle.Fill;
        lblKonto.Location = new Point(3, 0);
        lblKonto.Name = "lblKonto";
        lblKonto.Size = new Size(78, 26);
        lblKonto.TabIndex = 0;
        lblKonto.Text = "Kontoname:";
        lblKonto.TextAlign = ContentAlignment.MiddleRight;
        // header
        header.Dock = DockStyle.Top;
        header.HeaderDescription = null;
        header.HeaderTitle = "Mollie Konto {0}";
        header.HotlinkTitle = null;
        header.HotlinkUrl = null;
        header.IconImage = melveFen.Properties.Resources.jtlicon;
        header.Location = new Point(0, 0);
        header.Margin = new Padding(4, 3, 4, 3);
        header.MaximumSize = new Size(4667, 58);
        header.Name = "header";
        header.Size = new Size(653, 58);
        header.TabIndex = 0;
        // tcMain
        tcMain.Controls.Add(tpCommon);
        tcMain.Controls.Add(tpDebug);
        tcMain.Dock = DockStyle.Fill;
        tcMain.Location = new Point(0, 58);
        tcMain.Name = "tcMain";
        tcMain.SelectedIndex = 0;
        tcMain.Size = new Size(653, 435);
        tcMain.TabIndex = 1;
        // tpCommon
        tpCommon.Controls.Add(tlpCommon);
        tpCommon.Location = new Point(4, 24);
        tpCommon.Name = "tpCommon";
        tpCommon.Padding = new Padding(3);
        tpCommon.Size = new Size(645, 407);
        tpCommon.TabIndex = 1;
        tpCommon.Text = "Kontoeinstellungen";
        tpCommon.UseVisualStyleBackColor = true;
        // tlpCommon
        tlpCommon.AutoSize = true;
        tlpCommon.BackColor = Color.White;
        tlpCommon.ColumnCount = 3;
        tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 169f));
        tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23f));
        tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tlpCommon.Controls.Add(lblSecureVaultAdmin, 2, 6);
        tlpCommon.Controls.Add(cbIgnorePayPalTransactions, 2, 13);
        tlpCommon.Controls.Add(lblSettings, 0, 12);
        tlpCommon.Controls.Add(cbSandbox, 2, 7);
        tlpCommon.Controls.Add(lblCredentials, 0, 5);
        tlpCommon.Controls.Add(tbDescription, 2, 2);
        tlpCommon.Controls.Add(tbTitle, 2, 1);
        tlpCommon.Controls.Add(lblText, 0, 0);
        tlpCommon.Controls.Add(lblTitle, 0, 1);
        tlpCommon.Controls.Add(lblDescription, 0, 2);
        tlpCommon.Controls.Add(cbStoreCredentials, 2, 8);
        tlpCommon.Controls.Add(lblSecretkey, 0, 9);
        tlpCommon.Controls.Add(tbToken, 2, 9);
        tlpCommon.Controls.Add(flpTest, 2, 11);
        tlpCommon.Controls.Add(cbShowSecret, 2, 10);
        tlpCommon.Dock = DockStyle.Fill;
        tlpCommon.Location = new Point(3, 3);
        tlpCommon.Margin = new Padding(0);
        tlpCommon.Name = "tlpCommon";
        tlpCommon.Padding = new Padding(23, 0, 0, 0);
        tlpCommon.RowCount = 15;
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle());
        tlpCommon.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tlpCommon.Size = new Size(639, 401);
        tlpCommon.TabIndex = 0;
        // lblSecureVaultAdmin
        lblSecureVaultAdmin.AutoSize = true;
        lblSecureVaultAdmin.Dock = DockStyle.Fill;
        lblSecureVaultAdmin.Location = new Point(219, 123);
        lblSecureVaultAdmin.Margin = new Padding(4, 3, 4, 3);
        lblSecureVaultAdmin.Name = "lblSecureVaultAdmin";
        lblSecureVaultAdmin.Size = new Size(416, 15);
        lblSecureVaultAdmin.TabIndex = 14;
        lblSecureVaultAdmin.Text = "Sie besitzen keinen Zugriff auf den Tresor";
        lblSecureVaultAdmin.TextAlign = ContentAlignment.MiddleLeft;
        lblSecureVaultAdmin.Visible = false;
        // cbIgnorePayPalTransactions
        cbIgnorePayPalTransactions.AutoSize = true;
        cbIgnorePayPalTransactions.Dock = DockStyle.Fill;
        cbIgnorePayPalTransactions.Location = new Point(218, 310);
        cbIgnorePayPalTransactions.Name = "cbIgnorePayPalTransactions";
        cbIgnorePayPalTransactions.Size = new Size(418, 19);
        cbIgnorePayPalTransactions.TabIndex = 13;
        cbIgnorePayPalTransactions.Text = "PayPal-Transaktionen nicht importieren";
        toolTip.SetToolTip(cbIgnorePayPalTransactions, "Importiert keine Transaktionen die über PayPal abgewickelt werden");
        cbIgnorePayPalTransactions.UseVisualStyleBackColor = true;
        // lblSettings
        lblSettings.AutoSize = true;
        tlpCommon.SetColumnSpan(lblSettings, 3);
        lblSettings.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblSettings.Location = new Point(27, 283);
        lblSettings.Margin = new Padding(4, 7, 0, 7);
        lblSettings.Name = "lblSettings";
        lblSettings.Size = new Size(92, 17);
        lblSettings.TabIndex = 12;
        lblSettings.Text = "Einstellungen";
        // cbSandbox
        cbSandbox.AutoSize = true;
        cbSandbox.Dock = DockStyle.Fill;
        cbSandbox.Location = new Point(219, 144);
        cbSandbox.Margin = new Padding(4, 3, 4, 3);
        cbSandbox.Name = "cbSandbox";
        cbSandbox.Size = new Size(416, 19);
        cbSandbox.TabIndex = 6;
        cbSandbox.Text = "Sandbox-Testumgebung verwenden";
        cbSandbox.UseVisualStyleBackColor = true;
        cbSandbox.CheckedChanged += cbSandbox_CheckedChanged;
        // lblCredentials
        lblCredentials.AutoSize = true;
        tlpCommon.SetColumnSpan(lblCredentials, 3);
        lblCredentials.Dock = DockStyle.Fill;
        lblCredentials.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCredentials.Location = new Point(27, 96);
        lblCredentials.Margin = new Padding(4, 7, 0, 7);
        lblCredentials.Name = "lblCredentials";
        lblCredentials.Size = new Size(612, 17);
        lblCredentials.TabIndex = 5;
        lblCredentials.Text = "Zugangsdaten";
        // tbDescription
        tbDescription.Dock = DockStyle.Fill;
        tbDescription.Location = new Point(220, 63);
        tbDescription.Margin = new Padding(5, 3, 5, 3);
        tbDescription.Name = "tbDescription";
        tbDescription.Size = new Size(414, 23);
        tbDescription.TabIndex = 4;
        // tbTitle
        tbTitle.Dock = DockStyle.Fill;
        tbTitle.Location = new Point(220, 34);
        tbTitle.Margin = new Padding(5, 3, 5, 3);
        tbTitle.Name = "tbTitle";
        tbTitle.Size = new Size(414, 23);
        tbTitle.TabIndex = 2;
        // lblText
        lblText.AutoSize = true;
        tlpCommon.SetColumnSpan(lblText, 3);
        lblText.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblText.Location = new Point(27, 7);
        lblText.Margin = new Padding(4, 7, 0, 7);
        lblText.Name = "lblText";
        lblText.Size = new Size(71, 17);
        lblText.TabIndex = 0;
        lblText.Text = "Allgemein";
        // lblTitle
        lblTitle.AutoSize = true;
        lblTitle.Dock = DockStyle.Fill;
        lblTitle.Location = new Point(27, 31);
        lblTitle.Margin = new Padding(4, 0, 4, 0);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new Size(161, 29);
        lblTitle.TabIndex = 1;
        lblTitle.Text = "Bezeichnung:";
        lblTitle.TextAlign = ContentAlignment.MiddleRight;
        // lblDescription
        lblDescription.AutoSize = true;
        lblDescription.Dock = DockStyle.Fill;
        lblDescription.Location = new Point(27, 60);
        lblDescription.Margin = new Padding(4, 0, 4, 0);
        lblDescription.Name = "lblDescription";
        lblDescription.Size = new Size(161, 29);
        lblDescription.TabIndex = 3;
        lblDescription.Text = "Beschreibung:";
        lblDescription.TextAlign = ContentAlignment.MiddleRight;
        // cbStoreCredentials
        cbStoreCredentials.AutoSize = true;
        cbStoreCredentials.Dock = DockStyle.Fill;
        cbStoreCredentials.Location = new Point(219, 169);
        cbStoreCredentials.Margin = new Padding(4, 3, 4, 3);
        cbStoreCredentials.Name = "cbStoreCredentials";
        cbStoreCredentials.Size = new Size(416, 19);
        cbStoreCredentials.TabIndex = 7;
        cbStoreCredentials.Text = "Zugangsdaten (Unternehmenszugriffs-Token) sicher im Tresor speichern";
        cbStoreCredentials.UseVisualStyleBackColor = true;
        cbStoreCredentials.CheckedChanged += cbStoreCredentials_CheckedChanged;
        // lblSecretkey
        lblSecretkey.AutoSize = true;
        lblSecretkey.Dock = DockStyle.Fill;
        lblSecretkey.Location = new Point(26, 191);
        lblSecretkey.Name = "lblSecretkey";
        lblSecretkey.Size = new Size(163, 29);
        lblSecretkey.TabIndex = 8;
        lblSecretkey.Text = "Unternehmenszugriffs-Token:";
        lblSecretkey.TextAlign = ContentAlignment.MiddleRight;
        // flpTest
        flpTest.AutoSize = true;
        flpTest.Controls.Add(btnDashboard);
        flpTest.Controls.Add(btnTestAccount);
        flpTest.Dock = DockStyle.Fill;
        flpTest.Location = new Point(215, 245);
        flpTest.Margin = new Padding(0);
        flpTest.Name = "flpTest";
        flpTest.Size = new Size(424, 31);
        flpTest.TabIndex = 11;
        // btnDashboard
        btnDashboard.AutoSize = true;
        btnDashboard.Dock = DockStyle.Left;
        btnDashboard.Location = new Point(3, 3);
        btnDashboard.Name = "btnDashboard";
        btnDashboard.Size = new Size(148, 25);
        btnDashboard.TabIndex = 0;
        btnDashboard.Text = "Mollie Dashboard öffnen";
        btnDashboard.UseVisualStyleBackColor = true;
        // btnTestAccount
        btnTestAccount.AutoSize = true;
        btnTestAccount.Dock = DockStyle.Left;
        btnTestAccount.Location = new Point(157, 3);
        btnTestAccount.Name = "btnTestAccount";
        btnTestAccount.Size = new Size(93, 25);
        btnTestAccount.TabIndex = 1;
        btnTestAccount.Text = "Zugang testen";
        btnTestAccount.UseVisualStyleBackColor = true;
        // cbShowSecret
        cbShowSecret.AutoSize = true;
        cbShowSecret.Dock = DockStyle.Fill;
        cbShowSecret.Location = new Point(218, 223);
        cbShowSecret.Name = "cbShowSecret";
        cbShowSecret.Size = new Size(418, 19);
        cbShowSecret.TabIndex = 10;
        cbShowSecret.Text = "Unternehmenszugriffs-Token im Klartext anzeigen";
        cbShowSecret.UseVisualStyleBackColor = true;
        cbShowSecret.CheckedChanged += cbShowSecret_CheckedChanged;
        // tpDebug
        tpDebug.Controls.Add(tableLayoutPanel2);
        tpDebug.Location = new Point(4, 24);
        tpDebug.Name = "tpDebug";
        tpDebug.Size = new Size(645, 407);
        tpDebug.TabIndex = 2;
        tpDebug.Text = "Problemanalyse";
        tpDebug.UseVisualStyleBackColor = true;
        // tableLayoutPanel2
        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.BackColor = Color.White;
        tableLayoutPanel2.ColumnCount = 3;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 169f));
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23f));
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableLayoutPanel2.Controls.Add(cbExtendedLogging, 2, 1);
        tableLayoutPanel2.Controls.Add(lblDebug, 0, 0);
        tableLayoutPanel2.Controls.Add(lblTestMethods, 0, 2);
        tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 2, 3);
        tableLayoutPanel2.Dock = DockStyle.Fill;
        tableLayoutPanel2.Location = new Point(0, 0);
        tableLayoutPanel2.Margin = new Padding(4, 3, 4, 3);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.Padding = new Padding(23, 0, 0, 0);
        tableLayoutPanel2.RowCount = 5;
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        tableLayoutPanel2.Size = new Size(645, 407);
        tableLayoutPanel2.TabIndex = 4;
        // cbExtendedLogging
        cbExtendedLogging.AutoSize = true;
        cbExtendedLogging.Location = new Point(229, 34);
        cbExtendedLogging.Margin = new Padding(14, 3, 4, 3);
        cbExtendedLogging.Name = "cbExtendedLogging";
        cbExtendedLogging.Size = new Size(184, 19);
        cbExtendedLogging.TabIndex = 1;
        cbExtendedLogging.Text = "Erweitertes Logging aktivieren";
        cbExtendedLogging.UseVisualStyleBackColor = true;
        // lblDebug
        lblDebug.AutoSize = true;
        tableLayoutPanel2.SetColumnSpan(lblDebug, 3);
        lblDebug.Dock = DockStyle.Fill;
        lblDebug.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblDebug.Location = new Point(27, 7);
        lblDebug.Margin = new Padding(4, 7, 0, 7);
        lblDebug.Name = "lblDebug";
        lblDebug.Size = new Size(618, 17);
        lblDebug.TabIndex = 0;
        lblDebug.Text = "Problemanalyse";
        // lblTestMethods
        lblTestMethods.AutoSize = true;
        tableLayoutPanel2.SetColumnSpan(lblTestMethods, 3);
        lblTestMethods.Dock = DockStyle.Fill;
        lblTestMethods.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblTestMethods.Location = new Point(27, 63);
        lblTestMethods.Margin = new Padding(4, 7, 0, 7);
        lblTestMethods.Name = "lblTestMethods";
        lblTestMethods.Size = new Size(618, 17);
        lblTestMethods.TabIndex = 2;
        lblTestMethods.Text = "Aktionen zur Problemanalyse";
        lblTestMethods.Visible = false;
        // flowLayoutPanel1
        flowLayoutPanel1.AutoSize = true;
        flowLayoutPanel1.Controls.Add(btnSearchTransactions);
        flowLayoutPanel1.Dock = DockStyle.Fill;
        flowLayoutPanel1.Location = new Point(215, 87);
        flowLayoutPanel1.Margin = new Padding(0);
        flowLayoutPanel1.Name = "flowLayoutPanel1";
        flowLayoutPanel1.Size = new Size(430, 31);
        flowLayoutPanel1.TabIndex = 2;
        // btnSearchTransactions
        btnSearchTransactions.AutoSize = true;
        btnSearchTransactions.Dock = DockStyle.Left;
        btnSearchTransactions.Location = new Point(3, 3);
        btnSearchTransactions.Name = "btnSearchTransactions";
        btnSearchTransactions.Size = new Size(140, 25);
        btnSearchTransactions.TabIndex = 0;
        btnSearchTransactions.Text = "Transaktionen suchen...";
        btnSearchTransactions.UseVisualStyleBackColor = true;
        btnSearchTransactions.Visible = false;
        // MollieAccountForm
        AutoScaleDimensions = new SizeF(7f, 15f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(653, 541);
        Controls.Add(tcMain);
        Controls.Add(header);
        Controls.Add(footer);
        MinimumSize = new Size(596, 297);
        Name = "MollieAccountForm";
        Text = "Mollie Konto {0}";
        ((ISupportInitialize)errorProvider1).EndInit();
        tcMain.ResumeLayout(false);
        tpCommon.ResumeLayout(false);
        tpCommon.PerformLayout();
        tlpCommon.ResumeLayout(false);
        tlpCommon.PerformLayout();
        flpTest.ResumeLayout(false);
        flpTest.PerformLayout();
        tpDebug.ResumeLayout(false);
        tpDebug.PerformLayout();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        flowLayoutPanel1.ResumeLayout(false);
        flowLayoutPanel1.PerformLayout();
        ResumeLayout(false);
    }
}
