/*
 * Runs the Mollie account dialog and lets the user test a Mollie connection from it. Run builds
 * the view model and a controller, shows the dialog modally and reports whether it closed with OK.
 * CreateForm applies the title and wires two actions. The dashboard action opens the Mollie
 * developer page in the browser. The test action gets a token, either the one already stored in
 * the view model or one typed into a MollieCredentialsController dialog, then runs the client test
 * off the UI thread and shows a success message or the collected errors.
 */
using System.Diagnostics;
using System.Windows.Forms;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Credentials;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Account;

internal sealed class MollieAccountController
    : DialogControllerAsync<MollieAccountController, MollieAccountForm, MollieAccountViewModel>
{
    /// <summary>
    /// Set only by the private constructor and copied into the form text in CreateForm.
    /// </summary>
    private readonly string _formTitle;

    public MollieAccountController()
    {
    }

    private MollieAccountController(IWin32Window parentForm, MollieAccountViewModel dataSource, string title)
    {
        DataSource = dataSource;
        ParentForm = parentForm;
        _formTitle = title;
    }

    /// <summary>
    /// Static entry point; returns true only when the dialog closed with OK, so Cancel or closing
    /// the window both give false.
    /// </summary>
    internal static bool Run(
        IWin32Window parentForm,
        MollieAccountSettings settings,
        ZahlungsabgleichKontoEntity? accountEntity,
        MollieCredentials? credentials,
        string dialogTitle)
    {
        var viewModel = new MollieAccountViewModel(settings, accountEntity, credentials);
        var controller = new MollieAccountController(parentForm, viewModel, dialogTitle);
        return controller.ShowDialog() == DialogResult.OK;
    }

    protected override MollieAccountViewModel CreateDatasource()
    {
        // Vault access is queried when the base builds the data source, so the flag reflects
        // access at the moment the dialog opens.
        DataSource.HasSecureVaultAccess = SecureVaultGrantAccessController.HasAccess();
        return DataSource;
    }

    protected override MollieAccountForm CreateForm()
    {
        var form = new MollieAccountForm();
        form.Text = _formTitle;

        form.ActionTestAccount.Run += ActionTestAccountOnRun;
        form.ActionOpenDashboard.Run += ActionOpenDashboardOnRun;
        return form;
    }

    private void ActionOpenDashboardOnRun(object? sender, EventArgs e)
    {
        try
        {
            // UseShellExecute hands the URL to the shell so it opens in the default browser; any
            // failure to start it is swallowed and the dialog stays usable.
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

    private void ActionTestAccountOnRun(object? sender, EventArgs e)
    {
        var client = GetTestClient();
        if (client == null)
        {
            return;
        }

        // The test runs on a pool thread and ends in true; any exception it throws is captured in
        // the task rather than raised here.
        var task = Task.Run(async () =>
        {
            await client.TestClientAsync(
                LoggerFactory.CreateDiagnosticLogger([])
            );

            return true;
        });

        try
        {
            this
                .GetDependencyResolver()
                .GetInstance<IMessageWindowService>()
                .HandleTask(
                    task: task,
                    progressDisplayText: "Mollie-Account wird getestet"
                );
            // The fault is checked after HandleTask so a failed test reaches the error path
            // instead of the success message.
            if (task.IsFaulted)
            {
                throw task.Exception;
            }
            
            this
                .GetDependencyResolver()
                .GetInstance<IMessageWindowService>()
                .ShowMessage(
                    "Der Mollie-Account wurde erfolgreich getestet und kann nun verwendet werden.");
        }
        catch (Exception ex)
        {
            // A rethrown task fault is already an AggregateException and passes as is; any other
            // exception is wrapped so ShowMultipleErrors always gets one.
            this
                .GetDependencyResolver()
                .GetInstance<IMessageWindowService>()
                .ShowMultipleErrors(ex as AggregateException ?? new AggregateException(ex), "Fehler beim Zugriff auf Mollie");
        }
    }

    /// <summary>
    /// Returns null when no token is available, which makes the caller skip the test.
    /// </summary>
    private Client.MollieClient? GetTestClient()
    {
        var token = DataSource.Token;

        if (string.IsNullOrEmpty(token))
        {
            // The prompt for a test-only token has the vault button off; the entered token stays
            // in this local data source and is not written back to the view model.
            var credentialsDataSource = new MollieCredentialsDataSource(DataSource.UseSandbox, "Test für den Mollie-Zugang")
            {
                EnableSecureVault = false
            };
            var controller = new MollieCredentialsController(Form, credentialsDataSource);
            // The test is abandoned when the dialog was not confirmed or no token was
            // entered.
            if (!controller.Execute() || string.IsNullOrEmpty(credentialsDataSource.Token))
            {
                return null;
            }

            token = credentialsDataSource.Token!;
        }

        // The sandbox and logging flags come from the account view model, so the test uses the
        // same mode as the account being edited.
        var apiClient = new Client.MollieApiClient(token, DataSource.UseSandbox, DataSource.ExtendedLogging);
        var client = new Client.MollieClient(apiClient);

        return client;
    }
}
