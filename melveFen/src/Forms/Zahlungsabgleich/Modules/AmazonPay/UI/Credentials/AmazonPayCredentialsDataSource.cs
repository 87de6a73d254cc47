using CYLATRO.Domain.Base;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Credentials;

/// <summary>
/// The values of the Amazon Pay credentials dialog (held by no file; written as Mollie's): the environment, the message
/// that tells why the dialog is shown, the private key, and whether the key may be taken from the secure vault. Nothing
/// is persisted from here.
/// </summary>
public class AmazonPayCredentialsDataSource(bool useSandbox, string message)
    : NotificationObject, ICanSaveToDatabase
{
    private string? _privateKey;
    private bool _enableSecureVault;

    public bool UseSandbox { get; } = useSandbox;

    public string Message { get; } = message;

    public string? PrivateKey
    {
        get => Get(_privateKey);
        set => Set(ref _privateKey, value);
    }

    public bool EnableSecureVault
    {
        get => Get(_enableSecureVault);
        set => Set(ref _enableSecureVault, value);
    }

    public void SyncToDatabase()
    {
    }
}
