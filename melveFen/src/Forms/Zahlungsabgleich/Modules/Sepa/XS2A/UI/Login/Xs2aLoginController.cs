using System;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using privaNix;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

#nullable enable

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.Login;

/// <summary>
/// Kontrolliert den XS2A-Login-Dialog
/// </summary>
internal sealed class Xs2aLoginController : DialogControllerAsync<Xs2aLoginController, Xs2aLoginForm, Xs2aLoginDataSource>
{
    #region Constructor and Destructor

    public Xs2aLoginController()
    {
    }

    public Xs2aLoginController(IWin32Window parentWindow, Xs2aLoginDataSource dataSource)
    {
        DataSource = dataSource;
        ParentForm = parentWindow;
    }

    #endregion

    #region Properties

    public event EventHandler<GrantAccessToSecureVaultEventArgs>? GrantAccessToSecureVault;

    #endregion

    #region Methods

    /// <summary>
    /// Only OK counts as success; Cancel or closing the window returns false.
    /// </summary>
    public bool Execute() => ShowDialog() == DialogResult.OK;

    #region Methods: AbstractDialogController implementation

    /// <summary>
    /// The data source is the one passed to the constructor, so with the parameterless constructor
    /// it is whatever was assigned beforehand.
    /// </summary>
    protected override Xs2aLoginDataSource CreateDatasource() => DataSource;

    protected override Xs2aLoginForm CreateForm()
    {
        var form = new Xs2aLoginForm();
        // The vault action is wired when the form is created, so the handler below runs for every
        // form this controller creates.
        form.OpenSecureVault.Run += OpenSecureVaultOnRun;
        return form;
    }

    #endregion

    #region Methods: EventHandler for IForm Events

    private void OpenSecureVaultOnRun(object? sender, EventArgs e)
    {
        // Trigger form event and return any password field valid for XS2A dialog from secure vault
        var ea = new GrantAccessToSecureVaultEventArgs(Form);
        // With no subscriber the event args keep their initial state, so the outcome depends on
        // the default of Success.
        GrantAccessToSecureVault?.Invoke(this, ea);

        // OK response, multiple results are not supported, no results mean no credentials or wrong matching filters
        if (ea.Success)
        {
            // Null means no results
            if (ea.Secret == null)
            {
                // Disabling the vault button stops the user from repeating a lookup that already
                // found nothing.
                DataSource.EnableSecureVault = false;

                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    Resources.ZahlungResources.Xs2aLoginController_Message_NoCredentialsInSecureVault_Text,
                    Resources.ZahlungResources.Xs2aLoginController_Message_NoCredentialsInSecureVault_Title,
                    MessageBoxButton.OK, MessageBoxIcon.Info);

                // The dialog stays open so the PIN can still be typed by hand.
                return;
            }

            // We found credentials, use them and close form as if the user pressed 'OK'
            DataSource.Password = ea.Secret;
            // Setting DialogResult before Close makes Execute report success, just as pressing the
            // continue button would.
            Form.DialogResult = DialogResult.OK;
            Form.Close();
        }
    }

    #endregion

    #endregion
}
