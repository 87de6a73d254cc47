#nullable disable
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Account;

/// <summary>
/// The Amazon Pay account dialog's form (held by no file; laid out as Mollie's account form): name and description,
/// region, public key id and private key (kept in the secure vault when ticked), sandbox and extended logging, and the
/// buttons that test the account, request a sandbox report and list the settlement reports.
/// </summary>
internal sealed class AmazonPayAccountForm : ZaBaseForm, IForm<AmazonPayAccountForm, AmazonPayAccountViewModel>
{
    private readonly SimpleAction _actionTestAccount = new();
    private readonly SimpleAction _actionRequestReports = new();
    private readonly SimpleAction _actionShowReports = new();

    private readonly cylatroDialogFooter footer = new() { Dock = DockStyle.Bottom };
    private readonly TableLayoutPanel tlpMain = new() { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(12), AutoScroll = true };
    private readonly TextBox tbTitle = new() { Name = "tbTitle", Dock = DockStyle.Fill };
    private readonly TextBox tbDescription = new() { Name = "tbDescription", Dock = DockStyle.Fill };
    private readonly ComboBox cmbRegion = new() { Name = "cmbRegion", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly TextBox tbPublicKeyId = new() { Name = "tbPublicKeyId", Dock = DockStyle.Fill };
    private readonly TextBox tbPrivateKey = new() { Name = "tbPrivateKey", Dock = DockStyle.Fill, Multiline = true, Height = 60 };
    private readonly CheckBox cbStoreCredentials = new() { Name = "cbStoreCredentials", Text = "Privaten Schlüssel im Tresor speichern", AutoSize = true };
    private readonly CheckBox cbSandbox = new() { Name = "cbSandbox", Text = "Sandbox-Umgebung verwenden", AutoSize = true };
    private readonly CheckBox cbExtendedLogging = new() { Name = "cbExtendedLogging", Text = "Erweiterte Protokollierung", AutoSize = true };
    private readonly Label lblSecureVaultAdmin = new() { Text = "Für den Tresor sind Sie nicht freigeschaltet.", AutoSize = true, ForeColor = Color.DarkRed };
    private readonly Button btnTestAccount = new() { Name = "btnTestAccount", Text = "Zugang testen", AutoSize = true };
    private readonly Button btnRequestReports = new() { Name = "btnRequestReports", Text = "Settlement-Report anfordern", AutoSize = true };
    private readonly Button btnShowReports = new() { Name = "btnShowReports", Text = "Settlement-Reports anzeigen", AutoSize = true };

    public AmazonPayAccountForm()
    {
        ClientSize = new Size(520, 440);
        StartPosition = FormStartPosition.CenterParent;
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        AddRow("Bezeichnung:", tbTitle);
        AddRow("Beschreibung:", tbDescription);
        AddRow("Region:", cmbRegion);
        AddRow("Public Key ID:", tbPublicKeyId);
        AddRow("Privater Schlüssel:", tbPrivateKey);
        AddRow(null, cbStoreCredentials);
        AddRow(null, lblSecureVaultAdmin);
        AddRow(null, cbSandbox);
        AddRow(null, cbExtendedLogging);
        var buttons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
        buttons.Controls.AddRange(new Control[] { btnTestAccount, btnRequestReports, btnShowReports });
        AddRow(null, buttons);
        Controls.Add(tlpMain);
        Controls.Add(footer);

        footer.Buttons.Clear();
        footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Speichern, Name = "&Speichern" });
        footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
        footer.AssignToForm(this);
    }

    public ISimpleAction ActionTestAccount => _actionTestAccount;
    public ISimpleAction ActionRequestReports => _actionRequestReports;
    public ISimpleAction ActionShowReports => _actionShowReports;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public AmazonPayAccountViewModel DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    private void AddRow(string label, Control control)
    {
        var row = tlpMain.RowCount++;
        tlpMain.RowStyles.Add(new RowStyle());
        if (label != null)
        {
            tlpMain.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
        }

        tlpMain.Controls.Add(control, 1, row);
    }

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var binding = this.GetBinder();
        binding.Bind(ds => ds.Bezeichnung, tbTitle);
        binding.Bind(ds => ds.Beschreibung, tbDescription);
        binding.Bind(ds => ds.Region, cmbRegion);
        binding.Bind(ds => ds.PublicKeyId, tbPublicKeyId);
        binding.Bind(ds => ds.PrivateKey, tbPrivateKey);
        binding.Bind(ds => ds.StoreCredentialsInTresor, cbStoreCredentials);
        binding.Bind(ds => ds.UseSandbox, cbSandbox);
        binding.Bind(ds => ds.UseExtendedLogging, cbExtendedLogging);

        _actionTestAccount.Bind(btnTestAccount);
        _actionRequestReports.Bind(btnRequestReports);
        _actionShowReports.Bind(btnShowReports);

        // Without access to the secure vault the key can be neither stored nor taken from it.
        cbStoreCredentials.Enabled = DataSource.HasSecureVaultAccess;
        lblSecureVaultAdmin.Visible = !DataSource.HasSecureVaultAccess;
    }
}
