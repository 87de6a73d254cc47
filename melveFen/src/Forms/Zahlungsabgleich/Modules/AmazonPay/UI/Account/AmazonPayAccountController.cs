/*
 * Shows a modal dialog for editing an Amazon Pay account and lets the user test the connection,
 * request sandbox settlement reports, browse reports and import a private key from a file. Run
 * builds the view model from the settings, account entity and credentials, and returns true only
 * if the dialog closes with OK. CreateDatasource flags secure vault access on that prepared view
 * model, and CreateForm wires the form's actions to the handlers. Every network action gets its
 * client from GetTestClient, which asks for a private key when the view model has none.
 */
using System;
using System.IO;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Credentials;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.SettlementList;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Views;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using lormeDor;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Account;

internal sealed class AmazonPayAccountController : DialogControllerAsync<AmazonPayAccountController,
    AmazonPayAccountForm,
    AmazonPayAccountViewModel>
{
    private readonly string _formTitle;

    /// <summary>
    /// Sets no data source, parent or title; the dialog is opened through Run, which uses the
    /// private constructor instead.
    /// </summary>
    public AmazonPayAccountController()
    {
    }

    private AmazonPayAccountController(IWin32Window parentFrom, AmazonPayAccountViewModel dataSource, string title)
    {
        DataSource = dataSource;
        ParentForm = parentFrom;
        _formTitle = title;
    }

    public static bool Run(IWin32Window parentForm, AmazonPayAccountSettings settings,
        ZahlungsabgleichKontoEntity accountEntity, AmazonPayCredentials credentials, string formTitle)
    {
        var dataSource = new AmazonPayAccountViewModel(settings, accountEntity, credentials);

        var result = new AmazonPayAccountController(parentForm, dataSource, formTitle).ShowDialog();
        // Cancel or any other result gives false.
        return result == DialogResult.OK;
    }

    protected override AmazonPayAccountViewModel CreateDatasource()
    {
        // The vault access flag is set each time the base class asks for the data source, not when
        // the view model is built.
        DataSource.HasSecureVaultAccess = SecureVaultGrantAccessController.HasAccess();
        return DataSource;
    }

    protected override AmazonPayAccountForm CreateForm()
    {
        var form = new AmazonPayAccountForm { Text = _formTitle };

        form.ActionTestAccount.Run += ActionTestAccountOnRun;
        form.ActionRequestReports.Run += ActionRequestReportsOnRun;
        form.ActionShowReports.Run += ActionShowReportsOnRun;

        // Replaces the private key with the full text of the chosen file; the content is not checked here.
        form.ActionImportPrivateKey.Run += (_, _) =>
        {
            using var dlg = new OpenFileDialog
            {
                DefaultExt = ".pem",
                Filter = ZahlungResources.AmazonPayAccountController_ActionImportPrivateKey_Private_Schlüsseldateien____pem____pem_Alle_Dateien__________
            };

            // Cancelling the file dialog leaves the current key unchanged.
            if (dlg.ShowDialog(form) != DialogResult.OK)
            {
                return;
            }

            try
            {
                DataSource.PrivateKey = File.ReadAllText(dlg.FileName);
            }
            catch (Exception e)
            {
                // On a read error the assignment never runs, so the previous key stays.
                cylatroErrorHandler.Show(e);
            }
        };
        return form;
    }

    private void ActionShowReportsOnRun(object sender, EventArgs e)
    {
        var testClient = GetTestClient();
        // Null means the user cancelled the credentials prompt or gave no key; nothing more is
        // shown.
        if (testClient == null)
        {
            return;
        }

        AmazonPayOverviewController.Run(Form, testClient);
    }


    /// <summary>
    /// The key stored in the view model is used when present; otherwise a credentials dialog with
    /// the secure vault switched off supplies one for this client only, without writing it back to
    /// DataSource.
    /// </summary>
    private AmazonPayClient? GetTestClient()
    {
        var region = AmazonPayKonto.GetRegionApiVersion2(DataSource.Region);
        var environment = DataSource.UseSandbox
            ? global::Amazon.Pay.API.Types.Environment.Sandbox
            : global::Amazon.Pay.API.Types.Environment.Live;

        var publicKeyId = DataSource.PublicKeyId;
        var privateKey = DataSource.PrivateKey;
        if (string.IsNullOrEmpty(privateKey))
        {
            var credentialsData =
                new AmazonPayCredentialsDataSource(DataSource.UseSandbox, "Test für den AmazonPay-Zugang")
                {
                    EnableSecureVault = false
                };
            var credentialsController = new AmazonPayCredentialsController(Form, credentialsData);
            if (!credentialsController.Execute() || string.IsNullOrEmpty(credentialsData.PrivateKey))
            {
                return null;
            }

            privateKey = credentialsData.PrivateKey;
        }

        // The public key ID is passed as it stands; it is not checked here.
        return new AmazonPayClient(region, environment, publicKeyId, privateKey);
    }

    private void ActionRequestReportsOnRun(object sender, EventArgs e)
    {
        // In live mode the user is only told that reports come automatically, and no client is
        // built.
        if (!DataSource.UseSandbox)
        {
            var messageWindowService = this.GetDependencyResolver()
                .GetInstance<IMessageWindowService>();
            messageWindowService
                .ShowMessage("Settlement-Berichte werden außerhalb der Sandbox-Umgebung automatisch von Amazon alle 24h generiert",
                    false);
            return;
        }
        ExecuteTestAction(
            client => { client.RequestSettlementReportsInSandboxEnviroment(); },
            "Bitte haben Sie einen Augenblick Geduld, während ein neuer Settlement-Report in der Sandbox-Umgebung angefordert wird. Bitte beachten Sie: Nach erfolgreicher Anforderung kann es einige Minuten dauern, bis der Bericht von Amazon erstellt wurde und abgerufen werden kann.",
            "Es wurde ein Settlement-Report angefragt. Bitte beachten Sie: Nach erfolgreicher Anforderung kann es einige Minuten dauern, bis der Bericht von Amazon erstellt wurde und abgerufen werden kann");
    }

    /// <summary>
    /// Shared by the test and report-request actions: builds a client, runs the action under a wait
    /// message, then confirms success or lists the errors.
    /// </summary>
    private void ExecuteTestAction(Action<AmazonPayClient> action, string message, string successMessage)
    {
        var client = GetTestClient();

        if (client == null)
        {
            return;
        }

        try
        {
            // If the action throws, the success message below is skipped and the catch block
            // reports the error.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                .HandleTask(() => { action(client); }, "Amazon Pay", message);
            this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                .ShowMessage(successMessage, "Amazon Pay");
        }
        catch (Exception ex)
        {
            // ShowMultipleErrors takes an AggregateException, so a single exception is wrapped,
            // while an existing aggregate is passed on as is so that its inner errors are listed.
            if (ex is not AggregateException)
            {
                ex = new AggregateException(ex);
            }

            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMultipleErrors(
                (AggregateException)ex, "Fehler beim Zugriff auf Amazon Pay");
        }
    }

    private void ActionTestAccountOnRun(object sender, EventArgs e)
    {
        // Only a successful TestLogin leads to the message that the account can be used.
        ExecuteTestAction(
            client => { client.TestLogin(); },
            "Bitte haben Sie einen Augenblick Geduld, während der Amazon Pay-Zugang geprüft wird...",
            "Der Amazon Pay-Zugang wurde erfolgreich getestet und kann in diesen Einstellungen verwendet werden.");
    }
}
