/*
 * Displays the token entry dialog and binds its controls to EbicsCredentialsDataSource.
 * InitializeBinding maps the data source's test flag, token, message and secure-vault flag onto
 * private form properties. It also attaches the two SimpleActions to their buttons so the
 * controller's handlers can react to clicks. The token is trimmed both when shown and when read
 * back. The test flag chooses between the sandbox and live info texts.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using talteNor.Actions;
using talteNor.Binding;
using privaNix.Dialog;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Properties;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI.Credentials;

using Resources = CYLATRO.Data.Contracts.Properties.Resources;

public partial class EbicsCredentialsForm : ZaBaseForm, IForm<EbicsCredentialsForm, EbicsCredentialsDataSource>
{
    #region Fields

    /// <summary>
    /// Backing field for TestMode. RefreshTexts reads this field, so it must be assigned before
    /// that call.
    /// </summary>
    private bool _testMode;

    private readonly SimpleAction _openDashboard = new SimpleAction();
    private readonly SimpleAction _openSecureVault = new SimpleAction();

    #endregion

    #region Constructor

    public EbicsCredentialsForm()
    {
        InitializeComponent();

        InitializeFooterButtons();
    }

    #endregion

    #region Properties, Indexers

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual EbicsCredentialsDataSource DataSource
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

    private bool EnableSecureVault
    {
        // The button's visibility is itself the state, so no separate field is kept.
        get => btnOpenSecureVault.Visible;
        set => btnOpenSecureVault.Visible = value;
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
    /// Whitespace is stripped in both directions and null becomes empty, so "  abc " is stored and
    /// returned as "abc".
    /// </summary>
    private string Token
    {
        get => tbToken.Text.Trim();
        set => tbToken.Text = value?.Trim() ?? string.Empty;
    }

    #endregion

    #region Methods

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        RestrictiveObjectBinder<EbicsCredentialsForm, EbicsCredentialsDataSource> binder = this.GetBinder();

        binder.Bind(ds => ds.TestMode, ctrl => ctrl.TestMode);
        binder.Bind(ds => ds.Token, ctrl => ctrl.Token, tbToken);
        binder.Bind(ds => ds.Message, ctrl => ctrl.Message);
        binder.Bind(ds => ds.EnableSecureVault, ctrl => ctrl.EnableSecureVault);

        // Connects each action to its button, which the Run handlers subscribed in the
        // controller's CreateForm rely on.
        _openDashboard.Bind(btnOpenDashboard);
        _openSecureVault.Bind(btnOpenSecureVault);
    }

    private void RefreshTexts()
    {
        lblInfotext.Text = _testMode ? Resources.EbicsCredentialsForm_RefreshTexts_Sandbox : Resources.EbicsCredentialsForm_RefreshTexts_Live;
    }

    private void cbShowSecret_CheckedChanged(object sender, EventArgs e)
    {
        // '\0' turns masking off so the token shows in clear text, and '*' masks it again.
        tbToken.PasswordChar = cbShowSecret.Checked ? '\0' : '*';
    }

    /// <summary>
    /// Clears any footer buttons from the designer and leaves exactly OK and Cancel, in that order.
    /// </summary>
    private void InitializeFooterButtons()
    {
        cylatroDialogFooter1.Buttons.Clear();

        cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem()
        {
            Type = privaNix.cylatroFooterType.OK
        });

        cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem()
        {
            Type = privaNix.cylatroFooterType.Cancel
        });
    }

    #endregion
}
