/*
 * Shows the Mollie token dialog and hands its result back through the shared data source. Execute
 * returns true only on OK, after which the caller reads Token. The vault button raises
 * GrantAccessToSecureVault, and the subscriber reports back through Success and Secret on the
 * event args. A secret fills Token and closes the dialog with OK, success without a secret turns
 * off the vault option and shows an error, and no success leaves the dialog open unchanged.
 */
using System.Diagnostics;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Resources;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Credentials;

public class MollieCredentialsController
    : DialogControllerAsync<MollieCredentialsController, MollieCredentialsForm, MollieCredentialsDataSource>
{
    public MollieCredentialsController()
    {
    }

    public MollieCredentialsController(IWin32Window parentForm, MollieCredentialsDataSource dataSource)
    {
        DataSource = dataSource;
        ParentForm = parentForm;
    }

    /// <summary>
    /// Handlers receive args built with the current form and report back by setting Success and
    /// Secret.
    /// </summary>
    public event EventHandler<GrantAccessToSecureVaultEventArgs>? GrantAccessToSecureVault;

    public bool Execute()
    {
        return ShowDialog() == DialogResult.OK;
    }

    protected override MollieCredentialsDataSource CreateDatasource()
    {
        return DataSource;
    }

    protected override MollieCredentialsForm CreateForm()
    {
        var form = new MollieCredentialsForm();
        form.OpenDashboard.Run += OpenDashboardOnRun;
        form.OpenSecureVault.Run += OpenSecureVaultOnRun;

        return form;
    }

    private void OpenSecureVaultOnRun(object? sender, EventArgs e)
    {
        var eventArgs = new GrantAccessToSecureVaultEventArgs(Form);
        GrantAccessToSecureVault?.Invoke(this, eventArgs);
        // When no handler reports success, nothing changes and the user can still type the token
        // by hand.
        if (eventArgs.Success)
        {
            if (eventArgs.Secret == null)
            {
                // The form binds this flag to the vault button's Enabled state, so the empty vault
                // is not offered again.
                DataSource.EnableSecureVault = false;
                this
                    .GetDependencyResolver()
                    .GetInstance<IMessageWindowService>()
                    .ShowMessage(
                        ZahlungResources.MollieCredentialsController_Message_NoCredentialsInSecureVault_Text,
                        ZahlungResources.MollieCredentialsController_Message_NoCredentialsInSecureVault_Title,
                        MessageBoxButton.OK,
                        MessageBoxIcon.Error);
                return;
            }

            // Storing the secret and closing with OK makes Execute return true with Token filled,
            // just as if the user had typed it and confirmed.
            DataSource.Token = eventArgs.Secret;
            Form.DialogResult = DialogResult.OK;
            Form.Close();
        }
    }

    private void OpenDashboardOnRun(object? sender, EventArgs e)
    {
        try
        {
            Process.Start(new ProcessStartInfo
            {
                FileName = "https://my.mollie.com/dashboard/developers/organization-access-tokens",
                UseShellExecute = true
            });
        }
        catch
        {
            // ignored
        }
    }
}
