/*
 * Connects one FinTS bank contact to payment matching and lets the user edit its settings.
 * Settings come from Initialisieren, which deserializes stored text, or from Anlegen, which asks
 * _finAdmin for a new contact. The contact's UPD entries become FinTSKonto accounts in GetKonten,
 * and the contact also supplies the instance name and configuration state. Bearbeiten opens the
 * library's contact dialog with three extra tabs: SetupFinTSAccountForm fills them from _settings,
 * and LoadDataFromFinTSAccountForm copies them back after OK. Editing actions set IsDirty.
 * HoleEinstellungen serializes the settings, and PostSave clears the import block when the fetch
 * method has changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.UI;
using Galvira.FinTS;
using Galvira.FinTS.Forms;
using System.Diagnostics;
using System.Reflection;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS
{
    /// <summary>
    /// Serves both incoming and outgoing payment matching with the same contact and settings.
    /// </summary>
    internal class FinTSModul : ZahlungsabgleichmodulBase, IZahlungsabgleichZahlungseingangModul, IZahlungsabgleichZahlungsausgangModul
    {
        /// <summary>
        /// Created once in the constructor and used for every contact operation: creation, sync,
        /// PIN changes and moving the key file into the database.
        /// </summary>
        private readonly FinAdmin _finAdmin;
        /// <summary>
        /// Null until Initialisieren or Anlegen has run, and most members below dereference it
        /// without a check.
        /// </summary>
        private FinTSAccountSettings _settings;
        /// <summary>
        /// Fetch method as loaded or last saved, so PostSave can detect a change. It stays null for
        /// a module set up only through Anlegen.
        /// </summary>
        private FinTsFetchMethod? _initialFetchMethod;

        public FinTSModul()
            : base(new Guid("1043B2E0-7D6E-487C-8956-97B8B71FD2C0"), "FinTS")
        {
            // The contact folder object is only handed to the FinAdmin constructor. Contacts are
            // kept in _settings instead.
            var finContactFolder = new DummyFinContactFolder();
            _finAdmin = new FinAdmin(finContactFolder, GalviraApi.GetFinBanksFile("FinBanks.dat"));
        }

        public override string Lizenzzusatz => _settings.Contact.BankCode;

        /// <summary>
        /// A contact that is not yet synchronised counts as unconfigured. Bearbeiten syncs such a
        /// contact after the dialog is confirmed.
        /// </summary>
        public override bool IstKonfiguriert => _settings.Contact != null && _settings.Contact.IsSynchronised;

        public string BankCode => _settings.Contact == null ? string.Empty : _settings.Contact.BankCode;

        public string DefaultCustId => _settings.Contact == null ? string.Empty : _settings.Contact.DefaultCustID;

        public override string Bezeichnung => _settings.Contact.ContactName;

        public override string Beschreibung => $"Anmeldename: {_settings.Contact.UserID}, Bankleitzahl: {_settings.Contact.BankCode}";

        public override bool HatEigenenProgress => true;

        /// <summary>
        /// The one command runs Replace, which sets up a new contact through Anlegen and marks the
        /// module dirty only if that succeeds.
        /// </summary>
        public override IList<IZahlungsabgleichCustomCommand> CustomCommands
            =>
                [
                    new DelegateCustomCommand("Zugangsverfahren ändern / Zugang ersetzen", Replace)
                ];

        protected IEnumerable<FinAcctTypeClass> ValidFinAcctTypeClasses => GetValidFinAcctTypeClasses();

        /// <summary>
        /// Virtual so a derived module can accept other account classes. By default only Undefined
        /// and Current accounts become Konten.
        /// </summary>
        protected virtual IEnumerable<FinAcctTypeClass> GetValidFinAcctTypeClasses()
        {
            return new[] { FinAcctTypeClass.Undefined, FinAcctTypeClass.Current };
        }

        /// <summary>
        /// Builds bank code, "_", default customer id, then every UPD account number sorted and
        /// joined. Example: code "100", customer "k", accounts "22" and "11" give "100_k1122". If
        /// reading the UPD throws, the message is traced and the name ends after the customer id,
        /// because Join fails before anything is appended.
        /// </summary>
        protected override string GetInstanceName()
        {
            if (_settings.Contact == null)
            {
                return string.Empty;
            }

            var builder = new System.Text.StringBuilder();
            builder.Append(_settings.Contact.BankCode);
            builder.Append("_");
            builder.Append(_settings.Contact.DefaultCustID);
            if (_settings.Contact.UPD != null)
            {
                try
                {
                    var newSuffix = string.Join("", _settings.Contact.UPD.Cast<FinAcctInfo>().OrderBy(item => item.AcctNo).Select(item => item.AcctNo));
                    builder.Append(newSuffix);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
            }

            return builder.ToString();
        }

        protected override IList<IZahlungsabgleichKonto> GetKonten()
        {
            var konten = new List<IZahlungsabgleichKonto>();
            // Without a contact or account data the module has no Konten.
            if (_settings.Contact?.UPD == null)
            {
                return konten;
            }

            foreach (FinAcctInfo finAcctInfo in _settings.Contact.UPD)
            {
                // Entries without an account number are skipped because the number is the key into
                // Kontoeinstellungen.
                if (string.IsNullOrEmpty(finAcctInfo.AcctNo))
                {
                    continue;
                }

                if (!ValidFinAcctTypeClasses.Contains(finAcctInfo.AcctTypeClass))
                {
                    continue;
                }

                // An account seen for the first time gets visible default settings stored in
                // _settings, so they are serialized with the module. A repeated account number
                // finds the entry added on its first pass and shares it.
                if (!_settings.Kontoeinstellungen.TryGetValue(finAcctInfo.AcctNo, out ZahlungsabgleichKontoEinstellungen kontoEinstellungen))
                {
                    kontoEinstellungen = new ZahlungsabgleichKontoEinstellungen
                    {
                        Visible = true,
                        VorgemerkteUmsatzeAbholenDeprecated = false
                    };
                    _settings.Kontoeinstellungen.Add(finAcctInfo.AcctNo, kontoEinstellungen);
                }

                konten.Add(new FinTSKonto(this, _settings, finAcctInfo, kontoEinstellungen));
            }

            return konten;
        }

        /// <summary>
        /// Copies _settings into the three tab controls and wires their buttons to the contact
        /// actions, with the dialog as owner. Without secure-vault access the security tab is
        /// disabled and reports no stored credentials.
        /// </summary>
        private void SetupFinTSAccountForm(Form form, FinTSAccountSettingsControl settingsCtrl, FinTSAccountSecurityControl securityCtrl, FinTSAccountDebugControl debugCtrl)
        {
            var hasAccess = SecureVaultGrantAccessController.HasAccess();

            if (!hasAccess)
            {
                securityCtrl.Enabled = false;
            }

            // Keeping the key file in the database is offered only when the contact has a key file
            // or already uses internal storage. The box starts checked only in the internal case.
            if (_settings.Contact.HasKeyFile() || _settings.Contact.SecurityMediaType == FinSecurityMediaType.Internal)
            {
                securityCtrl.KeyFileInDatabaseEnabled = true;
                securityCtrl.KeyFileInDatabase = _settings.Contact.SecurityMediaType == FinSecurityMediaType.Internal;
            }

            securityCtrl.SecureVaultAdminTextVisible = !hasAccess;
            securityCtrl.HasCredentials = hasAccess && _settings.Contact.HasCredentials();
            securityCtrl.Credentials = this.Credentials;
            securityCtrl.SaveCredentials = !string.IsNullOrEmpty(this.Credentials);
            securityCtrl.SecretName = _settings.Contact.IsPinTan ? "Online-Banking-PIN" : "Schlüsseldatei-Passwort";
            securityCtrl.MediaPINEnabled = HasMediaPIN();
            securityCtrl.ChangeOnlinePIN += (_, _) => ChangeOnlinePin(form);
            securityCtrl.ChangeMediaPIN += (_, _) => ChangeMediaPin(form);

            settingsCtrl.FetchMethod = _settings.FetchMethod;
            settingsCtrl.VorgemerkteUmsaetzeAbholen = _settings.FetchNonBookedTransactions;
            settingsCtrl.UseBatchBookings = _settings.UseBatchBookings;

            debugCtrl.UseDebug = _settings.UseDebug;
            debugCtrl.UseScripting = _settings.UseScripting;
            debugCtrl.ReSync += (_, _) => SyncContact(form);
        }

        /// <summary>
        /// Reverse of SetupFinTSAccountForm. It runs only after the dialog returned OK. Unchecking
        /// "save credentials" clears the stored Credentials.
        /// </summary>
        private void LoadDataFromFinTSAccountForm(IWin32Window parentForm, FinTSAccountSettingsControl settingsCtrl, FinTSAccountSecurityControl securityCtrl, FinTSAccountDebugControl debugCtrl)
        {
            if (securityCtrl.SaveCredentials)
            {
                Credentials = securityCtrl.Credentials;
            }
            else
            {
                Credentials = null;
            }

            _settings.FetchMethod = settingsCtrl.FetchMethod;
            _settings.FetchNonBookedTransactions = settingsCtrl.VorgemerkteUmsaetzeAbholen;
            _settings.UseBatchBookings = settingsCtrl.UseBatchBookings;
            _settings.UseDebug = debugCtrl.UseDebug;
            _settings.UseScripting = debugCtrl.UseScripting;

            // Acts only when the checkbox was offered and its state differs from the current media
            // type. Checking it internalizes the key file, unchecking it releases the internal
            // one, and an unchanged box does nothing.
            if (securityCtrl.KeyFileInDatabaseEnabled)
            {
                if (securityCtrl.KeyFileInDatabase && _settings.Contact.SecurityMediaType != FinSecurityMediaType.Internal)
                {
                    _finAdmin.InternalizeKeyFile(parentForm, _settings.Contact);
                }

                if (!securityCtrl.KeyFileInDatabase && _settings.Contact.SecurityMediaType == FinSecurityMediaType.Internal)
                {
                    _settings.Contact.Release();
                }
            }
        }

        /// <summary>
        /// Controls are filled before their tabs are added, so they already show the current
        /// settings when the dialog opens.
        /// </summary>
        private (FinContactForm, FinTSAccountSettingsControl, FinTSAccountSecurityControl, FinTSAccountDebugControl) GetFinContactForm()
        {
            var finContactForm = new FinContactForm("FinTS-Zugang bearbeiten")
            {
                HideAccounts = true
            };

            var finTsAccountSettingsControl = new FinTSAccountSettingsControl
            {
                Dock = DockStyle.Fill,
                AutoSize = true
            };

            var finTsAccountSecurityControl = new FinTSAccountSecurityControl
            {
                Dock = DockStyle.Fill,
                AutoSize = true
            };

            var finTsAccountDebugControl = new FinTSAccountDebugControl
            {
                Dock = DockStyle.Fill,
                AutoSize = true
            };

            SetupFinTSAccountForm(finContactForm, finTsAccountSettingsControl, finTsAccountSecurityControl, finTsAccountDebugControl);

            // The dialog's TabControl is reached through its non-public field "m_aTabControl" so
            // the three pages can be appended after the library's own tabs.
            FieldInfo tabControlField = finContactForm.GetType().GetField("m_aTabControl", BindingFlags.NonPublic | BindingFlags.Instance);
            TabControl tabControl = (TabControl)tabControlField.GetValue(finContactForm);
            tabControl.TabPages.Add(CreateTabPage("Einstellungen", finTsAccountSettingsControl));
            tabControl.TabPages.Add(CreateTabPage("Sicherheit", finTsAccountSecurityControl));
            tabControl.TabPages.Add(CreateTabPage("Problemanalyse", finTsAccountDebugControl));

            return (finContactForm, finTsAccountSettingsControl, finTsAccountSecurityControl, finTsAccountDebugControl);
        }

        private static TabPage CreateTabPage(string text, Control control)
        {
            var tabPage = new TabPage(text);
            tabPage.Controls.Add(control);

            return tabPage;
        }

        /// <summary>
        /// Only chip cards and key files have a media PIN of their own, which enables the "change
        /// media PIN" button. Any other enum value throws.
        /// </summary>
        private bool HasMediaPIN()
        {
            switch (_settings.Contact.SecurityMediaType)
            {
                case FinSecurityMediaType.None:
                    return false;
                case FinSecurityMediaType.ChipCard:
                    return true;
                case FinSecurityMediaType.KeyFile:
                    return true;
                case FinSecurityMediaType.Internal:
                    return false;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void Replace(IWin32Window parentForm)
        {
            if (Anlegen(parentForm))
            {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Sync and both PIN changes always mark the module dirty, whatever the dialog outcome.
        /// </summary>
        public void SyncContact(IWin32Window parentForm)
        {
            _finAdmin.SyncContact(parentForm, _settings.Contact);
            IsDirty = true;
        }

        public void ChangeOnlinePin(IWin32Window parentForm)
        {
            _finAdmin.ChangeOnlinePin(parentForm, _settings.Contact);
            IsDirty = true;
        }

        public void ChangeMediaPin(IWin32Window parentForm)
        {
            _finAdmin.ChangeMediaPin(parentForm, _settings.Contact);
            IsDirty = true;
        }

        public override IZahlungsabgleichModul CreateNew() => new FinTSModul();

        /// <summary>
        /// On a parse failure the error is traced, false is returned and _settings keeps its
        /// previous value. On success the module starts clean.
        /// </summary>
        public override bool Initialisieren(int internalId, string einstellungen)
        {
            InstanceId = internalId;

            try
            {
                _settings = FinTSAccountSettings.Deserialize(einstellungen);
                _initialFetchMethod = _settings.FetchMethod;
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"Fehler beim Lesen der Konto-Einstellungen für Konto {internalId}: {ex.Message}");
                return false;
            }

            IsDirty = false;
            return true;
        }

        public override bool Anlegen(IWin32Window parentForm)
        {
            // A null contact, meaning the user cancelled the new-contact dialog, leaves everything
            // unchanged.
            var contact = _finAdmin?.NewContact(parentForm, true);
            if (contact == null)
            {
                return false;
            }

            var previousSettings = _settings;
            _settings = FinTSAccountSettings.Initialize(contact);

            // If the follow-up edit dialog is cancelled, the old settings are restored, so
            // replacing an existing contact cannot leave a half-set-up one.
            if (!Bearbeiten(parentForm))
            {
                _settings = previousSettings;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false without a contact or when the dialog is not confirmed. In both cases
        /// _settings is untouched.
        /// </summary>
        public override bool Bearbeiten(IWin32Window parentForm)
        {
            if (_settings.Contact == null)
            {
                return false;
            }

            (FinContactForm finContactForm, FinTSAccountSettingsControl finTsAccountSettingsControl,
                FinTSAccountSecurityControl finTsAccountSecurityControl, FinTSAccountDebugControl finTsDebugControl) = GetFinContactForm();

            // Disposing the form after the values are read also disposes the tab controls it owns.
            using (finContactForm)
            {
                if (finContactForm.ShowDialog(_settings.Contact) != DialogResult.OK)
                {
                    return false;
                }

                if (!_settings.Contact.IsSynchronised)
                {
                    // Sync runs before the tab values are read, so the contact is synchronised
                    // when the key file is internalized or released.
                    _finAdmin.SyncContact(parentForm, _settings.Contact);
                }

                LoadDataFromFinTSAccountForm(parentForm, finTsAccountSettingsControl, finTsAccountSecurityControl, finTsDebugControl);
            }

            IsDirty = true;
            return true;
        }

        /// <summary>
        /// A module that was never initialised or set up stores an empty string.
        /// </summary>
        public override string HoleEinstellungen() => _settings != null ? _settings.Serialize() : string.Empty;

        public override void PostSave(int kZahlungsabgleichModul)
        {
            // Non-positive ids are skipped.
            if (kZahlungsabgleichModul <= 0)
            {
                return;
            }

            // The import block is reset only when the fetch method differs from the one loaded in
            // Initialisieren or last saved. Example: loaded with one method, saved with another, and the block
            // for this module id is set to null. A module created through Anlegen never went
            // through Initialisieren, so the value stays null and nothing is reset.
            if (_initialFetchMethod.HasValue && _initialFetchMethod.Value != _settings.FetchMethod)
            {
                KontoRepository.Instance.SetImportSperre(kZahlungsabgleichModul, null);
                // Taking over the saved method means a later save resets the block only after
                // another change.
                _initialFetchMethod = _settings.FetchMethod;
            }
        }
    }
}
