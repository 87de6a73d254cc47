/*
 * Shows a dialog for the settings of an Amazon Pay account: name, description, region, public key
 * id, sandbox flag and whether the private key goes into the vault. InitializeComponent builds the
 * designer layout. The constructor then adds the vault checkbox and a row of three action buttons,
 * binds four SimpleActions to their buttons and hides the seller id row. InitializeBinding ties
 * the controls to view model properties and reads HasSecureVaultAccess from DataSource, so the
 * view model must be assigned before binding runs. Callers react to the buttons through the four
 * exposed ISimpleAction properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Account;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Views;

/// <summary>
/// Formular zum Anlegen oder Bearbeiten eines Amazon Pay Accounts.
/// </summary>
internal class AmazonPayAccountForm : BaseForm, IForm<AmazonPayAccountForm, AmazonPayAccountViewModel>
{
    /// <summary>
    /// Action ImportPrivateKey
    /// </summary>
    private readonly SimpleAction m_ActionImportPrivateKey = new SimpleAction();
    /// <summary>
    /// Each of these actions is bound to one of the extra buttons in the constructor and handed out
    /// through a read-only property.
    /// </summary>
    private readonly SimpleAction m_ActionTestAccount = new SimpleAction();
    private readonly SimpleAction m_ActionRequestReports = new SimpleAction();
    private readonly SimpleAction m_ActionShowReports = new SimpleAction();

    private IContainer components;
    private TableLayoutPanel tableLayoutPanelMain;
    private cylatroDialogFooter dialogFooter;
    private GroupBox groupBoxAccount;
    private TableLayoutPanel tableLayoutPanelAccount;
    private Label labelBezeichnung;
    private TextBox textBoxBezeichnung;
    private Label labelBeschreibung;
    private TextBox textBoxBeschreibung;
    private TextBox textBoxSellerId;
    private Label labelSellerId;
    private Label labelPrivateKey;
    private Label labelPublicKeyId;
    private TextBox textBoxPublicKeyId;
    private Button buttonImportPrivateKey;
    private cylatroDialogHeader dialogHeader;
    private Label labelRegion;
    private ComboBox comboBoxRegion;
    private CheckBox checkBoxUseSandbox;
    /// <summary>
    /// These controls are created by field initializers, which run before the constructor body,
    /// rather than in InitializeComponent, so the constructor has to place them in the layout
    /// itself.
    /// </summary>
    private CheckBox checkBoxStoreCredentials = new CheckBox { Name = "checkBoxStoreCredentials", AutoSize = true, Text = "Privaten Schlüssel im Tresor speichern" };
    private FlowLayoutPanel flowLayoutPanelActions = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
    private Button buttonTestAccount = new Button { Name = "buttonTestAccount", AutoSize = true, Text = "Zugang testen" };
    private Button buttonRequestReports = new Button { Name = "buttonRequestReports", AutoSize = true, Text = "Settlement-Report anfordern" };
    private Button buttonShowReports = new Button { Name = "buttonShowReports", AutoSize = true, Text = "Settlement-Reports anzeigen" };

    /// <summary>
    /// Standardkonstruktor
    /// </summary>
    public AmazonPayAccountForm()
    {
        // This call must come first, because every later line in the constructor binds or places
        // controls that this call creates; before it those fields are null.
        InitializeComponent();
        // Binding the action to the button lets the caller act on a click only through
        // ActionImportPrivateKey; the private key has no bound text field.
        m_ActionImportPrivateKey.Bind(buttonImportPrivateKey);
        // The account dialog's vault option and its actions (test, sandbox report, report list) sit below the key.
        tableLayoutPanelAccount.Controls.Add(checkBoxStoreCredentials, 1, 11);
        // The order in this array sets the left-to-right order of the three buttons in the flow
        // panel.
        flowLayoutPanelActions.Controls.AddRange(new Control[] { buttonTestAccount, buttonRequestReports, buttonShowReports });
        // Row 2 of the main panel holds nothing from the designer layout, so the action buttons
        // appear between the account group box in row 1 and the sandbox checkbox in row 3.
        tableLayoutPanelMain.Controls.Add(flowLayoutPanelActions, 0, 2);
        // Each action gets its own button, so a click on one button triggers only its matching
        // action.
        m_ActionTestAccount.Bind(buttonTestAccount);
        m_ActionRequestReports.Bind(buttonRequestReports);
        m_ActionShowReports.Bind(buttonShowReports);
        // The account's settings hold no seller id: the key pair names the account.
        labelSellerId.Visible = textBoxSellerId.Visible = false;
        // The footer buttons come from resources in InitializeComponent, so the footer can be
        // assigned to the form only after that call.
        dialogFooter.AssignToForm(this);
    }

    /// <summary>
    /// Ruft das DataSource Objekt ab, das an dieses Steuerelement gebunden ist.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public AmazonPayAccountViewModel DataSource
    {
        // The form keeps no field of its own for the view model; reading and writing go through
        // the binder extensions.
        get { return this.GetDataSource(); }
        set { this.SetDataSource(value); }
    }

    /// <summary>
    /// Ruft ImportPrivateKey ISimpleAction ab.
    /// </summary>
    public ISimpleAction ActionImportPrivateKey => m_ActionImportPrivateKey;

    /// <summary>
    /// Callers get the action through the ISimpleAction interface, not through the concrete
    /// SimpleAction field.
    /// </summary>
    public ISimpleAction ActionTestAccount => m_ActionTestAccount;

    /// <summary>
    /// Bound to the button created with the text "Settlement-Report anfordern".
    /// </summary>
    public ISimpleAction ActionRequestReports => m_ActionRequestReports;

    /// <summary>
    /// Bound to the button created with the text "Settlement-Reports anzeigen".
    /// </summary>
    public ISimpleAction ActionShowReports => m_ActionShowReports;

    /// <summary>
    /// Initialisiert die DataBindings dieses BaseUserControls.
    /// </summary>
    protected override void InitializeBinding()
    {
        // Each control is bound to one view model property by expression, so renaming a property
        // breaks the build here rather than failing silently.
        RestrictiveObjectBinder<AmazonPayAccountForm, AmazonPayAccountViewModel> objectBinder = this.GetBinder();
        // The binder returns itself from each Bind call, so the six bindings chain. The last
        // binding targets the vault checkbox, which exists already because field initializers run
        // before InitializeComponent.
        objectBinder.Bind((AmazonPayAccountViewModel i) => i.Bezeichnung, textBoxBezeichnung)
            .Bind((AmazonPayAccountViewModel i) => i.Beschreibung, textBoxBeschreibung)
            .Bind((AmazonPayAccountViewModel i) => i.Region, comboBoxRegion)
            .Bind((AmazonPayAccountViewModel i) => i.PublicKeyId, textBoxPublicKeyId)
            .Bind((AmazonPayAccountViewModel i) => i.UseSandbox, checkBoxUseSandbox)
            .Bind((AmazonPayAccountViewModel i) => i.StoreCredentialsInTresor, checkBoxStoreCredentials);
        // Without access to the secure vault the key cannot be stored there.
        checkBoxStoreCredentials.Enabled = DataSource.HasSecureVaultAccess;
    }

    /// <summary>
    /// Gibt die verwendeten Ressourcen frei.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only managed components are released when disposing is true; the finalizer path skips
        // them.
        if (disposing && components != null)
        {
            // The components container is released only when it was created and disposal is
            // explicit.
            components.Dispose();
        }
        // The base form is disposed on both paths, so its own resources are freed whether or not
        // components is null.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Row 4 of the main panel takes the 100 % height, so extra space falls between the sandbox
    /// checkbox and the footer.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AmazonPayAccountForm));
        tableLayoutPanelMain = new TableLayoutPanel();
        dialogFooter = new cylatroDialogFooter();
        dialogHeader = new cylatroDialogHeader();
        groupBoxAccount = new GroupBox();
        tableLayoutPanelAccount = new TableLayoutPanel();
        labelBezeichnung = new Label();
        textBoxBezeichnung = new TextBox();
        labelBeschreibung = new Label();
        textBoxBeschreibung = new TextBox();
        labelSellerId = new Label();
        textBoxSellerId = new TextBox();
        labelRegion = new Label();
        labelPrivateKey = new Label();
        labelPublicKeyId = new Label();
        textBoxPublicKeyId = new TextBox();
        buttonImportPrivateKey = new Button();
        comboBoxRegion = new ComboBox();
        checkBoxUseSandbox = new CheckBox();
        tableLayoutPanelMain.SuspendLayout();
        groupBoxAccount.SuspendLayout();
        tableLayoutPanelAccount.SuspendLayout();
        SuspendLayout();
        // 
        // tableLayoutPanelMain
        // 
        tableLayoutPanelMain.AutoSize = true;
        tableLayoutPanelMain.ColumnCount = 1;
        tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableLayoutPanelMain.Controls.Add(dialogFooter, 0, 5);
        tableLayoutPanelMain.Controls.Add(dialogHeader, 0, 0);
        tableLayoutPanelMain.Controls.Add(groupBoxAccount, 0, 1);
        tableLayoutPanelMain.Controls.Add(checkBoxUseSandbox, 0, 3);
        tableLayoutPanelMain.Dock = DockStyle.Fill;
        tableLayoutPanelMain.Location = new Point(0, 0);
        tableLayoutPanelMain.Name = "tableLayoutPanelMain";
        tableLayoutPanelMain.RowCount = 6;
        tableLayoutPanelMain.RowStyles.Add(new RowStyle());
        tableLayoutPanelMain.RowStyles.Add(new RowStyle());
        tableLayoutPanelMain.RowStyles.Add(new RowStyle());
        tableLayoutPanelMain.RowStyles.Add(new RowStyle());
        tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tableLayoutPanelMain.RowStyles.Add(new RowStyle());
        tableLayoutPanelMain.Size = new Size(677, 319);
        tableLayoutPanelMain.TabIndex = 0;
        // 
        // dialogFooter
        // 
        dialogFooter.BackColor = SystemColors.Control;
        dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject("dialogFooter.Buttons"));
        dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject("dialogFooter.Buttons1"));
        dialogFooter.Dock = DockStyle.Bottom;
        dialogFooter.Location = new Point(3, 274);
        dialogFooter.Name = "dialogFooter";
        dialogFooter.Size = new Size(671, 42);
        dialogFooter.TabIndex = 4;
        dialogFooter.Text = "dialogFooter";
        // 
        // dialogHeader
        // 
        dialogHeader.AutoSize = true;
        dialogHeader.Description = "";
        dialogHeader.Dock = DockStyle.Top;
        dialogHeader.HelpText = "";
        dialogHeader.HelpUrl = null;
        dialogHeader.Location = new Point(0, 0);
        dialogHeader.Margin = new Padding(0);
        dialogHeader.Name = "dialogHeader";
        dialogHeader.Size = new Size(677, 50);
        dialogHeader.TabIndex = 0;
        dialogHeader.Text = "";
        // 
        // groupBoxAccount
        // 
        groupBoxAccount.AutoSize = true;
        groupBoxAccount.Controls.Add(tableLayoutPanelAccount);
        groupBoxAccount.Dock = DockStyle.Fill;
        groupBoxAccount.Location = new Point(3, 53);
        groupBoxAccount.Name = "groupBoxAccount";
        groupBoxAccount.Size = new Size(671, 179);
        groupBoxAccount.TabIndex = 1;
        groupBoxAccount.TabStop = false;
        groupBoxAccount.Text = "";
        // 
        // tableLayoutPanelAccount
        // 
        tableLayoutPanelAccount.AutoSize = true;
        tableLayoutPanelAccount.ColumnCount = 2;
        tableLayoutPanelAccount.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanelAccount.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableLayoutPanelAccount.Controls.Add(buttonImportPrivateKey, 1, 10);
        tableLayoutPanelAccount.Controls.Add(textBoxPublicKeyId, 1, 9);
        tableLayoutPanelAccount.Controls.Add(labelPrivateKey, 0, 10);
        tableLayoutPanelAccount.Controls.Add(labelRegion, 0, 8);
        tableLayoutPanelAccount.Controls.Add(comboBoxRegion, 1, 8);
        tableLayoutPanelAccount.Controls.Add(labelPublicKeyId, 0, 9);
        tableLayoutPanelAccount.Controls.Add(labelBezeichnung, 0, 0);
        tableLayoutPanelAccount.Controls.Add(textBoxBezeichnung, 1, 0);
        tableLayoutPanelAccount.Controls.Add(labelBeschreibung, 0, 1);
        tableLayoutPanelAccount.Controls.Add(textBoxBeschreibung, 1, 1);
        tableLayoutPanelAccount.Controls.Add(labelSellerId, 0, 2);
        tableLayoutPanelAccount.Controls.Add(textBoxSellerId, 1, 2);
        tableLayoutPanelAccount.Dock = DockStyle.Fill;
        tableLayoutPanelAccount.Location = new Point(3, 16);
        tableLayoutPanelAccount.Name = "tableLayoutPanelAccount";
        tableLayoutPanelAccount.RowCount = 11;
        tableLayoutPanelAccount.RowStyles.Add(new RowStyle());
        tableLayoutPanelAccount.RowStyles.Add(new RowStyle());
        tableLayoutPanelAccount.RowStyles.Add(new RowStyle());
        tableLayoutPanelAccount.RowStyles.Add(new RowStyle());
        tableLayoutPanelAccount.RowStyles.Add(new RowStyle());
        tableLayoutPanelAccount.RowStyles.Add(new RowStyle());
        tableLayoutPanelAccount.RowStyles.Add(new RowStyle());
        tableLayoutPanelAccount.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tableLayoutPanelAccount.RowStyles.Add(new RowStyle());
        tableLayoutPanelAccount.RowStyles.Add(new RowStyle());
        tableLayoutPanelAccount.RowStyles.Add(new RowStyle());
        tableLayoutPanelAccount.Size = new Size(665, 160);
        tableLayoutPanelAccount.TabIndex = 0;
        // 
        // labelBezeichnung
        // 
        labelBezeichnung.AutoSize = true;
        labelBezeichnung.Dock = DockStyle.Fill;
        labelBezeichnung.Location = new Point(3, 0);
        labelBezeichnung.Name = "labelBezeichnung";
        labelBezeichnung.Padding = new Padding(0, 0, 0, 3);
        labelBezeichnung.Size = new Size(75, 26);
        labelBezeichnung.TabIndex = 0;
        labelBezeichnung.Text = "";
        labelBezeichnung.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // textBoxBezeichnung
        // 
        textBoxBezeichnung.Dock = DockStyle.Fill;
        textBoxBezeichnung.Location = new Point(84, 3);
        textBoxBezeichnung.Name = "textBoxBezeichnung";
        textBoxBezeichnung.Size = new Size(578, 20);
        textBoxBezeichnung.TabIndex = 1;
        // 
        // labelBeschreibung
        // 
        labelBeschreibung.AutoSize = true;
        labelBeschreibung.Dock = DockStyle.Fill;
        labelBeschreibung.Location = new Point(3, 26);
        labelBeschreibung.Name = "labelBeschreibung";
        labelBeschreibung.Padding = new Padding(0, 0, 0, 3);
        labelBeschreibung.Size = new Size(75, 26);
        labelBeschreibung.TabIndex = 2;
        labelBeschreibung.Text = "";
        labelBeschreibung.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // textBoxBeschreibung
        // 
        textBoxBeschreibung.Dock = DockStyle.Fill;
        textBoxBeschreibung.Location = new Point(84, 29);
        textBoxBeschreibung.Name = "textBoxBeschreibung";
        textBoxBeschreibung.Size = new Size(578, 20);
        textBoxBeschreibung.TabIndex = 3;
        // 
        // labelSellerId
        // 
        labelSellerId.AutoSize = true;
        labelSellerId.Dock = DockStyle.Fill;
        labelSellerId.Location = new Point(3, 52);
        labelSellerId.Name = "labelSellerId";
        labelSellerId.Padding = new Padding(0, 0, 0, 3);
        labelSellerId.Size = new Size(75, 26);
        labelSellerId.TabIndex = 4;
        labelSellerId.Text = "";
        labelSellerId.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // textBoxSellerId
        // 
        textBoxSellerId.Dock = DockStyle.Fill;
        textBoxSellerId.Location = new Point(84, 55);
        textBoxSellerId.Name = "textBoxSellerId";
        textBoxSellerId.Size = new Size(578, 20);
        textBoxSellerId.TabIndex = 5;
        // 
        // labelRegion
        // 
        labelRegion.AutoSize = true;
        labelRegion.Dock = DockStyle.Fill;
        labelRegion.Location = new Point(3, 78);
        labelRegion.Name = "labelRegion";
        labelRegion.Size = new Size(75, 27);
        labelRegion.TabIndex = 0;
        labelRegion.Text = "";
        labelRegion.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // labelPrivateKey
        // 
        labelPrivateKey.AutoSize = true;
        labelPrivateKey.Dock = DockStyle.Fill;
        labelPrivateKey.Location = new Point(3, 131);
        labelPrivateKey.Name = "labelPrivateKey";
        labelPrivateKey.Size = new Size(75, 29);
        labelPrivateKey.TabIndex = 4;
        labelPrivateKey.Text = "";
        labelPrivateKey.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // labelPublicKeyId
        // 
        labelPublicKeyId.AutoSize = true;
        labelPublicKeyId.Dock = DockStyle.Fill;
        labelPublicKeyId.Location = new Point(3, 105);
        labelPublicKeyId.Name = "labelPublicKeyId";
        labelPublicKeyId.Size = new Size(75, 26);
        labelPublicKeyId.TabIndex = 2;
        labelPublicKeyId.Text = "";
        labelPublicKeyId.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // textBoxPublicKeyId
        // 
        textBoxPublicKeyId.Dock = DockStyle.Fill;
        textBoxPublicKeyId.Location = new Point(84, 108);
        textBoxPublicKeyId.Name = "textBoxPublicKeyId";
        textBoxPublicKeyId.Size = new Size(578, 20);
        textBoxPublicKeyId.TabIndex = 3;
        // 
        // buttonImportPrivateKey
        // 
        buttonImportPrivateKey.AutoSize = true;
        buttonImportPrivateKey.Location = new Point(84, 134);
        buttonImportPrivateKey.Name = "buttonImportPrivateKey";
        buttonImportPrivateKey.Size = new Size(148, 23);
        buttonImportPrivateKey.TabIndex = 5;
        buttonImportPrivateKey.Text = "";
        buttonImportPrivateKey.UseVisualStyleBackColor = true;
        // 
        // comboBoxRegion
        // 
        comboBoxRegion.FormattingEnabled = true;
        comboBoxRegion.Location = new Point(84, 81);
        comboBoxRegion.Name = "comboBoxRegion";
        comboBoxRegion.Size = new Size(148, 21);
        comboBoxRegion.TabIndex = 1;
        // 
        // checkBoxUseSandbox
        // 
        checkBoxUseSandbox.AutoSize = true;
        checkBoxUseSandbox.Location = new Point(12, 238);
        checkBoxUseSandbox.Margin = new Padding(12, 3, 3, 3);
        checkBoxUseSandbox.Name = "checkBoxUseSandbox";
        checkBoxUseSandbox.Size = new Size(198, 17);
        checkBoxUseSandbox.TabIndex = 3;
        checkBoxUseSandbox.Text = "";
        checkBoxUseSandbox.UseVisualStyleBackColor = true;
        // 
        // AmazonPayAccountForm
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoSize = true;
        ClientSize = new Size(677, 319);
        Controls.Add(tableLayoutPanelMain);
        MinimumSize = new Size(440, 266);
        Name = "AmazonPayAccountForm";
        Text = "";
        tableLayoutPanelMain.ResumeLayout(false);
        tableLayoutPanelMain.PerformLayout();
        groupBoxAccount.ResumeLayout(false);
        groupBoxAccount.PerformLayout();
        tableLayoutPanelAccount.ResumeLayout(false);
        tableLayoutPanelAccount.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
