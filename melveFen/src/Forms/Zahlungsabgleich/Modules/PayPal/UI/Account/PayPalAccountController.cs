/*
 * Shows the PayPal account dialog over a view model built from settings, the account entity and
 * credentials. From the dialog the user can open the PayPal API access page or test the entered
 * access data. Run builds the view model and the controller and reports whether the dialog closed
 * with OK. The test goes through GetTestClient, which may first ask for a password in a separate
 * credentials dialog. It then searches one day of transactions on a worker task that is handed to
 * the message window service, and reports success or the captured error.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Credentials;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Account
{
  internal class PayPalAccountController : DialogControllerAsync<PayPalAccountController, PayPalAccountForm, PayPalAccountViewModel>
  {
    #region Construction

    public PayPalAccountController()
    {
    }

    private PayPalAccountController(IWin32Window parentForm, PayPalAccountViewModel dataSource, string formTitle)
    {
      DataSource = dataSource;
      ParentForm = parentForm;
      this._formTitle = formTitle;
    }

    #endregion

    #region Internal methods

    /// <summary>
    /// Returns true only when the dialog ends with DialogResult.OK; any other result, cancel
    /// included, gives false.
    /// </summary>
    internal static bool Run(IWin32Window parentForm, PayPalAccountSettings settings, ZahlungsabgleichKontoEntity accountEntity, PayPalCredentials credentials, string dialogTitle)
    {
      var dataSource = new PayPalAccountViewModel(settings, accountEntity, credentials);

      var controller = new PayPalAccountController(parentForm, dataSource, dialogTitle);
      var dialogResult = controller.ShowDialog();
      return dialogResult == DialogResult.OK;
    }

    #endregion

    #region Protected methods

    protected override PayPalAccountViewModel CreateDatasource()
    {
      // Set here, before the view model is handed back for the form, so the form sees whether
      // secure-vault access exists at this point.
      this.DataSource.HasSecureVaultAccess = SecureVaultGrantAccessController.HasAccess();
      return this.DataSource;
    }

    protected override PayPalAccountForm CreateForm()
    {
      var form = new PayPalAccountForm();
      form.Text = this._formTitle;
      // The form's actions only raise Run; the controller supplies their behaviour by subscribing
      // here.
      form.ActionTestAccount.Run += ActionTestAccountOnRun;
      form.ActionOpenDashboard.Run += ActionOpenDashboardOnRun;
      return form;
    }

    #endregion
    
    #region Private methods

    private void ActionOpenDashboardOnRun(object sender, EventArgs e)
    {
      try
      {
        // The sandbox flag picks between the sandbox and the live API access page. UseShellExecute
        // hands the address to the shell, so the default browser opens it.
        var url = DataSource.UseSandbox
          ? "https://www.sandbox.paypal.com/businessmanage/account/accountAccess/unifiedsettings/apiaccess" : "https://www.paypal.com/businessmanage/account/accountAccess/unifiedsettings/apiaccess";
        var info = new ProcessStartInfo
        {
          FileName = url,
          UseShellExecute = true
        };
        Process.Start(info);
      }
      catch (Exception ex)
      {
        // A failure to start the browser is shown to the user with the exception text and is not
        // thrown out of the event handler.
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
          "Das PayPal-Dashboard konnte nicht im Browser geöffnet werden: " + ex.Message,
          "Fehler beim Öffnen des PayPal-Dashboards",
          MessageBoxButton.OK,
          MessageBoxIcon.Error);
      }
    }
    
    private void ActionTestAccountOnRun(object sender, EventArgs e)
    {
      var client = GetTestClient();
      // A null client means the password prompt was cancelled or left empty, so no test runs.
      if (client == null)
        return;

      // Captured by the worker lambda and read after HandleTask returns; this is how an exception
      // from the background thread reaches the UI code.
      Exception error = null;
      var task = Task.Run(() =>
      {
        try
        {
          using (var logger = LoggerFactory.CreateDiagnosticLogger(new List<string>()))
          {
            // Searches from yesterday midnight to today midnight; run on the 10th at 15:00, this
            // gives the 9th 00:00 to the 10th 00:00. ToList enumerates the whole result inside the
            // try, so errors raised while reading it are caught too.
            var start = DateTime.Now.Date.AddDays(-1);
            var end = DateTime.Now.Date;
            client.SearchTransactions(start, end, logger).ToList();
          }
        }
        catch (Exception ex)
        {
          error = ex;
        }
      });

      this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(task, "PayPal-Account wird getestet");
      if (error == null)
        // ReSharper disable once LocalizableElement
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Der PayPal-Account wurde erfolgreich getestet und kann nun verwendet werden.");
      else
      {
        // ShowMultipleErrors takes an AggregateException, so a single exception is wrapped and an
        // existing aggregate is passed as it is.
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMultipleErrors((error as AggregateException) ?? new AggregateException(error), "Fehler beim Zugriff auf PayPal");
      }
    }

    private ClientSoapApi.PayPalClientSoap GetTestClient()
    {
      var password = DataSource.Password;
      // The user is asked for a password only when the view model holds none. The secure vault is
      // switched off in that prompt, so only typed input is used.
      if (string.IsNullOrEmpty(password))
      {
        var credentialsDataSource = new PayPalCredentialsDataSource(DataSource.UseSandbox, "Test für den PayPal-Zugang")
        {
          EnableSecureVault = false
        };
        var credentialsController = new PayPalCredentialsController(Form, credentialsDataSource);
        // The test is abandoned when the dialog was cancelled or no password was entered.
        if (!credentialsController.Execute() || string.IsNullOrWhiteSpace(credentialsDataSource.Password))
          return null;
        
        password = credentialsDataSource.Password;
      }

      // The static credential manager is built from the same password that is passed to the
      // client.
      var manager = new ZahlungsabgleichStaticCredentialManager(password);
      var context = new ZahlungsabgleichContext(true, Form);
      return new ClientSoapApi.PayPalClientSoap(manager, context, DataSource.UseSandbox, DataSource.Username, password, DataSource.Signature, DataSource.ExtendedLogging);
    }

    #endregion

    #region Fields

    private readonly string _formTitle;

    #endregion
  }
}
