/*
 * Holds editable copies of a Mollie account's name, description, token and option flags for a
 * form. The values are read at construction from the account entity, the settings and the
 * credentials objects. Each property raises change notification through Set. SyncToDatabase writes
 * the edits back into those same three objects.
 */
using CYLATRO.Domain.Base;
using CYLATRO.Entities.dbo.Table;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Account;

internal sealed class MollieAccountViewModel : NotificationObject, ICanSaveToDatabase
{
	private readonly MollieAccountSettings _settings;
	private readonly ZahlungsabgleichKontoEntity _accountEntity;
	private readonly MollieCredentials _credentials;

	internal MollieAccountViewModel(MollieAccountSettings settings, ZahlungsabgleichKontoEntity accountEntity, MollieCredentials credentials)
	{
		_settings = settings;
		_accountEntity = accountEntity;
		_credentials = credentials;

		Bezeichnung = accountEntity.Name;
		Beschreibung = accountEntity.Beschreibung;
		UseSandbox = settings.UseSandbox;
		Token = credentials.Token;
		// The vault checkbox starts checked only when a token is already stored; a null or empty
		// token leaves it unchecked.
		StoreCredentialsInTresor = !string.IsNullOrEmpty(credentials.Token);
		ExtendedLogging = settings.ExtendedLogging;
		IgnorePayPalTransactions = settings.IgnorePayPalTransactions;
	}

	/// <summary>
	/// The constructor does not set this, so it stays false until a caller assigns it.
	/// </summary>
	public bool HasSecureVaultAccess { get; set; }

	private string _bezeichnung;
	public string Bezeichnung
	{
		get => _bezeichnung;
		set => Set(ref _bezeichnung, value);
	}

	private string _beschreibung;
	public string Beschreibung
	{
		get => _beschreibung;
		set => Set(ref _beschreibung, value);
	}

	private string _token;
	public string Token
	{
		get => _token;
		set => Set(ref _token, value);
	}

	private bool _useSandbox;
	public bool UseSandbox
	{
		get => _useSandbox;
		set => Set(ref _useSandbox, value);
	}

	private bool _storeCredentialsInTresor;
	public bool StoreCredentialsInTresor
	{
		get => _storeCredentialsInTresor;
		set => Set(ref _storeCredentialsInTresor, value);
	}

	private bool _extendedLogging;
	public bool ExtendedLogging
	{
		get => _extendedLogging;
		set => Set(ref _extendedLogging, value);
	}

	private bool _ignorePayPalTransactions;
	public bool IgnorePayPalTransactions
	{
		get => _ignorePayPalTransactions;
		set => Set(ref _ignorePayPalTransactions, value);
	}

	/// <summary>
	/// Only assigns fields on the objects passed to the constructor, so callers holding those
	/// references see the changes.
	/// </summary>
	public void SyncToDatabase()
	{
		_accountEntity.Name = Bezeichnung;
		_accountEntity.Beschreibung = Beschreibung;
		_settings.UseSandbox = UseSandbox;
		_settings.ExtendedLogging = ExtendedLogging;
		_settings.IgnorePayPalTransactions = IgnorePayPalTransactions;

		// Unchecking the vault option stores an empty token, even if Token still holds text.
		_credentials.Token = StoreCredentialsInTresor ? Token : string.Empty;
	}
}
