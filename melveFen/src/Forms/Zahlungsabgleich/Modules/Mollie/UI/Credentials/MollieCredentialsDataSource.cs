/*
 * Holds the Mollie credentials dialog state: a fixed test-mode flag and prompt message from the
 * constructor, plus a token and a vault switch that raise change notifications through the base
 * Get/Set.
 */
using CYLATRO.Domain.Base;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Credentials;

public class MollieCredentialsDataSource(bool testMode, string message) 
    : NotificationObject, ICanSaveToDatabase
{
    private string? _token;
    private bool _enableSecureVault;
    
    public bool TestMode { get; } = testMode;
    
    public string Message { get; } = message;

    public string? Token
    {
        get => Get(_token);
        set => Set(ref _token, value);
    }

    public bool EnableSecureVault
    {
        get => Get(_enableSecureVault);
        set => Set(ref _enableSecureVault, value);
    }

    /// <summary>
    /// Nothing is persisted here; callers read Token after the dialog closes.
    /// </summary>
    public void SyncToDatabase()
    {
    }
}
