/*
 * Builds the XS2A login window and wires it to its data source. The constructor first creates the
 * designer controls, then replaces the footer with Cancel and ContinueArrow buttons, and then sets
 * the vault button's caption from resources. InitializeBinding links the message label, the
 * password box and the vault button's Enabled state to Xs2aLoginDataSource. It also binds the
 * vault button to the OpenSecureVault action. The controller subscribes to that action's Run
 * event, so a click on the button reaches the controller's vault lookup.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Wawi.Contracts;

#nullable enable

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.Login;

/// <inheritdoc cref="ZaBaseForm"/>
/// <inheritdoc cref="IForm{TUserControl, TDataSource}"/>
/// <inheritdoc cref="ILocalizable"/>
internal partial class Xs2aLoginForm : ZaBaseForm, IForm<Xs2aLoginForm, Xs2aLoginDataSource>, ILocalizable
{
    #region Fields

    /// <summary>
    /// Exposed through OpenSecureVault. The controller hooks its Run event when it creates the
    /// form.
    /// </summary>
    private readonly SimpleAction _openSecureVault = new();

    #endregion

    #region Constructor

    /// <inheritdoc cref="Xs2aLoginForm"/>
    public Xs2aLoginForm()
    {
        InitializeComponent();
        InitializeFooterButtons();
        // Runs after InitializeComponent, so the localized caption replaces the one set by the
        // designer.
        InitializeLocalizations();
    }

    #endregion

    #region Properties

    #region Properties: IUserControl<Xs2aLoginForm, Xs2aLoginDataSource> Implementation

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Xs2aLoginDataSource DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    /// <summary>
    /// Nachricht im Daten- bzw. Klartextfeld
    /// </summary>
    private string Message
    {
        // A private binding target: the binder pushes the data source's Message into the label
        // through this property.
        get => lblMessage.Text;
        set => lblMessage.Text = value;
    }

    /// <summary>
    /// Action zum Öffnen des Tresors
    /// </summary>
    public ISimpleAction OpenSecureVault => _openSecureVault;

    /// <summary>
    /// Enables secure vault access
    /// </summary>
    private bool EnableSecureVault
    {
        // A binding target that maps the data source flag onto the button. The controller clears
        // the flag when the vault returns no matching credentials, which disables the button.
        get => btnOpenSecureVault.Enabled;
        set => btnOpenSecureVault.Enabled = value;
    }

    #endregion

    #endregion

    #region Methods

    #region Methods: Visuals

    /// <summary>
    /// When checked, PasswordChar is set to its default '\0', which makes the TextBox show plain
    /// text. When unchecked, the '*' mask comes back.
    /// </summary>
    private void cbPasswordCleartext_CheckedChanged(object sender, System.EventArgs e) => this.tbPassword.PasswordChar = this.cbPasswordCleartext.Checked ? default : '*';

    #endregion

    #region Methods: DataBinding

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var binder = this.GetBinder();

        binder.Bind(ds => ds.Message, ctrl => ctrl.Message);
        binder.Bind(ds => ds.Password, tbPassword);
        binder.Bind(ds => ds.EnableSecureVault, ctrl => ctrl.EnableSecureVault);

        // Ties the button to the action, so a click raises Run for the controller.
        _openSecureVault.Bind(btnOpenSecureVault);
    }

    #endregion

    private void InitializeFooterButtons()
    {
        // The footer is cleared first so that only Cancel and ContinueArrow remain, whatever the
        // designer placed there.
        this.cylatroDialogFooter1.Buttons.Clear();
        this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
        this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.ContinueArrow });
    }
    #endregion

    #region Methods: Implementation of ILocalizable

    public void InitializeLocalizations()
    {
        btnOpenSecureVault.Text = ZahlungResources.Xs2aLoginForm_Button_OpenSecureVault;
    }

    #endregion
}
