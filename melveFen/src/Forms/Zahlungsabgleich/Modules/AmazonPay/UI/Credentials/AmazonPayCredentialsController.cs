using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Credentials;

/// <summary>
/// The Amazon Pay credentials dialog (held by no file; written as Mollie's, which its callers use the same way): asks for
/// the private key, or takes it from the secure vault.
/// </summary>
public class AmazonPayCredentialsController
    : DialogControllerAsync<AmazonPayCredentialsController, AmazonPayCredentialsForm, AmazonPayCredentialsDataSource>
{
    public AmazonPayCredentialsController()
    {
    }

    public AmazonPayCredentialsController(IWin32Window parentForm, AmazonPayCredentialsDataSource dataSource)
    {
        DataSource = dataSource;
        ParentForm = parentForm;
    }

    public event EventHandler<GrantAccessToSecureVaultEventArgs>? GrantAccessToSecureVault;

    public bool Execute()
    {
        return ShowDialog() == DialogResult.OK;
    }

    protected override AmazonPayCredentialsDataSource CreateDatasource()
    {
        return DataSource;
    }

    protected override AmazonPayCredentialsForm CreateForm()
    {
        var form = new AmazonPayCredentialsForm();
        form.OpenSecureVault.Run += OpenSecureVaultOnRun;

        return form;
    }

    private void OpenSecureVaultOnRun(object? sender, EventArgs e)
    {
        var eventArgs = new GrantAccessToSecureVaultEventArgs(Form);
        GrantAccessToSecureVault?.Invoke(this, eventArgs);
        if (eventArgs.Success)
        {
            // A granted vault without a key turns the vault off; the key is typed in by hand.
            if (eventArgs.Secret == null)
            {
                DataSource.EnableSecureVault = false;
                this
                    .GetDependencyResolver()
                    .GetInstance<IMessageWindowService>()
                    .ShowMessage(
                        "Im Tresor sind keine Zugangsdaten für Amazon Pay hinterlegt.",
                        "Keine Zugangsdaten im Tresor",
                        MessageBoxButton.OK,
                        MessageBoxIcon.Error);
                return;
            }

            DataSource.PrivateKey = eventArgs.Secret;
            Form.DialogResult = DialogResult.OK;
            Form.Close();
        }
    }
}
