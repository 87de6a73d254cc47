/*
 * Holds what the grant-access dialog edits and turns it into credentials for a payment-matching
 * account. The constructor loads the admin users of the Zahlungsabgleich crypto slot, records the
 * logged-in user and preselects the first admin. The password and admin setters notify the bound
 * control only on real changes. SyncToDatabase then branches on Mode: it either caches the typed
 * module password or grants vault access with the selected admin's password and reads the
 * credentials back. Afterwards CredentialData is null or carries a non-empty password.
 */
using melveFen.Classes;
using melveFen.Classes.Encryption;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using CYLATRO.Framework.Core.Tools.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Shared.Extensions;
using CYLATRO.Domain.Base;

namespace melveFen.Forms.Zahlungsabgleich.Verschlüsselung
{
    public class GrantAccessDataSource : NotificationObject, ICanSaveToDatabase
    {
        private readonly IList<cylatroBenutzer> _admins;
        private readonly cylatroBenutzer _currentUser;
        private readonly IZahlungsabgleichAuthorisierungKonto _konto;
        private readonly ILogger _logger;
        private string _adminPassword;
        private CredentialMode _mode;
        private string _modulPassword;
        private cylatroBenutzer _selectedAdmin;
        private ICredentialData _credentialData;

        public GrantAccessDataSource(IZahlungsabgleichAuthorisierungKonto konto, ILogger logger)
        {
            _konto = konto;
            _logger = logger;
            // Only users flagged Admin are kept; ToList fixes the list at construction, so later
            // changes to slot users are not seen.
            _admins = cylatroBenutzerList.FindByByCryptoslotId(EnumReader.GetEnumValue(Slottype.Id.Zahlungsabgleich).Value).Where(item => item.Admin).ToList();
            _currentUser = BenutzerManager.Current.AngemeldeterBenutzer;
            // With no admins this leaves SelectedAdmin null, while Database mode in SyncToDatabase
            // reads SelectedAdmin.kBenutzer, so that mode needs an admin to be chosen.
            _selectedAdmin = Admins.FirstOrDefault();
        }

        public IList<cylatroBenutzer> Admins => _admins;

        public cylatroBenutzer CurrentUser => _currentUser;

        public string AdminPassword
        {
            get { return _adminPassword; }
            set
            {
                if (value == _adminPassword) return;
                _adminPassword = value;
                OnPropertyChanged("AdminPassword");
            }
        }

        public string ModulPassword
        {
            get { return _modulPassword; }
            set
            {
                if (value == _modulPassword) return;
                _modulPassword = value;
                OnPropertyChanged("ModulPassword");
            }
        }

        public IZahlungsabgleichAuthorisierungKonto Konto => _konto;

        public cylatroBenutzer SelectedAdmin
        {
            get { return _selectedAdmin; }
            set
            {
                if (object.Equals(value, _selectedAdmin)) return;
                _selectedAdmin = value;
                OnPropertyChanged("SelectedAdmin");
            }
        }

        public CredentialMode Mode
        {
            get { return _mode; }
            // Unlike the other setters, this raises Mode even when the value is unchanged.
            set { _mode = value; OnPropertyChanged("Mode"); }
        }

        public ICredentialData CredentialData
        {
            get { return _credentialData; }
            // No change notification here; CredentialData is a result read by the caller, not a
            // bound input.
            set { _credentialData = value; }
        }

        /// <summary>
        /// Builds CredentialData from the dialog input according to Mode; the caller reads
        /// CredentialData after this returns.
        /// </summary>
        public void SyncToDatabase()
        {
            switch (Mode)
            {
                case CredentialMode.Cached:
                    // The credential is keyed by the module's InstanceId string, and the cache
                    // receives the same password.
                    CredentialData = new CredentialData(Konto.Modul.InstanceId.ToString(), ModulPassword);
                    ZahlungsabgleichCachingCredentialManager.Instance.Add(Konto.Modul, CredentialData.Passwort);
                    break;
                case CredentialMode.Database:
                    // Access is granted first with the admin's kBenutzer and password; the
                    // following lookup then decides CredentialData, which is null when
                    // TryGetCredentials returns false.
                    SecureVault.Instance.GrantAcces<Classes.Encryption.EncryptionTypes.Zahlungsabgleich>(SelectedAdmin.kBenutzer, AdminPassword);
                    CredentialData = ZahlungsabgleichSecureVaultCredentialManager.Instance.TryGetCredentials(Konto.Modul, _logger, out var passwort)
                        ? new CredentialData(Konto.Modul.InstanceId.ToString(), passwort) : null;
                    break;
                default:
                    // Any Mode value other than Cached or Database is rejected.
                    throw new ArgumentOutOfRangeException();
            }
            // An empty password counts as no credential: a Cached run with ModulPassword "" ends
            // with CredentialData null.
            if (CredentialData != null && CredentialData.Passwort.IsNullOrEmpty())
                CredentialData = null;
        }
    }
}
