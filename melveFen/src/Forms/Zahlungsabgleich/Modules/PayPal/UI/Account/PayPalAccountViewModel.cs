/*
 * Holds an editable copy of a PayPal matching account's name, description, API settings and
 * password for a settings page. The constructor copies values from the account entity, the
 * settings object and the credentials object into properties that raise change notifications
 * through Set. SyncToDatabase writes the edited values back into those same three instances in
 * place, so edits only reach them when it is called.
 */
using CYLATRO.Domain.Base;
using CYLATRO.Entities.dbo.Table;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Account;

/// <summary>ViewModel für die PayPal-Kontoeinstellungs-Seite.</summary>
public class PayPalAccountViewModel : NotificationObject, ICanSaveToDatabase
{
    /// <summary>
    /// These references are kept as passed in and are mutated directly by SyncToDatabase, so the
    /// caller sees the changes on its own objects.
    /// </summary>
    private readonly PayPalAccountSettings    _settings;
    private readonly ZahlungsabgleichKontoEntity _accountEntity;
    private readonly PayPalCredentials        _credentials;

    private string? _bezeichnung;
    private string? _beschreibung;
    private string? _username;
    private string? _password;
    private string? _signature;
    private bool    _useSandbox;
    private bool    _storeCredentialsInTresor;
    private bool    _extendedLogging;
    private bool    _ignoreMollieTransactions;

    internal PayPalAccountViewModel(
        PayPalAccountSettings  settings,
        ZahlungsabgleichKontoEntity accountEntity,
        PayPalCredentials      credentials)
    {
        _settings      = settings;
        _accountEntity = accountEntity;
        _credentials   = credentials;

        // Stammdaten
        Bezeichnung  = accountEntity.Name;
        Beschreibung = accountEntity.Beschreibung;

        // API-Einstellungen
        Username                 = settings.Username;
        // Unlike Username and Signature, the password is read from the credentials object rather
        // than from the settings.
        Password                 = credentials.Password;
        Signature                = settings.Signature;
        UseSandbox               = settings.UseSandbox;
        // The vault flag is derived rather than stored: it starts true only when a non-empty
        // password already exists, so null or an empty string yields false.
        StoreCredentialsInTresor = !string.IsNullOrEmpty(credentials.Password);

        // Erweiterte Einstellungen
        ExtendedLogging          = settings.ExtendedLogging;
        IgnoreMollieTransactions = settings.IgnoreMollieTransactions;
    }

    // --- Öffentliche Properties ---

    public string? Bezeichnung
    {
        get => _bezeichnung;
        set => Set(ref _bezeichnung, value);
    }

    public string? Beschreibung
    {
        get => _beschreibung;
        set => Set(ref _beschreibung, value);
    }

    public string? Username
    {
        get => _username;
        set => Set(ref _username, value);
    }

    public string? Password
    {
        get => _password;
        set => Set(ref _password, value);
    }

    public string? Signature
    {
        get => _signature;
        set => Set(ref _signature, value);
    }

    public bool UseSandbox
    {
        get => _useSandbox;
        set => Set(ref _useSandbox, value);
    }

    public bool StoreCredentialsInTresor
    {
        get => _storeCredentialsInTresor;
        set => Set(ref _storeCredentialsInTresor, value);
    }

    public bool ExtendedLogging
    {
        get => _extendedLogging;
        set => Set(ref _extendedLogging, value);
    }

    public bool IgnoreMollieTransactions
    {
        get => _ignoreMollieTransactions;
        set => Set(ref _ignoreMollieTransactions, value);
    }

    /// <summary>Zeigt an, ob der Benutzer Zugriff auf den Wawi-Tresor hat.</summary>
    public bool HasSecureVaultAccess { get; set; }

    // --- Speichern-Logik ---

    public void SyncToDatabase()
    {
        // Name and description go to the account entity, while API and extended options go to the
        // settings object.
        _accountEntity.Name               = Bezeichnung;
        _accountEntity.Beschreibung       = Beschreibung;

        _settings.Username                = Username;
        _settings.Signature               = Signature;
        _settings.UseSandbox              = UseSandbox;
        _settings.ExtendedLogging         = ExtendedLogging;
        _settings.IgnoreMollieTransactions = IgnoreMollieTransactions;

        // With the vault flag off, any previously stored password is overwritten with an empty
        // string. With it on, the entered password is written as is; the ! only suppresses the
        // nullable warning, so a null Password is still assigned as null.
        _credentials.Password             = StoreCredentialsInTresor ? Password! : string.Empty;
    }
}
