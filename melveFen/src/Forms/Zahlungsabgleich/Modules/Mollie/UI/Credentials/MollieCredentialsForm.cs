/*
 * Binds the credentials data source to the token dialog's controls and exposes the dashboard and
 * vault buttons as actions. InitializeBinding maps the test mode, token, message and vault switch
 * onto private properties, and each one writes straight to its control. Setting TestMode rewrites
 * the instruction text. Setting Token trims it and revalidates, so the error icon follows every
 * change. The footer is rebuilt with exactly OK and Cancel.
 */
using System.ComponentModel;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Credentials;

public partial class MollieCredentialsForm : ZaBaseForm, IForm<MollieCredentialsForm, MollieCredentialsDataSource>
{
    /// <summary>
    /// Exposed as OpenDashboard and OpenSecureVault; the controller subscribes to their Run events,
    /// and the actions are bound to the buttons in InitializeBinding.
    /// </summary>
    private readonly SimpleAction _openDashboard = new();
    private readonly SimpleAction _openSecureVault = new();
    private bool _testMode;

    public MollieCredentialsForm()
    {
        InitializeComponent();
        // The footer is rebuilt only after InitializeComponent has created the footer control.
        InitializeFooterButtons();
    }

    #region UI and Binding

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual MollieCredentialsDataSource? DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Message
    {
        get => lblError.Text;
        set => lblError.Text = value;
    }

    public ISimpleAction OpenDashboard => _openDashboard;
    public ISimpleAction OpenSecureVault => _openSecureVault;

    /// <summary>
    /// Maps the data source's vault switch directly onto the button, so false greys it out.
    /// </summary>
    private bool EnableSecureVault
    {
        get => btnOpenSecureVault.Enabled;
        set => btnOpenSecureVault.Enabled = value;
    }

    private bool TestMode
    {
        get => _testMode;
        set
        {
            _testMode = value;
            RefreshTexts();
        }
    }

    /// <summary>
    /// Read and written trimmed, so " abc " becomes "abc" and null becomes empty; every write
    /// reruns validation against the current test mode.
    /// </summary>
    private string Token
    {
        get => tbToken.Text.Trim();
        set
        {
            tbToken.Text = value?.Trim() ?? string.Empty;
            ValidateAll();
        }
    }

    #endregion

    #region Initialization

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var binder = this.GetBinder<MollieCredentialsForm, MollieCredentialsDataSource>();
        binder.Bind(ds => ds.TestMode, ctrl => ctrl.TestMode);
        binder.Bind(ds => ds.Token, ctrl => ctrl.Token, tbToken);
        binder.Bind(ds => ds.Message, ctrl => ctrl.Message);
        binder.Bind(ds => ds.EnableSecureVault, ctrl => ctrl.EnableSecureVault);

        _openDashboard.Bind(btnOpenDashboard);
        _openSecureVault.Bind(btnOpenSecureVault);
    }

    private void ValidateAll()
    {
        // Only the error message is used: the error provider shows it beside the token box, and a
        // null or empty message clears the icon.
        MollieTokenValidator.TryValidate(TestMode, Token, out var errorMessage);
        errorProvider1.SetError(tbToken, errorMessage);
    }

    private void RefreshTexts()
    {
        // The sandbox text is used when the data source's test mode is true, the live text
        // otherwise.
        lblInfotext.Text = _testMode
            ? "Bitte geben Sie das geheime Unternehmenszugriffs-Token für den Zugriff auf das Mollie-Konto im Sandbox-/Testmodus an:"
            : "Bitte geben Sie das geheime Unternehmenszugriffs-Token für den Zugriff auf das Mollie-Konto im Live-/Produktivmodus an:";
    }

    #endregion

    #region Events

    private void cbShowSecret_CheckedChanged(object sender, EventArgs e)
    {
        // A PasswordChar of '\0' shows the token as plain text; '*' masks it again.
        tbToken.PasswordChar = !cbShowSecret.Checked ? '*' : '\0';
    }
    
    private void InitializeFooterButtons()
    {
        // Any buttons the footer already has are removed, so the dialog ends with exactly OK and
        // Cancel.
        cylatroDialogFooter1.Buttons.Clear();

        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }

    #endregion
}
