/*
 * Holds the dialog state shared by the controller and the form. The test flag and message are
 * fixed at construction. The token and secure-vault flag are change-notifying properties through
 * the base class's Get and Set. SyncToDatabase does nothing, so saving persists nothing.
 */
using prireTec.Collections;
using CYLATRO.Domain.Base;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI.Credentials;

public class EbicsCredentialsDataSource : NotificationObject, ICanSaveToDatabase
{
    #region Fields

    private string _token;
    private bool _enableSecureVault;

    #endregion

    #region Constructor

    public EbicsCredentialsDataSource(bool testMode, string message)
    {
        TestMode = testMode;
        Message = message;
    }

    #endregion

    #region Properties

    public bool TestMode { get; }

    public string Message { get;  }

    public string Token
    {
        get => Get(_token);
        set => Set(ref _token, value);
    }

    public bool EnableSecureVault
    {
        get => Get(_enableSecureVault);
        set => Set(ref _enableSecureVault, value);
    }

    #endregion

    #region Methods

    public void SyncToDatabase()
    {
        // nichts
    }

    #endregion

}
