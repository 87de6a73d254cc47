/*
 * Holds the state of the PayPal password dialog. TestMode and Message are fixed at construction
 * and only read by the form. Password and EnableSecureVault are settable through the base class's
 * Get/Set helpers and are written by the controller.
 */
using CYLATRO.Domain.Base;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Credentials
{
  public class PayPalCredentialsDataSource : NotificationObject, ICanSaveToDatabase
  {
    private string _password;
    private bool _enableSecureVault;

    public PayPalCredentialsDataSource(bool testMode, string message)
    {
      TestMode = testMode;
      Message = message;
    }

    public bool TestMode { get; }
    public string Message { get; }

    public string Password 
    { 
      get => this.Get(this._password);
      set => this.Set(ref this._password, value);
    }

    public bool EnableSecureVault
    {
      get => this.Get(this._enableSecureVault);
      set => this.Set(ref this._enableSecureVault, value);
    }

    public void SyncToDatabase()
    {
    }
  }
}
