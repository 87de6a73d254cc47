/*
 * Holds the editable state of an XS2A account dialog as change-notifying properties. They are
 * copied in from the account settings, the account entity and the stored credentials. The form
 * binds to these properties. GetTestSettings builds a detached settings object for a login test,
 * and SyncToDatabase writes the edited values back into the same settings, entity and credentials
 * objects passed to the constructor.
 */
using CYLATRO.Domain.Base;
using CYLATRO.Entities.dbo.Table;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.Account;

internal sealed class Xs2aAccountDataSource : NotificationObject, ICanSaveToDatabase
{
    private string _password;
    private Xs2aKontotyp _accountType;
    private readonly Xs2aAccountSettings _settings;
    private readonly ZahlungsabgleichKontoEntity _accountEntity;
    private readonly Xs2aCredentials _credentials;

    public Xs2aAccountDataSource(Xs2aAccountSettings settings, ZahlungsabgleichKontoEntity accountEntity, Xs2aCredentials credentials)
    {
        _settings = settings;
        _accountEntity = accountEntity;
        _credentials = credentials;

        AccountType = _settings.AccountType;
        Title = _accountEntity.Name;
        Description = _accountEntity.Beschreibung;
        CreditCardNumber = _settings.CreditCardNumber;
        IBAN = _settings.IBAN;
        BIC = _settings.BIC;
        UserId = _settings.UserId;
        // When credentials is null the password stays null, and the tresor flag below then starts
        // as false.
        Password = _credentials?.Password;
        AccountHolder = _settings.AccountHolder;

        // The vault option starts ticked only when a non-empty password was already stored. For
        // example, a saved password keeps it on, and an empty one leaves it off.
        StoreCredentialsInTresor = !string.IsNullOrEmpty(credentials?.Password);
    }

    public Xs2aKontotyp AccountType
    {
        get => _accountType;
        set => Set(ref _accountType, value);
    }

    public string Title
    {
        get => _title;
        set => Set(ref _title, value);
    }
    private string _title;

    public string Description
    {
        get => _description;
        set => Set(ref _description, value);
    }
    private string _description;

    public string CreditCardNumber
    {
        get => _creditCardNumber;
        set => Set(ref _creditCardNumber, value);
    }
    private string _creditCardNumber;

    public string IBAN
    {
        get => _iban;
        // The setter stores the result of ParseIbanWithoutValidation, so reading IBAN returns that
        // parsed value rather than the raw typed text. BIC works the same way.
        set => Set(ref _iban, value.ParseIbanWithoutValidation());
    }
    private string _iban;

    public string BIC
    {
        get => _bic;
        set => Set(ref _bic, value.ParseBicWithoutValidation());
    }
    private string _bic;

    public string UserId
    {
        get => _userId;
        set => Set(ref _userId, value);
    }
    private string _userId;

    public string Password
    {
        get => _password;
        set => Set(ref _password, value);
    }

    public string AccountHolder
    {
        get => Get(_accountHolder);
        set => Set(ref _accountHolder, value);
    }
    private string _accountHolder;

    public bool StoreCredentialsInTresor
    {
        get => _storeCredentialsInTresor;
        set => Set(ref _storeCredentialsInTresor, value);
    }
    private bool _storeCredentialsInTresor;

    /// <summary>
    /// A plain property without change notification, which the controller sets once when the dialog
    /// is built.
    /// </summary>
    public bool HasSecureVaultAccess { get; set; }

    /// <summary>
    /// The copy carries no password and is a new object, so changes made to it during a test do not
    /// reach the stored settings.
    /// </summary>
    public Xs2aAccountSettings GetTestSettings()
    {
        return new()
        {
            AccountType = AccountType,
            CreditCardNumber = CreditCardNumber,
            IBAN = IBAN,
            BIC = BIC,
            UserId = UserId,
            AccountHolder = AccountHolder
        };
    }

    public void SyncToDatabase()
    {
        _accountEntity.Name = Title;
        _accountEntity.Beschreibung = Description;
        // IBAN is written to both the entity and the settings, so the two hold the same value
        // after saving.
        _accountEntity.IBAN = IBAN;
        _settings.AccountType = AccountType;
        _settings.CreditCardNumber = CreditCardNumber;
        _settings.IBAN = IBAN;
        _settings.BIC = BIC;
        _settings.UserId = UserId;
        _settings.AccountHolder = AccountHolder;
        // With the tresor option off, the stored password is overwritten with an empty string
        // rather than kept. For example, unticking the option removes a previously saved password.
        _credentials.Password = StoreCredentialsInTresor ? Password : string.Empty;
    }
}
