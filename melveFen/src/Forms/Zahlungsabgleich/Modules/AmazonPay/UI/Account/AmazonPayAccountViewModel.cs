/*
 * Editable view model for an Amazon Pay reconciliation account that combines the account entity's
 * name and description, the account settings and the stored private key. The constructor copies
 * the current values into fields, and the properties read and write only those fields through
 * NotificationObject's Get and Set helpers. Nothing reaches the entity, settings or credentials
 * until SyncToDatabase writes the values back.
 */
using System;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Domain.Base;
using CYLATRO.Entities.dbo.Table;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Account
{
    internal sealed class AmazonPayAccountViewModel : NotificationObject, ICanSaveToDatabase
    {
        private readonly AmazonPayAccountSettings     _settings;
        private readonly ZahlungsabgleichKontoEntity  _accountEntity;
        private readonly AmazonPayCredentials         _credentials;
        
        private string               _privateKey;
        private string               _bezeichnung;
        private string               _beschreibung;
        private string               _publicKeyId;
        private AmazonPayRegion      _region;
        private bool                 _useSandbox;
        private bool                 _storeCredentialsInTresor;
        private bool                 _useExtendedLogging;

        public AmazonPayAccountViewModel(AmazonPayAccountSettings settings, ZahlungsabgleichKontoEntity accountEntity, AmazonPayCredentials credentials)
        {
            // All three targets are required, since SyncToDatabase writes into each of them.
            _settings               = settings ?? throw new ArgumentNullException(nameof(settings));
            _accountEntity          = accountEntity ?? throw new ArgumentNullException(nameof(accountEntity));
            _credentials            = credentials ?? throw new ArgumentNullException(nameof(credentials));
            _bezeichnung            = accountEntity.Name;
            _beschreibung           = accountEntity.Beschreibung;
            _publicKeyId            = settings.PublicKeyId;
            _region                 = settings.Region;
            _useSandbox             = settings.UseSandbox;
            _useExtendedLogging     = settings.UseExtendedLogging;
            _privateKey             = credentials.PrivateKey;
            // The vault option starts checked exactly when a private key is already stored.
            _storeCredentialsInTresor = !string.IsNullOrEmpty(credentials.PrivateKey);
        }

        /// <summary>
        /// A plain property outside the Get/Set helpers; SyncToDatabase does not write it.
        /// </summary>
        public bool HasSecureVaultAccess { get; set; }

        public string Bezeichnung
        {
            get => Get(_bezeichnung, () => Bezeichnung);
            set => Set(ref _bezeichnung, value, () => Bezeichnung);
        }

        public string Beschreibung
        {
            get => Get(_beschreibung, () => Beschreibung);
            set => Set(ref _beschreibung, value, () => Beschreibung);
        }

        public string PublicKeyId
        {
            get => Get(_publicKeyId, () => PublicKeyId);
            set => Set(ref _publicKeyId, value, () => PublicKeyId);
        }

        public bool StoreCredentialsInTresor
        {
            get => Get(_storeCredentialsInTresor, () => StoreCredentialsInTresor);
            set => Set(ref _storeCredentialsInTresor, value, () => StoreCredentialsInTresor);
        }

        public string PrivateKey
        {
            get => Get(_privateKey, () => PrivateKey);
            set => Set(ref _privateKey, value, () => PrivateKey);
        }

        public AmazonPayRegion Region
        {
            get => Get(_region, () => Region);
            set => Set(ref _region, value, () => Region);
        }

        public bool UseSandbox
        {
            get => Get(_useSandbox, () => UseSandbox);
            set => Set(ref _useSandbox, value, () => UseSandbox);
        }

        /// <summary>
        /// The getter returns the field directly; the constructor loads its initial value from the
        /// settings.
        /// </summary>
        public bool UseExtendedLogging
        {
            get => _useExtendedLogging;
            set => Set(ref _useExtendedLogging, value, () => UseExtendedLogging);
        }

        /// <summary>
        /// Assigns the edited values to the entity, settings and credentials objects held since
        /// construction.
        /// </summary>
        public void SyncToDatabase()
        {
            _accountEntity.Name         = Bezeichnung;
            _accountEntity.Beschreibung = Beschreibung;
            
            _settings.PublicKeyId       = PublicKeyId;
            _settings.Region            = Region;
            _settings.UseSandbox        = UseSandbox;
            _settings.UseExtendedLogging = UseExtendedLogging;
            
            // With the vault option unchecked, an empty string replaces the key. A view model
            // built later from these credentials therefore starts with the option unchecked.
            _credentials.PrivateKey = StoreCredentialsInTresor ? PrivateKey : string.Empty;
        }
    }
}
