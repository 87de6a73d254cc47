/*
 * Holds the values the XS2A login dialog binds to: the notice shown, the password typed or taken
 * from the secure vault, and whether the vault button is enabled. Each property reads through Get
 * and writes through Set on the NotificationObject base, and the form's binder maps each one onto
 * a control. The controller writes Password and EnableSecureVault back here after a vault lookup.
 */
using prireTec.Collections;
using CYLATRO.Domain.Base;

#nullable enable

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.Login;

/// <summary>
/// Datenbindung des XS2A-Login-Dialogs
/// </summary>
internal sealed class Xs2aLoginDataSource : NotificationObject, ICanSaveToDatabase
{
    #region Fields

    private string _password;
    private string _message;
    /// <summary>
    /// The constructor does not set this, so it starts false, which leaves the bound vault button
    /// disabled until a caller sets it to true.
    /// </summary>
    private bool _enableSecureVault;

    #endregion

    #region Constructor and Destructor

    /// <inheritdoc cref="Xs2aLoginDataSource"/>
    public Xs2aLoginDataSource(string message, string password)
    {
        _password = password;
        _message = message;
    }

    #endregion

    #region Properties

    public string Password
    {
        get => Get(_password);
        set => Set(ref _password, value);
    }

    public string Message
    {
        get => Get(_message);
        set => Set(ref _message, value);
    }

    /// <summary>
    /// Enables/Disables secure vault access
    /// </summary>
    public bool EnableSecureVault
    {
        get => Get(_enableSecureVault);
        set => Set(ref _enableSecureVault, value);
    }

    #endregion

    #region Methods

    #region Methods: ICanSaveToDatabase implementation (not needed)

    /// <summary>
    /// The dialog's values are only read back by the caller, so nothing is written here.
    /// </summary>
    public void SyncToDatabase() { }

    #endregion

    #endregion
}
