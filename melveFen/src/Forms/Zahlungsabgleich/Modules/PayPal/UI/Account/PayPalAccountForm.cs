/*
 * Shows and edits one PayPal account's settings in a dialog, backed by a PayPalAccountViewModel.
 * The constructor builds the controls, replaces the footer buttons and sets the texts.
 * InitializeBinding then connects view model fields to the controls, mostly through private
 * properties that trim text or set the shared _locked flag. Three checkbox handlers ask the user
 * to confirm a change. When the user cancels, the handler resets the box through those properties,
 * and _locked keeps the reset from prompting again. ValidateAll recomputes the error icons and the
 * confirm button's state. It runs on text writes, on focus loss and on every vault-checkbox
 * change.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Properties;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Account
{
    /// <summary>
    /// Pairs the form with PayPalAccountViewModel through IForm. The DataSource property and
    /// InitializeBinding reach the view model only through GetDataSource, SetDataSource and
    /// GetBinder.
    /// </summary>
    public class PayPalAccountForm : ZaBaseForm, IForm<PayPalAccountForm, PayPalAccountViewModel>
    {
        /// <summary>
        /// The one flag shared by the StoreCredentialsInTresor, UseSandbox and ErweitertesLogging
        /// setters. It is true only while one of them assigns Checked, so the matching
        /// CheckedChanged handler can tell a code change from a user click.
        /// </summary>
        private bool _locked;
        /// <summary>
        /// The form never subscribes to these actions. It binds them to their buttons in
        /// InitializeBinding and exposes them read-only, so code holding the form decides what a
        /// click does.
        /// </summary>
        private readonly SimpleAction _actionTestAccount = new SimpleAction();
        private readonly SimpleAction _actionSearchTransactions = new SimpleAction();
        private readonly SimpleAction _actionOpenDashboard = new SimpleAction();
        /// <summary>
        /// The footer buttons are created before binding can start validation, because ValidateAll
        /// looks up Button1 on the footer.
        /// </summary>
        public PayPalAccountForm()
        {
            // Creates every control and wires the Validating and CheckedChanged handlers. Anything
            // that touches a control has to run after this call.
            InitializeComponent();

            InitializeFooterButtons();

            // Runs after InitializeComponent, so texts set in both places take the values from
            // InitializeLocalizations.
            InitializeLocalizations();
        }

        /// <summary>
        /// These attributes keep DataSource out of the designer's property grid and out of
        /// serialization, so InitializeComponent never assigns it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual PayPalAccountViewModel DataSource
        {
            get => this.GetDataSource();
            set => this.SetDataSource(value);
        }

        /// <summary>
        /// Exposes the action bound to btnTestAccount in InitializeBinding.
        /// </summary>
        public ISimpleAction ActionTestAccount => _actionTestAccount;

        public ISimpleAction ActionSearchTransactions => _actionSearchTransactions;

        public ISimpleAction ActionOpenDashboard => _actionOpenDashboard;

        /// <summary>
        /// The setter reads DataSource.HasSecureVaultAccess, so a data source must be assigned
        /// before anything writes this property. That includes the binder's first push.
        /// </summary>
        private bool StoreCredentialsInTresor
        {
            get => cbStoreCredentials.Checked;
            // The password label and box are enabled on every call, even when the checkbox already
            // has the value, so the binder's first push also sets their enabled state. The
            // password box stays disabled without vault access, even when vault storage is on.
            set
            {
                lblPassword.Enabled = value;
                tbPassword.Enabled = value && DataSource.HasSecureVaultAccess;
                // Assigning the same value would raise no CheckedChanged, but returning early also
                // skips setting and clearing _locked.
                if (value == cbStoreCredentials.Checked)
                {
                    return;
                }
                // _locked keeps the CheckedChanged handler from showing its dialogs again while
                // code changes the box. The finally block clears it even if a handler further down
                // throws, so later user clicks still reach the dialogs.
                _locked = true;
                try
                {
                    // CheckedChanged fires during this assignment, inside the try block, so the
                    // handler sees _locked as true and skips its dialogs.
                    cbStoreCredentials.Checked = value;
                }
                finally
                {
                    _locked = false;
                }
            }
        }

        /// <summary>
        /// Unlike StoreCredentialsInTresor, this setter touches no other control and returns before
        /// locking when the value is unchanged.
        /// </summary>
        private bool UseSandbox
        {
            get => cbSandbox.Checked;
            set
            {
                if (UseSandbox == value)
                {
                    return;
                }
                // If the view model already has sandbox mode on, the binder's write of true lands
                // here and opens the form without the sandbox confirmation.
                _locked = true;
                try
                {
                    cbSandbox.Checked = value;
                }
                finally
                {
                    _locked = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as UseSandbox. The binder fills it from ExtendedLogging, so a stored true
        /// opens without the logging warning.
        /// </summary>
        private bool ErweitertesLogging
        {
            get => cbErweitertesLogging.Checked;
            set
            {
                if (ErweitertesLogging == value)
                {
                    return;
                }
                _locked = true;
                try
                {
                    cbErweitertesLogging.Checked = value;
                }
                finally
                {
                    _locked = false;
                }
            }
        }

        /// <summary>
        /// Both reads and writes are trimmed, so leading and trailing spaces never reach the view
        /// model. A null value becomes an empty box, and every write re-runs validation.
        /// </summary>
        private string Username
        {
            get => tbUsername.Text.Trim();
            set
            {
                tbUsername.Text = value?.Trim() ?? string.Empty;
                ValidateAll();
            }
        }

        /// <summary>
        /// Follows the Username pattern: a password entered as " secret " is shown and read back as
        /// "secret", so leading or trailing spaces can never be part of the value.
        /// </summary>
        private string Password
        {
            get => tbPassword.Text.Trim();
            set
            {
                tbPassword.Text = value?.Trim() ?? string.Empty;
                ValidateAll();
            }
        }

        /// <summary>
        /// A signature that is blank after trimming makes ValidateAll disable the footer's confirm
        /// button.
        /// </summary>
        private string Signature
        {
            get => tbSignature.Text.Trim();
            set
            {
                tbSignature.Text = value?.Trim() ?? string.Empty;
                ValidateAll();
            }
        }

        /// <summary>
        /// Runs both on user clicks and when code sets the box. Only a user change gets past the
        /// _locked check: checking shows the vault notice, and unchecking asks for confirmation.
        /// Cancelling that dialog rechecks the box through StoreCredentialsInTresor, which holds
        /// _locked so this handler does not run a second time.
        /// </summary>
        private void cbStoreCredentials_CheckedChanged(object sender, EventArgs e)
        {
            // Runs before the _locked check because the password error icon depends on this box,
            // so code-driven changes must refresh it too.
            ValidateAll();
            if (_locked)
            {
                return;
            }
            // Reached only after a user click. Checked means storage was just turned on, and that
            // notice offers only OK, so it cannot be undone here.
            if (cbStoreCredentials.Checked)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Die Zugangsdaten werden verschlüsselt im Tresor hinterlegt. \r\n\r\nDamit andere CYLATRO-Wawi-Benutzer (z.B. der Worker) den Zahlungsabgleich nutzen können, müssen Sie in den Benutzereinstellungen\r\ndie Berechtigungen für jeden Benutzer explizit freischalten.\r\n", "Zugangsdaten im Tresor hinterlegen", MessageBoxButton.OK, MessageBoxIcon.Information, lightThemeOnly: false);
            }
            else if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Die Zugangsdaten werden aus dem Tresor entfernt. \r\n\r\nWenn die Zugangsdaten nicht im Tresor hinterlegt sind, ist kein automatischer Zahlungsabgleich möglich.\r\n\r\nMöchten Sie die Zugangsdaten wirklich aus dem Tresor entfernen?\r\n", "Zugangsdaten aus dem Tresor entfernen", MessageBoxButton.OKCancel, MessageBoxIcon.Hand, lightThemeOnly: false) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.OK)
            {
                // Goes through the property setter, which re-enables the password label and box,
                // sets _locked, and so makes the re-raised CheckedChanged stop right after
                // ValidateAll.
                StoreCredentialsInTresor = true;
            }
        }

        /// <summary>
        /// Turning on sandbox mode needs a confirmation, and cancelling it unchecks the box again.
        /// Turning it off, or a change made by code while _locked is set, goes through without a
        /// prompt.
        /// </summary>
        private void cbSandbox_CheckedChanged(object sender, EventArgs e)
        {
            // The && chain stops early, so ShowMessage runs only for a user click that checked the
            // box. Any result other than OK counts as a cancel.
            if (!_locked && cbSandbox.Checked && this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("In der Sandbox-Umgebung von PayPal können Transaktionen ausprobiert werden.\r\n\r\nFür die Sandbox-Umgebung sind eigene Zugangsdaten notwendig und die Performace ist langsamer als der Live-Modus", "Sandbox-Umgebung nutzen", MessageBoxButton.OKCancel, MessageBoxIcon.Hand, lightThemeOnly: false) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.OK)
            {
                // The setter sets _locked, so the CheckedChanged raised by this reset returns
                // without prompting.
                UseSandbox = false;
            }
        }

        /// <summary>
        /// The custom property getters bind username, password, signature and the three checkboxes,
        /// so the trimming and _locked handling stay in force. The fields after that are enabled or
        /// disabled once from HasSecureVaultAccess, which means DataSource must already be assigned
        /// when binding starts.
        /// </summary>
        protected override void InitializeBinding()
        {
            // Base setup runs first, before this form's bindings are registered.
            base.InitializeBinding();
            RestrictiveObjectBinder<PayPalAccountForm, PayPalAccountViewModel> binder = this.GetBinder();
            // Description and title are bound straight to their text boxes, so their text reaches
            // the view model untrimmed and without re-validation.
            binder.Bind(ds => ds.Beschreibung, tbDescription);
            binder.Bind(ds => ds.Bezeichnung, tbTitle);
            binder.Bind(ds => ds.Username, (PayPalAccountForm ctrl) => ctrl.Username, tbUsername);
            binder.Bind(ds => ds.Password, (PayPalAccountForm ctrl) => ctrl.Password, tbPassword);
            binder.Bind(ds => ds.Signature, (PayPalAccountForm ctrl) => ctrl.Signature, tbSignature);
            binder.Bind(ds => ds.UseSandbox, (PayPalAccountForm ctrl) => ctrl.UseSandbox, cbSandbox);
            binder.Bind(ds => ds.StoreCredentialsInTresor, (PayPalAccountForm ctrl) => ctrl.StoreCredentialsInTresor, cbStoreCredentials);
            binder.Bind(ds => ds.ExtendedLogging, (PayPalAccountForm ctrl) => ctrl.ErweitertesLogging, cbErweitertesLogging);
            // Bound directly with no wrapper property, so this checkbox gets no prompt and never
            // touches _locked.
            binder.Bind(ds => ds.IgnoreMollieTransactions, cbIgnoreMollieTransactions);
            _actionSearchTransactions.Bind(btnSearchTransactions);
            // The search button is disabled after its action is bound. Nothing on this form
            // enables it again.
            btnSearchTransactions.Enabled = false;
            _actionTestAccount.Bind(btnTestAccount);
            _actionOpenDashboard.Bind(btnDashboardOeffnen);
            // Without vault access, the vault checkbox, show-password, sandbox and username
            // controls stay read-only, and the hint label is shown instead.
            cbStoreCredentials.Enabled = DataSource.HasSecureVaultAccess;
            cbShowPassword.Enabled = DataSource.HasSecureVaultAccess;
            cbSandbox.Enabled = DataSource.HasSecureVaultAccess;
            // The password box is left out here because the StoreCredentialsInTresor setter
            // manages it. The signature box and the description and title fields stay enabled
            // without vault access.
            tbUsername.Enabled = DataSource.HasSecureVaultAccess;
            lblSecureVaultAdmin.Visible = !DataSource.HasSecureVaultAccess;
        }

        /// <summary>
        /// The password, username and signature boxes check the whole form when they lose focus, so
        /// the footer button follows edits in any field.
        /// </summary>
        private void tbSecretKey_Validating(object sender, CancelEventArgs e)
        {
            ValidateAll();
        }

        /// <summary>
        /// Recomputes every error icon and enables the first footer button only when the username
        /// and signature are both non-blank. A missing password puts up an error icon only when
        /// vault storage is on, and it never disables the button, so it does not block the footer
        /// action. Values are read trimmed, so a field holding only spaces counts as empty.
        /// </summary>
        private void ValidateAll()
        {
            // Only the username and signature checks set this, so those two fields alone decide
            // whether the confirm button is enabled.
            bool anyInvalid = false;
            // When the password is empty and vault storage is off, the earlier error is cleared
            // here, since an empty password is only an error while storage is on.
            if (string.IsNullOrEmpty(Password))
            {
                if (StoreCredentialsInTresor)
                {
                    errorProvider1.SetError(tbPassword, "Es muss ein Passwort angegeben werden.");
                }
                else
                {
                    errorProvider1.SetError(tbPassword, string.Empty);
                }
            }
            else
            {
                errorProvider1.SetError(tbPassword, string.Empty);
            }

            // Username is already trimmed, so "   " becomes "" and fails this check. The error
            // icon appears and the confirm button turns off.
            if (string.IsNullOrWhiteSpace(Username))
            {
                errorProvider1.SetError(tbUsername, "Es muss ein Benutzername angegeben werden.");
                anyInvalid = true;
            }
            else
            {
                errorProvider1.SetError(tbUsername, string.Empty);
            }

            if (string.IsNullOrWhiteSpace(Signature))
            {
                errorProvider1.SetError(tbSignature, "Es muss eine Signatur angegeben werden.");
                anyInvalid = true;
            }
            else
            {
                errorProvider1.SetError(tbSignature, string.Empty);
            }
            // Button1 is the first footer item added in InitializeFooterButtons, so that method
            // must run before any validation reaches this line.
            footer.getButton(cylatroFooterType.Button1).Enabled = !anyInvalid;
        }

        /// <summary>
        /// The mask is cleared first and then set back to '*' unless show-password is checked, so
        /// the box shows the password in plain text only while that box is checked.
        /// </summary>
        private void cbShowSecret_CheckedChanged(object sender, EventArgs e)
        {
            // char.MinValue is '\0', which a TextBox treats as no masking. Clearing first and
            // re-masking only when unchecked leaves exactly one state per checkbox value.
            tbPassword.PasswordChar = char.MinValue;
            if (!cbShowPassword.Checked)
            {
                tbPassword.PasswordChar = '*';
            }
        }


        /// <summary>
        /// InitializeComponent attaches this to both tbUsername and tbSignature. It never sets
        /// e.Cancel, so focus always moves on even when a field is invalid.
        /// </summary>
        private void tbClientId_Validating(object sender, CancelEventArgs e)
        {
            ValidateAll();
        }

        /// <summary>
        /// Turning on extended logging must be confirmed, since the message warns that revenue
        /// details end up in the log. Cancelling clears the box again, and _locked keeps that reset
        /// from asking a second time.
        /// </summary>
        private void cbErweitertesLogging_CheckedChanged(object sender, EventArgs e)
        {
            // The warning dialog gets no title. Like the sandbox handler, it treats any result
            // other than OK as a refusal.
            if (!_locked && cbErweitertesLogging.Checked && this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage($"Durch die Aktivierung dieser Option werden Umsatzdetails in die Log-Ausgabe geschrieben. Dadurch werden Umsatzdetails ggf. auch für Nutzer sichtbar, die keinen Zugriff auf das Zahlungsmodul haben und die Größe der Datenbank kann sehr schnell anwachsen.{Environment.NewLine}Aktivieren Sie diese Option daher nur, wenn Sie von einem Mitarbeiter von CYLATRO-Software dazu aufgefordert werden.{Environment.NewLine}Möchten Sie die Option aktivieren?", null, MessageBoxButton.OKCancel, MessageBoxIcon.Warning, lightThemeOnly: false) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.OK)
            {
                ErweitertesLogging = false;
            }
        }

        /// <summary>
        /// Sets the texts and tooltips again after the designer defaults. Labels that are set in
        /// both places end up with the values from here.
        /// </summary>
        public void InitializeLocalizations()
        {
            toolTip.SetToolTip(btnDashboardOeffnen, "Öffnet das PayPal-Dashboard im Standardbrowser um die Zugangsdaten abzurufen");
            btnDashboardOeffnen.Text = "PayPal Dashboard öffnen";
            toolTip.SetToolTip(btnSearchTransactions, "Ermöglicht die Suche nach und Einsicht in Transaktionen.");
            btnSearchTransactions.Text = "Transaktionen suchen...";
            toolTip.SetToolTip(btnTestAccount, "Testet die eingetragenen Zugangsdaten");
            btnTestAccount.Text = "Zugang testen";
            toolTip.SetToolTip(cbErweitertesLogging, "Aktiviert das erweiterte Logging. Diese Option sollte nur durch den CYLATRO-Support gesetzt werden.");
            cbErweitertesLogging.Text = "Erweitertes Logging aktivieren";
            cbSandbox.Text = "Sandbox-Testumgebung verwenden";
            // This tooltip text differs from the one set in InitializeComponent, and this one is
            // what users see because it runs later.
            toolTip.SetToolTip(cbShowPassword, "Zeigt das PayPal-Passwort im Klartext an.");
            cbShowPassword.Text = "Passwort im Klartext anzeigen";
            toolTip.SetToolTip(cbStoreCredentials, "Die Zugangsdaten werden sicher im Tresor gespeichert.");
            cbStoreCredentials.Text = "Zugangsdaten (Passwort) sicher im Tresor speichern";
            // Clears the header title, so the header shows only the description, help and icon set
            // below.
            header.HeaderTitle = null;
            // Header description, help text and help link come from ZahlungResources instead of
            // literals.
            header.HeaderDescription = ZahlungResources.PayPalAccountForm_Header_Description;
            header.HelpText = ZahlungResources.PayPalAccountForm_Header_HelpText;
            header.HelpUrl = ZahlungResources.PayPalAccountForm_Header_HelpUrl;
            header.IconImage = melveFen.Properties.Resources.jtlicon;
            toolTip.SetToolTip(lblUsername, "Der PayPal-Benutzername für den SOAP-API-Zugang. Zu finden im PayPal-Dashboard unter Kontoeinstellungen -> Kontozugriff -> API-Zugriff -> NVP/SOAP-API-Integration (klassisch).");
            lblUsername.Text = "Benutzername:";
            lblCredentials.Text = "Zugangsdaten";
            lblDebug.Text = "Problemanalyse";
            toolTip.SetToolTip(lblDescription, "Beschreibung des Kontos innerhalb von CYLATRO-Wawi");
            lblDescription.Text = "Beschreibung:";
            lblKonto.Text = "Kontoname:";
            toolTip.SetToolTip(lblPassword, "Das PayPal-Passwort zur Nutzung der SOAP-API. Einzusehen im PayPal-Dashboard unter Kontoeinstellungen -> Kontozugriff -> API-Zugriff -> NVP/SOAP-API-Integration (klassisch).");
            lblPassword.Text = "Passwort:";
            toolTip.SetToolTip(lblSignature, "Die PayPal-Signatur zur Nutzung der SOAP-API. Einzusehen im PayPal-Dashboard unter Kontoeinstellungen -> Kontozugriff -> API-Zugriff -> NVP/SOAP-API-Integration (klassisch).");
            lblSignature.Text = "Signatur:";
            lblTestMethods.Text = "Aktionen zur Problemanalyse";
            lblText.Text = "Allgemein";
            toolTip.SetToolTip(lblTitle, "Bezeichnung des Kontos innerhalb von CYLATRO-Wawi");
            lblTitle.Text = "Bezeichnung:";
            tpCommon.Text = "Kontoeinstellungen";
            tpDebug.Text = "Problemanalyse";
            // Only the text is set here. InitializeBinding decides from HasSecureVaultAccess
            // whether this label is visible.
            lblSecureVaultAdmin.Text = ZahlungResources.ZahlungsverwaltungForms_Label_HasNoSecureVaultAccess;
        }

        /// <summary>
        /// Clears the designer's buttons first, so the footer holds only Button1 (the confirm
        /// button) and Cancel, in that order.
        /// </summary>
        private void InitializeFooterButtons()
        {
            footer.Buttons.Clear();
            // This item is the footer button that ValidateAll enables and disables. The Cancel
            // item added next is never touched by validation.
            footer.Buttons.Add(new cylatroFooterItem
            {
                Type = cylatroFooterType.Button1
            });
            footer.Buttons.Add(new cylatroFooterItem
            {
                Type = cylatroFooterType.Cancel
            });
        }

        /// <summary>
        /// Disposes the designer container, which owns errorProvider1 and toolTip, before the base
        /// form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private melveFen.WPF.DialogHeader.DialogHeader header;
        private cylatroDialogFooter footer;
        private ErrorProvider errorProvider1;
        private Label lblKonto;
        private TabControl tcMain;
        private TabPage tpCommon;
        private TableLayoutPanel tlpCommon;
        private Label lblCredentials;
        private TextBox tbUsername;
        private TextBox tbDescription;
        private TextBox tbTitle;
        private Label lblUsername;
        private Label lblText;
        private Label lblTitle;
        private Label lblDescription;
        private TextBox tbPassword;
        private CheckBox cbStoreCredentials;
        private Label lblPassword;
        private TabPage tpDebug;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblDebug;
        private CheckBox cbErweitertesLogging;
        private Label lblTestMethods;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnSearchTransactions;
        private FlowLayoutPanel flpTest;
        private Button btnTestAccount;
        private CheckBox cbShowPassword;
        private CheckBox cbSandbox;
        private Button btnDashboardOeffnen;
        private ToolTip toolTip;
        private CheckBox cbIgnoreMollieTransactions;
        private Label lblSettings;
        /// <summary>
        /// Hidden by default in InitializeComponent, and shown only when the view model reports no
        /// vault access.
        /// </summary>
        private Label lblSecureVaultAdmin;
        private TextBox tbSignature;
        private Label lblSignature;

        /// <summary>
        /// Docks the header at the top, the footer at the bottom and a two-tab control in between:
        /// account settings and problem analysis. BeginInit and the SuspendLayout calls are paired
        /// with EndInit and ResumeLayout at the end, so layout runs once after all controls are
        /// placed. The negative icon padding draws the error icon inside each credential box's
        /// right edge. Event wiring happens only here: three Validating handlers and four
        /// CheckedChanged handlers, so a renamed handler must be updated here too.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            footer = new cylatroDialogFooter();
            errorProvider1 = new ErrorProvider(components);
            tbPassword = new TextBox();
            tbUsername = new TextBox();
            tbSignature = new TextBox();
            toolTip = new ToolTip(components);
            lblTitle = new Label();
            lblDescription = new Label();
            cbStoreCredentials = new CheckBox();
            btnDashboardOeffnen = new Button();
            btnTestAccount = new Button();
            cbShowPassword = new CheckBox();
            cbErweitertesLogging = new CheckBox();
            btnSearchTransactions = new Button();
            cbIgnoreMollieTransactions = new CheckBox();
            lblUsername = new Label();
            lblPassword = new Label();
            lblSignature = new Label();
            lblSecureVaultAdmin = new Label();
            lblKonto = new Label();
            header = new melveFen.WPF.DialogHeader.DialogHeader();
            tcMain = new TabControl();
            tpCommon = new TabPage();
            tlpCommon = new TableLayoutPanel();
            lblSettings = new Label();
            cbSandbox = new CheckBox();
            lblCredentials = new Label();
            tbDescription = new TextBox();
            tbTitle = new TextBox();
            lblText = new Label();
            flpTest = new FlowLayoutPanel();
            tpDebug = new TabPage();
            tableLayoutPanel2 = new TableLayoutPanel();
            lblTestMethods = new Label();
            lblDebug = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            ((ISupportInitialize)errorProvider1).BeginInit();
            tcMain.SuspendLayout();
            tpCommon.SuspendLayout();
            tlpCommon.SuspendLayout();
            flpTest.SuspendLayout();
            tpDebug.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // footer
            // 
            footer.BackColor = SystemColors.Control;
            footer.Dock = DockStyle.Bottom;
            footer.Location = new Point(0, 493);
            footer.Margin = new Padding(4, 3, 4, 3);
            footer.Name = "footer";
            footer.Size = new Size(653, 48);
            footer.TabIndex = 2;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // tbPassword
            // 
            tbPassword.Dock = DockStyle.Fill;
            errorProvider1.SetIconPadding(tbPassword, -20);
            tbPassword.Location = new Point(218, 217);
            tbPassword.Name = "tbPassword";
            tbPassword.PasswordChar = '*';
            tbPassword.Size = new Size(418, 23);
            tbPassword.TabIndex = 12;
            tbPassword.Validating += tbSecretKey_Validating;
            // 
            // tbUsername
            // 
            tbUsername.Dock = DockStyle.Fill;
            errorProvider1.SetIconPadding(tbUsername, -20);
            tbUsername.Location = new Point(218, 163);
            tbUsername.Name = "tbUsername";
            tbUsername.Size = new Size(418, 23);
            tbUsername.TabIndex = 9;
            tbUsername.Validating += tbClientId_Validating;
            // 
            // tbSignature
            // 
            tbSignature.Dock = DockStyle.Fill;
            errorProvider1.SetIconPadding(tbSignature, -20);
            tbSignature.Location = new Point(218, 271);
            tbSignature.Name = "tbSignature";
            tbSignature.Size = new Size(418, 23);
            tbSignature.TabIndex = 15;
            tbSignature.Validating += tbClientId_Validating;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.Location = new Point(27, 31);
            lblTitle.Margin = new Padding(4, 0, 4, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(161, 29);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Bezeichnung:";
            lblTitle.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(lblTitle, "Bezeichnung des Kontos innerhalb von CYLATRO-Wawi");
            // 
            // lblDescription
            // 
            lblDescription.AutoSize = true;
            lblDescription.Dock = DockStyle.Fill;
            lblDescription.Location = new Point(27, 60);
            lblDescription.Margin = new Padding(4, 0, 4, 0);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(161, 29);
            lblDescription.TabIndex = 3;
            lblDescription.Text = "Beschreibung:";
            lblDescription.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(lblDescription, "Beschreibung des Kontos innerhalb von CYLATRO-Wawi");
            // 
            // cbStoreCredentials
            // 
            cbStoreCredentials.AutoSize = true;
            cbStoreCredentials.Dock = DockStyle.Fill;
            cbStoreCredentials.Location = new Point(218, 192);
            cbStoreCredentials.Name = "cbStoreCredentials";
            cbStoreCredentials.Size = new Size(418, 19);
            cbStoreCredentials.TabIndex = 10;
            cbStoreCredentials.Text = "Zugangsdaten (Passwort) sicher im Tresor speichern";
            toolTip.SetToolTip(cbStoreCredentials, "Die Zugangsdaten werden sicher im Tresor gespeichert.");
            cbStoreCredentials.UseVisualStyleBackColor = true;
            cbStoreCredentials.CheckedChanged += cbStoreCredentials_CheckedChanged;
            // 
            // btnDashboardOeffnen
            // 
            btnDashboardOeffnen.AutoSize = true;
            btnDashboardOeffnen.Dock = DockStyle.Left;
            btnDashboardOeffnen.Location = new Point(3, 3);
            btnDashboardOeffnen.Name = "btnDashboardOeffnen";
            btnDashboardOeffnen.Size = new Size(150, 25);
            btnDashboardOeffnen.TabIndex = 0;
            btnDashboardOeffnen.Text = "PayPal Dashboard öffnen";
            toolTip.SetToolTip(btnDashboardOeffnen, "Öffnet das PayPal-Dashboard im Standardbrowser um die Zugangsdaten abzurufen");
            btnDashboardOeffnen.UseVisualStyleBackColor = true;
            // 
            // btnTestAccount
            // 
            btnTestAccount.AutoSize = true;
            btnTestAccount.Dock = DockStyle.Left;
            btnTestAccount.Location = new Point(159, 3);
            btnTestAccount.Name = "btnTestAccount";
            btnTestAccount.Size = new Size(93, 25);
            btnTestAccount.TabIndex = 1;
            btnTestAccount.Text = "Zugang testen";
            toolTip.SetToolTip(btnTestAccount, "Testet die eingetragenen Zugangsdaten");
            btnTestAccount.UseVisualStyleBackColor = true;
            // 
            // cbShowPassword
            // 
            cbShowPassword.AutoSize = true;
            cbShowPassword.Dock = DockStyle.Fill;
            cbShowPassword.Location = new Point(218, 246);
            cbShowPassword.Name = "cbShowPassword";
            cbShowPassword.Size = new Size(418, 19);
            cbShowPassword.TabIndex = 13;
            cbShowPassword.Text = "Passwort im Klartext anzeigen";
            toolTip.SetToolTip(cbShowPassword, "Zeigt das Passwort im Klartext an.");
            cbShowPassword.UseVisualStyleBackColor = true;
            cbShowPassword.CheckedChanged += cbShowSecret_CheckedChanged;
            // 
            // cbErweitertesLogging
            // 
            cbErweitertesLogging.AutoSize = true;
            cbErweitertesLogging.Location = new Point(219, 34);
            cbErweitertesLogging.Margin = new Padding(4, 3, 4, 3);
            cbErweitertesLogging.Name = "cbErweitertesLogging";
            cbErweitertesLogging.Size = new Size(184, 19);
            cbErweitertesLogging.TabIndex = 1;
            cbErweitertesLogging.Text = "Erweitertes Logging aktivieren";
            toolTip.SetToolTip(cbErweitertesLogging, "Aktiviert das erweiterte Logging. Diese Option sollte nur durch den CYLATRO-Support gesetzt werden.");
            cbErweitertesLogging.UseVisualStyleBackColor = true;
            cbErweitertesLogging.CheckedChanged += cbErweitertesLogging_CheckedChanged;
            // 
            // btnSearchTransactions
            // 
            btnSearchTransactions.AutoSize = true;
            btnSearchTransactions.Dock = DockStyle.Left;
            btnSearchTransactions.Location = new Point(3, 3);
            btnSearchTransactions.Name = "btnSearchTransactions";
            btnSearchTransactions.Size = new Size(140, 25);
            btnSearchTransactions.TabIndex = 0;
            btnSearchTransactions.Text = "Transaktionen suchen...";
            toolTip.SetToolTip(btnSearchTransactions, "Ermöglicht die Suche nach und Einsicht in Transaktionen.");
            btnSearchTransactions.UseVisualStyleBackColor = true;
            // 
            // cbIgnoreMollieTransactions
            // 
            cbIgnoreMollieTransactions.AutoSize = true;
            cbIgnoreMollieTransactions.Dock = DockStyle.Fill;
            cbIgnoreMollieTransactions.Location = new Point(218, 362);
            cbIgnoreMollieTransactions.Name = "cbIgnoreMollieTransactions";
            cbIgnoreMollieTransactions.Size = new Size(418, 19);
            cbIgnoreMollieTransactions.TabIndex = 18;
            cbIgnoreMollieTransactions.Text = "Mollie-Transaktionen nicht importieren";
            toolTip.SetToolTip(cbIgnoreMollieTransactions, "Importiert keine Transaktionen, die über den Zahlungsanbieter Mollie abgewickelt werden");
            cbIgnoreMollieTransactions.UseVisualStyleBackColor = true;
            // 
            // lblUsername
            // 
            lblUsername.AutoSize = true;
            lblUsername.Dock = DockStyle.Fill;
            lblUsername.Location = new Point(27, 160);
            lblUsername.Margin = new Padding(4, 0, 4, 0);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new Size(161, 29);
            lblUsername.TabIndex = 8;
            lblUsername.Text = "Benutzername:";
            lblUsername.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Dock = DockStyle.Fill;
            lblPassword.Location = new Point(26, 214);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(163, 29);
            lblPassword.TabIndex = 11;
            lblPassword.Text = "Passwort:";
            lblPassword.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSignature
            // 
            lblSignature.AutoSize = true;
            lblSignature.Dock = DockStyle.Fill;
            lblSignature.Location = new Point(26, 268);
            lblSignature.Name = "lblSignature";
            lblSignature.Size = new Size(163, 29);
            lblSignature.TabIndex = 14;
            lblSignature.Text = "Signatur:";
            lblSignature.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSecureVaultAdmin
            // 
            lblSecureVaultAdmin.AutoSize = true;
            lblSecureVaultAdmin.Dock = DockStyle.Fill;
            lblSecureVaultAdmin.Location = new Point(219, 120);
            lblSecureVaultAdmin.Margin = new Padding(4, 0, 4, 0);
            lblSecureVaultAdmin.Name = "lblSecureVaultAdmin";
            lblSecureVaultAdmin.Size = new Size(416, 15);
            lblSecureVaultAdmin.TabIndex = 6;
            lblSecureVaultAdmin.Text = "Sie besitzen keinen Zugriff auf die Tresor-Daten.";
            lblSecureVaultAdmin.TextAlign = ContentAlignment.MiddleLeft;
            lblSecureVaultAdmin.Visible = false;
            // 
            // lblKonto
            // 
            lblKonto.AutoSize = true;
            lblKonto.Dock = DockStyle.Fill;
            lblKonto.Location = new Point(3, 0);
            lblKonto.Name = "lblKonto";
            lblKonto.Size = new Size(78, 26);
            lblKonto.TabIndex = 0;
            lblKonto.Text = "Kontoname:";
            lblKonto.TextAlign = ContentAlignment.MiddleRight;
            // 
            // header
            // 
            header.Dock = DockStyle.Top;
            header.Location = new Point(0, 0);
            header.Margin = new Padding(4, 3, 4, 3);
            header.MaximumSize = new Size(4667, 58);
            header.Name = "header";
            header.Size = new Size(653, 50);
            header.TabIndex = 0;
            // 
            // tcMain
            // 
            tcMain.Controls.Add(tpCommon);
            tcMain.Controls.Add(tpDebug);
            tcMain.Dock = DockStyle.Fill;
            tcMain.Location = new Point(0, 50);
            tcMain.Name = "tcMain";
            tcMain.SelectedIndex = 0;
            tcMain.Size = new Size(653, 443);
            tcMain.TabIndex = 1;
            // 
            // tpCommon
            // 
            tpCommon.Controls.Add(tlpCommon);
            tpCommon.Location = new Point(4, 24);
            tpCommon.Name = "tpCommon";
            tpCommon.Padding = new Padding(3);
            tpCommon.Size = new Size(645, 415);
            tpCommon.TabIndex = 1;
            tpCommon.Text = "Kontoeinstellungen";
            tpCommon.UseVisualStyleBackColor = true;
            // 
            // tlpCommon
            // 
            tlpCommon.AutoSize = true;
            tlpCommon.BackColor = Color.White;
            tlpCommon.ColumnCount = 3;
            tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 169f));
            tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23f));
            tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpCommon.Controls.Add(tbSignature, 2, 10);
            tlpCommon.Controls.Add(lblSignature, 0, 10);
            tlpCommon.Controls.Add(lblSecureVaultAdmin, 2, 4);
            tlpCommon.Controls.Add(cbIgnoreMollieTransactions, 2, 15);
            tlpCommon.Controls.Add(lblSettings, 0, 14);
            tlpCommon.Controls.Add(cbSandbox, 2, 5);
            tlpCommon.Controls.Add(lblCredentials, 0, 3);
            tlpCommon.Controls.Add(tbUsername, 2, 6);
            tlpCommon.Controls.Add(tbDescription, 2, 2);
            tlpCommon.Controls.Add(tbTitle, 2, 1);
            tlpCommon.Controls.Add(lblUsername, 0, 6);
            tlpCommon.Controls.Add(lblText, 0, 0);
            tlpCommon.Controls.Add(lblTitle, 0, 1);
            tlpCommon.Controls.Add(lblDescription, 0, 2);
            tlpCommon.Controls.Add(cbStoreCredentials, 2, 7);
            tlpCommon.Controls.Add(lblPassword, 0, 8);
            tlpCommon.Controls.Add(tbPassword, 2, 8);
            tlpCommon.Controls.Add(flpTest, 2, 13);
            tlpCommon.Controls.Add(cbShowPassword, 2, 9);
            tlpCommon.Dock = DockStyle.Fill;
            tlpCommon.Location = new Point(3, 3);
            tlpCommon.Margin = new Padding(0);
            tlpCommon.Name = "tlpCommon";
            tlpCommon.Padding = new Padding(23, 0, 0, 0);
            tlpCommon.RowCount = 17;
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
            tlpCommon.RowStyles.Add(new RowStyle());
            tlpCommon.RowStyles.Add(new RowStyle());
            tlpCommon.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpCommon.Size = new Size(639, 409);
            tlpCommon.TabIndex = 0;
            // 
            // lblSettings
            // 
            lblSettings.AutoSize = true;
            tlpCommon.SetColumnSpan(lblSettings, 3);
            lblSettings.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSettings.Location = new Point(27, 335);
            lblSettings.Margin = new Padding(4, 7, 0, 7);
            lblSettings.Name = "lblSettings";
            lblSettings.Size = new Size(92, 17);
            lblSettings.TabIndex = 17;
            lblSettings.Text = "Einstellungen";
            // 
            // cbSandbox
            // 
            cbSandbox.AutoSize = true;
            cbSandbox.Dock = DockStyle.Fill;
            cbSandbox.Location = new Point(218, 138);
            cbSandbox.Name = "cbSandbox";
            cbSandbox.Size = new Size(418, 19);
            cbSandbox.TabIndex = 7;
            cbSandbox.Text = "Sandbox-Testumgebung verwenden";
            cbSandbox.UseVisualStyleBackColor = true;
            cbSandbox.CheckedChanged += cbSandbox_CheckedChanged;
            // 
            // lblCredentials
            // 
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
            // 
            // tbDescription
            // 
            tbDescription.Dock = DockStyle.Fill;
            tbDescription.Location = new Point(218, 63);
            tbDescription.Name = "tbDescription";
            tbDescription.Size = new Size(418, 23);
            tbDescription.TabIndex = 4;
            // 
            // tbTitle
            // 
            tbTitle.Dock = DockStyle.Fill;
            tbTitle.Location = new Point(218, 34);
            tbTitle.Name = "tbTitle";
            tbTitle.Size = new Size(418, 23);
            tbTitle.TabIndex = 2;
            // 
            // lblText
            // 
            lblText.AutoSize = true;
            tlpCommon.SetColumnSpan(lblText, 3);
            lblText.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblText.Location = new Point(27, 7);
            lblText.Margin = new Padding(4, 7, 0, 7);
            lblText.Name = "lblText";
            lblText.Size = new Size(71, 17);
            lblText.TabIndex = 0;
            lblText.Text = "Allgemein";
            // 
            // flpTest
            // 
            flpTest.AutoSize = true;
            flpTest.Controls.Add(btnDashboardOeffnen);
            flpTest.Controls.Add(btnTestAccount);
            flpTest.Dock = DockStyle.Fill;
            flpTest.Location = new Point(215, 297);
            flpTest.Margin = new Padding(0);
            flpTest.Name = "flpTest";
            flpTest.Size = new Size(424, 31);
            flpTest.TabIndex = 16;
            // 
            // tpDebug
            // 
            tpDebug.Controls.Add(tableLayoutPanel2);
            tpDebug.Location = new Point(4, 24);
            tpDebug.Name = "tpDebug";
            tpDebug.Size = new Size(645, 407);
            tpDebug.TabIndex = 2;
            tpDebug.Text = "Problemanalyse";
            tpDebug.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.BackColor = Color.White;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 169f));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23f));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel2.Controls.Add(lblTestMethods, 0, 2);
            tableLayoutPanel2.Controls.Add(lblDebug, 0, 0);
            tableLayoutPanel2.Controls.Add(cbErweitertesLogging, 2, 1);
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
            tableLayoutPanel2.Size = new Size(645, 407);
            tableLayoutPanel2.TabIndex = 4;
            // 
            // lblTestMethods
            // 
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
            // 
            // lblDebug
            // 
            lblDebug.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(lblDebug, 3);
            lblDebug.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDebug.Location = new Point(27, 7);
            lblDebug.Margin = new Padding(4, 7, 0, 7);
            lblDebug.Name = "lblDebug";
            lblDebug.Size = new Size(106, 17);
            lblDebug.TabIndex = 0;
            lblDebug.Text = "Problemanalyse";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(btnSearchTransactions);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new Point(215, 87);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(430, 31);
            flowLayoutPanel1.TabIndex = 2;
            // 
            // PayPalAccountForm
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(653, 541);
            Controls.Add(tcMain);
            Controls.Add(header);
            Controls.Add(footer);
            MinimumSize = new Size(596, 297);
            Name = "PayPalAccountForm";
            Text = "PayPal Konto {0}";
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
}
