/*
 * Opens the modal dialog for editing one XS2A bank account and lets the user test its login before
 * saving. Run wraps the settings, account entity and stored credentials in an
 * Xs2aAccountDataSource and hands it to a controller built through the private constructor. It
 * returns true only when the dialog ends with OK. The CreateDatasource and CreateForm overrides
 * supply the data source and the form, and the form's test-login action runs TestLogin, which
 * synchronizes once against the values currently entered.
 */
using System.Windows.Forms;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.Client;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.Account;

internal class Xs2aAccountController : DialogControllerAsync<Xs2aAccountController, Xs2aAccountForm, Xs2aAccountDataSource>
{
    private readonly string _formTitle;

    public Xs2aAccountController()
    {
    }

    private Xs2aAccountController(IWin32Window parentForm, Xs2aAccountDataSource dataSource, string formTitle)
    {
        ParentForm = parentForm;
        DataSource = dataSource;
        _formTitle = formTitle;
    }

    public static bool Run(
        IWin32Window parentForm,
        Xs2aAccountSettings settings,
        ZahlungsabgleichKontoEntity accountEntity,
        Xs2aCredentials credentials,
        string formTitle)
    {
        var dataSource = new Xs2aAccountDataSource(settings, accountEntity, credentials);
        var controller = new Xs2aAccountController(parentForm, dataSource, formTitle);

        return controller.ShowDialog() == DialogResult.OK;
    }

    protected override Xs2aAccountDataSource CreateDatasource()
    {
        // Checked when the dialog is built rather than in Run, so the flag reflects vault access
        // at the moment the form opens.
        DataSource.HasSecureVaultAccess = SecureVaultGrantAccessController.HasAccess();

        return DataSource;
    }

    protected override Xs2aAccountForm CreateForm()
    {
        var form = new Xs2aAccountForm { Title = _formTitle };
        
        form.ActionTestLogin.Run += TestLogin;

        return form;
    }

    private void TestLogin(object? sender, EventArgs args)
    {
        try
        {
            // GetTestSettings returns a fresh settings object built from the current inputs, so a
            // test run does not write into the stored account settings. The password comes from
            // the dialog field, not from the vault.
            var client = new Xs2aClient(DataSource.GetTestSettings(), new SepaDocumentParser(), new SepaDocumentBuilder());
            var listenAppender = new List<string>();

            client.Synchronize(
                new ZahlungsabgleichStaticCredentialManager(DataSource.Password),
                new ZahlungsabgleichContext(true, Form),
                LoggerFactory.CreateDiagnosticLogger(listenAppender)
                );

            // Reached only if Synchronize returns without throwing. Any exception from building
            // the client or from syncing goes to the catch and is shown with its message.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Der Zugang wurde erfolgreich getestet");
        }
        catch (Exception ex)
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex, "Fehler beim Testen des Zugangs", ex.Message);
        }
    }
}
