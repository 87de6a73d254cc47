/*
 * Shows the credentials dialog modally and carries the token in and out through a data source. Run
 * builds a data source from the test flag, message and current token, passes it to the private
 * constructor, and copies the edited token back only on OK. The base class calls CreateDatasource
 * and CreateForm. CreateForm wires the form's two actions to handlers that open the secure vault
 * dialog or an external dashboard page.
 */
using melveFen.Classes;
using melveFen.WPF.DialogHeader;
using System;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Properties;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI.Credentials;

public class EbicsCredentialsController : DialogControllerAsync<EbicsCredentialsController, EbicsCredentialsForm, EbicsCredentialsDataSource>
{
    #region Constructor

    public EbicsCredentialsController()
    {
    }

    #endregion

    #region Parameter

    private readonly EbicsCredentialsDataSource _dataSource;

    #endregion

    #region Constructor

    /// <summary>
    /// CreateDatasource returns the field set here, while the public parameterless constructor
    /// leaves it null.
    /// </summary>
    private EbicsCredentialsController(IWin32Window parentForm, EbicsCredentialsDataSource dataSource)
    {
        _dataSource = dataSource;
        ParentForm = parentForm;
    }

    #endregion

    #region Methods

    public static bool Run(IWin32Window parentForm, bool testMode, string message, ref string credentials)
    {
        EbicsCredentialsDataSource ds = new(testMode, message) { Token = credentials };

        EbicsCredentialsController ctrl = new(parentForm, ds);

        if (ctrl.ShowDialog() == DialogResult.OK)
        {
            credentials = ds.Token;
            return true;
        }

        // Any non-OK result clears the caller's token instead of keeping the old value.
        credentials = string.Empty;
        return false;
    }

    #endregion

    #region Overrides

    protected override EbicsCredentialsDataSource CreateDatasource()
    {
        return _dataSource;
    }

    protected override EbicsCredentialsForm CreateForm()
    {
        var ctrl = new EbicsCredentialsForm();

        ctrl.OpenDashboard.Run += OpenDashboardOnRun;
        ctrl.OpenSecureVault.Run += OpenSecureVaultOnRun;

        return ctrl;
    }

    private void OpenSecureVaultOnRun(object sender, EventArgs e)
    {
        // Closes the dialog only when the vault controller reports success.
        if (Zahlungsabgleich.Credentials.UI.SecureVaultGrantAccessController.Run(Form))
            Form.Close();
    }

    private void OpenDashboardOnRun(object sender, EventArgs e)
    {
        try
        {
            // UseShellExecute lets the URL open in the default browser. Launch failures are
            // ignored.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://my.mollie.com/dashboard/developers/organization-access-tokens") { UseShellExecute = true });
        }
        catch
        {
            // ignored
        }
    }

    #endregion
}
