/*
 * Runs the PayPal password dialog over a PayPalCredentialsDataSource, and Execute returns whether
 * it ended with OK, with the entered password left in the data source. CreateForm wires the form's
 * two actions. One opens the PayPal API access page, and the other raises GrantAccessToSecureVault
 * so that a subscriber can supply the secret.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.WPF.DialogHeader;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Credentials
{
  public class PayPalCredentialsController : DialogControllerAsync<PayPalCredentialsController, PayPalCredentialsForm, PayPalCredentialsDataSource>
  {
    #region Construction
    
    public PayPalCredentialsController() {}

    public PayPalCredentialsController(IWin32Window parentForm, PayPalCredentialsDataSource dataSource)
    {
      DataSource = dataSource;
      ParentForm = parentForm;
    }

    #endregion

    /// <summary>
    /// Raised with the form as argument when the vault button is used; the handler reports Success
    /// and Secret back through the event args.
    /// </summary>
    public event EventHandler<GrantAccessToSecureVaultEventArgs> GrantAccessToSecureVault;

    #region Public methods

    public bool Execute()
    {
      return ShowDialog() == DialogResult.OK;
    }

    #endregion

    #region Protected methods
    
    protected override PayPalCredentialsDataSource CreateDatasource()
    {
      return DataSource;
    }
    
    protected override PayPalCredentialsForm CreateForm()
    {
      var form = new PayPalCredentialsForm();
      form.OpenDashboard.Run += OpenDashboardOnRun;
      form.OpenSecureVault.Run += OpenSecureVaultOnRun;
      return form;
    }

    #endregion

    #region Private methods

    private void OpenSecureVaultOnRun(object sender, EventArgs e)
    {
       var eventArgs = new GrantAccessToSecureVaultEventArgs(Form);
       this.GrantAccessToSecureVault?.Invoke(this, eventArgs);
       // When the subscriber reports no success, nothing changes and the dialog stays open.
       if (eventArgs.Success)
       {
         // Access succeeded but no secret exists: the vault option is switched off, which disables
         // its button through the form binding, and the dialog stays open after a warning.
         if (eventArgs.Secret == null)
         {
           this.DataSource.EnableSecureVault = false;
           this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
             ZahlungResources.PayPalCredentialsController_Message_NoCredentialsInSecureVault_Text,
             ZahlungResources.PayPalCredentialsController_Message_NoCredentialsInSecureVault_Title,
             MessageBoxButton.OK,
             MessageBoxIcon.Warning);
           return;
         }

         // Setting DialogResult before Close makes Execute return true, with the vault secret as
         // the password.
         this.DataSource.Password = eventArgs.Secret;
         this.Form.DialogResult = DialogResult.OK;
         this.Form.Close();
    }
    }

    private void OpenDashboardOnRun(object sender, EventArgs e)
    {
      try
      {
        // TestMode chooses between the sandbox and the live API access page.
        var url = DataSource.TestMode
          ? "https://www.sandbox.paypal.com/businessmanage/account/accountAccess/unifiedsettings/apiaccess" : "https://www.paypal.com/businessmanage/account/accountAccess/unifiedsettings/apiaccess";
        var info = new ProcessStartInfo
        {
          FileName = url,
          UseShellExecute = true
        };
        // Any exception while starting the browser is swallowed here, leaving the dialog unchanged
        // and showing the user nothing.
        Process.Start(info);
      }
      catch
      {
        //do nothing
      }
    }

    #endregion
  }
}
