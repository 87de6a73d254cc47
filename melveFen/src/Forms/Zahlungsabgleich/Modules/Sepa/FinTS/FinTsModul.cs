/*
 * Connects one FinTS bank access, held as a contact in the settings, to the payment-matching
 * module framework. Anlegen asks the shared FinAdmin for a new contact, swaps it into Settings and
 * opens Bearbeiten. Bearbeiten shows the library's contact form with three added tabs, syncs an
 * unsynchronised contact and writes the tab values back. GetZahlungsabgleichKonten turns the
 * contact's UPD account list into account objects, creating any stored account entities that are
 * missing. The fetch method read at deserialization is compared in PostSave, which clears the
 * module's import lock when the method has changed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CYLATRO.Entities;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Extensions;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.UI;
using prireTec.classes.solsaTec;
using Galvira.FinTS;
using Galvira.FinTS.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS
{
    /// <summary>
    /// Each instance wraps exactly one FinTS access and reports its own progress; it is registered
    /// as both an incoming and an outgoing payment module.
    /// </summary>
    internal sealed class FinTsModul : ZahlungsabgleichmodulBase<FinTsAccountSettings>, IZahlungsabgleichZahlungseingangModul, IZahlungsabgleichZahlungsausgangModul
    {
        /// <summary>
        /// Created once per instance; every dialog, sync and PIN action goes through it, and the
        /// contact is passed in explicitly on each call.
        /// </summary>
        readonly FinAdmin _finAdmin;
        /// <summary>
        /// Snapshot of the fetch method taken when settings are deserialized; it stays null for a
        /// module that was never loaded, which makes PostSave skip its lock reset.
        /// </summary>
        private FinTsFetchMethod? _initialFetchMethod;

        /// <summary>
        /// Unlike BankCode and DefaultCustId, this reads Contact without a null check, so it needs
        /// a configured contact (as do Bezeichnung and Beschreibung).
        /// </summary>
        public override string Lizenzzusatz => Settings.Contact.BankCode;

        /// <summary>
        /// Gets a value indicating whether [ist konfiguriert].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [ist konfiguriert]; otherwise, <c>false</c>.
        /// </value>
        public override bool IstKonfiguriert => Settings.Contact != null && Settings.Contact.IsSynchronised;

        /// <summary>
        /// Gets the code of the bank.
        /// </summary>
        /// <value>
        /// The code of the bank.
        /// </value>
        public string BankCode => Settings.Contact == null ? string.Empty : Settings.Contact.BankCode;

        /// <summary>
        /// Gets the default customer id.
        /// </summary>
        /// <value>
        /// The default customer id.
        /// </value>
        public string DefaultCustId => Settings.Contact == null ? string.Empty : Settings.Contact.DefaultCustID;

        /// <summary>
        /// Gets the caption to show for an IBankingModul.
        /// </summary>
        /// <value>
        /// The bezeichnung.
        /// </value>
        public override string Bezeichnung => Settings.Contact.ContactName;

        /// <summary>
        /// Gets the description to show for an IBankingModul.
        /// </summary>
        /// <value>
        /// The beschreibung.
        /// </value>
        public override string Beschreibung => $"Anmeldename: {Settings.Contact.UserID}, Bankleitzahl: {Settings.Contact.BankCode}";

        /// <summary>
        /// Gibt an, ob dieses konkrete Modul einen eigenen Fortschritt/Progress hat (1 Konto = 1 Modul) oder ob die Status-Aktualisierungen alle
        /// gemeinsam in einem Fortschritt/Progress dargestellt werden (mehrere Konten haben gemeinsam 1 Modul, bzw. dieselbe Datenquelle)
        /// </summary>
        public override bool HatEigenenProgress => true;

        /// <summary>
        /// A new list is built on each access; its single command runs Replace with the caller's
        /// parent window.
        /// </summary>
        public override IList<IZahlungsabgleichCustomCommand> CustomCommands => [
            new DelegateCustomCommand("Zugangsverfahren ändern / Zugang ersetzen", Replace),
            ];

        public FinTsModul()
            : base(ZahlungsabgleichModulId.FinTs, "FinTS")
        {
            // The contact folder is a dummy because contacts live in Settings, not in a folder
            // managed by FinAdmin.
            _finAdmin = new FinAdmin(new DummyFinContactFolder(), GalviraApi.GetFinBanksFile());
        }

        /// <summary>
        /// Only checking and payment-card accounts are offered for matching; every other class, and
        /// any value not listed, falls to false.
        /// </summary>
        private bool IsValidFinAcctTypeClass(FinAcctTypeClass acctTypeClass)
        {
            switch (acctTypeClass)
            {
                case FinAcctTypeClass.Checking:
                case FinAcctTypeClass.Payment_card:
                    return true;
                case FinAcctTypeClass.Unknown:
                case FinAcctTypeClass.Savings:
                case FinAcctTypeClass.Security:
                case FinAcctTypeClass.Loan:
                case FinAcctTypeClass.Saving_plan:
                case FinAcctTypeClass.Foreign:
                case FinAcctTypeClass.Other:
                default:
                    return false;
            }
        }

        /// <inheritdoc />
        protected override string GetInstanceName()
        {
            // Without a contact the name is empty.
            if (Settings.Contact == null)
            {
                return string.Empty;
            }

            // For example, bank code 12345678, customer ID "abc" and accounts "200" and "100" give
            // "12345678_abc100200", since the accounts are sorted.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(Settings.Contact.BankCode);
            stringBuilder.Append("_");
            stringBuilder.Append(Settings.Contact.DefaultCustID);

            if (Settings.Contact.UPD != null)
            {
                try
                {
                    string kontonummern = String.Join("", Settings.Contact.UPD.Cast<FinAcctInfo>().OrderBy(item => item.AcctNo).Select(item => item.AcctNo));
                    stringBuilder.Append(kontonummern);
                }
                catch (Exception exc)
                {
                    // If a UPD entry is not a FinAcctInfo, the cast throws before Append, so the
                    // name keeps only the bank code and customer ID.
                    Trace.WriteLine(exc.Message);
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Pushes the current settings into the extra tab controls and wires their events;
        /// LoadDataFromFinTsAccountForm is the reverse step. The form is the owner for the PIN and
        /// sync dialogs.
        /// </summary>
        private void SetupFinTsAccountForm(Form form, FinTsAccountSettingsControl settingsCtrl, FinTsAccountSecurityControl securityCtrl, FinTsAccountDebugControl debugCtrl)
        {
            // Secure Vault
            var hasAccess = SecureVaultGrantAccessController.HasAccess();
            // Without vault access the whole security tab is disabled, and the admin hint is shown
            // instead.
            if (!hasAccess)
            {
                securityCtrl.Enabled = false;
            }
            // Keyfile in Datenbank
            if (Settings.Contact.HasKeyFile() || Settings.Contact.SecurityMediaType == FinSecurityMediaType.KeyFileStoredInQuadeDor)
            {
                // The database-keyfile option is offered only when the contact has a key file or
                // already stores it in the database; its checkbox reflects the current storage.
                securityCtrl.KeyFileInDatabaseEnabled = true;
                securityCtrl.KeyFileInDatabase = Settings.Contact.SecurityMediaType == FinSecurityMediaType.KeyFileStoredInQuadeDor;
            }

            securityCtrl.SecureVaultAdminTextVisible = !hasAccess;
            // Stored credentials are reported only when vault access is granted.
            securityCtrl.HasCredentials = hasAccess && Settings.Contact.HasCredentials();
            securityCtrl.Credentials = Credentials;
            securityCtrl.SaveCredentials = !string.IsNullOrEmpty(Credentials);
            // PIN/TAN accesses ask for the online-banking PIN; key-file accesses ask for the
            // key-file password.
            securityCtrl.SecretName = Settings.Contact.IsPinTan ? "Online-Banking-PIN" : "Schlüsseldatei-Passwort";

            // PIN-Verwaltung
            securityCtrl.MediaPINEnabled = HasMediaPin();

            // Events
            securityCtrl.ChangeOnlinePIN += (sender, args) => ChangeOnlinePin(form);
            // These actions run at once and mark the module dirty, even if the edit dialog is
            // later cancelled.
            securityCtrl.ChangeMediaPIN += (sender, args) => ChangeMediaPin(form);

            // Einstellungen
            settingsCtrl.FetchMethod = Settings.FetchMethod;
            settingsCtrl.VorgemerkteUmsaetzeAbholen = Settings.FetchNonBookedTransactions;
            settingsCtrl.UseBatchBookings = Settings.UseBatchBookings;
            debugCtrl.UseDebug = Settings.UseDebug;
            debugCtrl.UseScripting = Settings.UseScripting;

            // Re-sync also runs immediately and marks the module dirty.
            debugCtrl.ReSync += (sender, args) => SyncContact(form);
        }

        /// <summary>
        /// Called only after the dialog returned OK; it copies the control values back into
        /// Settings and Credentials.
        /// </summary>
        private void LoadDataFromFinTsAccountForm(IWin32Window parentForm, FinTsAccountSettingsControl settingsCtrl, FinTsAccountSecurityControl securityCtrl, FinTsAccountDebugControl debugCtrl)
        {
            // SecureVault
            if (securityCtrl.SaveCredentials == true)
            {
                Credentials = securityCtrl.Credentials;
            }
            else
            {
                // Unticking "save credentials" clears any stored secret.
                Credentials = null;
            }
            // Einstellungen
            Settings.FetchMethod = settingsCtrl.FetchMethod;
            Settings.FetchNonBookedTransactions = settingsCtrl.VorgemerkteUmsaetzeAbholen;
            Settings.UseBatchBookings = settingsCtrl.UseBatchBookings;
            Settings.UseDebug = debugCtrl.UseDebug;
            Settings.UseScripting = debugCtrl.UseScripting;
            // Keyfile
            if (securityCtrl.KeyFileInDatabaseEnabled)
            {
                // Only a change of storage does work: moving into the database internalizes the
                // key file, and moving out releases it. An unchanged choice does nothing.
                if (securityCtrl.KeyFileInDatabase && Settings.Contact.SecurityMediaType != FinSecurityMediaType.KeyFileStoredInQuadeDor)
                {
                    _finAdmin.InternalizeKeyFile(parentForm, Settings.Contact);
                }
                if (!securityCtrl.KeyFileInDatabase && Settings.Contact.SecurityMediaType == FinSecurityMediaType.KeyFileStoredInQuadeDor)
                {
                    Settings.Contact.Release();
                }
            }
        }

        /// <summary>
        /// Returns the form together with its three controls, so Bearbeiten can read their values
        /// after the dialog closes.
        /// </summary>
        private (FinContactForm, FinTsAccountSettingsControl, FinTsAccountSecurityControl, FinTsAccountDebugControl) GetFinContactForm()
        {
            var finContactForm = new FinContactForm("FinTS-Zugang bearbeiten")
            {
                HideAccounts = true,
            };

            var settingsCtrl = new FinTsAccountSettingsControl
            {
                Dock = DockStyle.Fill,
                AutoSize = true
            };

            var securityCtrl = new FinTsAccountSecurityControl
            {
                Dock = DockStyle.Fill,
                AutoSize = true
            };

            var debugCtrl = new FinTsAccountDebugControl
            {
                Dock = DockStyle.Fill,
                AutoSize = true
            };


            // Controls are filled before the tabs are added, so the values are already there when
            // the form first shows.
            SetupFinTsAccountForm(finContactForm, settingsCtrl, securityCtrl, debugCtrl);

            // Access the internal TabControl
            var tabControl = (TabControl)finContactForm.GetType()
                .GetField("m_aTabControl", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(finContactForm);

            tabControl.TabPages.Add(CreateTabPage("Einstellungen", settingsCtrl));
            tabControl.TabPages.Add(CreateTabPage("Sicherheit", securityCtrl));
            tabControl.TabPages.Add(CreateTabPage("Problemanalyse", debugCtrl));

            return (finContactForm, settingsCtrl, securityCtrl, debugCtrl);
        }

        private static TabPage CreateTabPage(string text, Control control)
        {
            var tabPage = new TabPage(text);
            tabPage.Controls.Add(control);
            return tabPage;
        }

        /// <summary>
        /// Called while the form is set up, so an unknown security media type throws there and
        /// aborts opening the edit dialog.
        /// </summary>
        private bool HasMediaPin()
        {
            return Settings.Contact.SecurityMediaType switch
            {
                FinSecurityMediaType.NoKeyFileUsedForPinTan => false,
                FinSecurityMediaType.MediumKeyFile => true,
                FinSecurityMediaType.CrcKeyFile => true,
                FinSecurityMediaType.KeyFileStoredInQuadeDor => false,
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        private void Replace(IWin32Window parentForm)
        {
            // The module is marked dirty only when a new contact was created and its edit dialog
            // confirmed.
            if (Anlegen(parentForm))
            {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Syncroniziert den Zugang.
        /// </summary>
        public void SyncContact(IWin32Window parentForm)
        {
            // Marks dirty without checking the sync result, so the contact state is saved anyway.
            _finAdmin.SyncContact(parentForm, Settings.Contact);
            IsDirty = true;
        }

        public void ChangeOnlinePin(IWin32Window parentForm)
        {
            _finAdmin.ChangeOnlinePin(parentForm, Settings.Contact);
            IsDirty = true;
        }

        public void ChangeMediaPin(IWin32Window parentForm)
        {
            _finAdmin.ChangeMediaPin(parentForm, Settings.Contact);
            IsDirty = true;
        }

        #region Settings (JSON) Handling

        /// <inheritdoc />
        protected override void DeserializeSettings(string settings)
        {
            base.DeserializeSettings(settings);
            // Must run after base deserialization has filled Settings; PostSave compares against
            // this value.
            _initialFetchMethod = Settings.FetchMethod;
        }

        /// <summary>
        /// Gets the Fin acct infos.
        /// </summary>
        /// <param name="finContact">The fin contact.</param>
        /// <returns></returns>
        private IEnumerable<FinAcctInfo> GetFinAcctInfos(FinContact finContact)
        {
            // A missing contact or account list yields an empty sequence.
            if (finContact?.UPD == null)
            {
                return Array.Empty<FinAcctInfo>();
            }

            var standardWaehrung = cylatroWaehrung.getStdWaehrung().cEAMapping;

            // OrderBy is stable and GroupBy keeps the first entry of each key, so accounts in the
            // standard currency win. For example, account "100" listed in USD and in EUR, with EUR
            // as standard, keeps the EUR entry.
            return finContact.UPD.Cast<FinAcctInfo>()
                .Where(x => !string.IsNullOrEmpty(x.AcctNo) && IsValidFinAcctTypeClass(x.AcctTypeClass))
                .OrderBy(x => string.Equals(x.AcctCcy, standardWaehrung, StringComparison.OrdinalIgnoreCase) ? 1 : 2)
                .GroupBy(x => x.AcctNo)   // Gruppiere nach AcctNo
                .Select(g => g.First());   // Nimm die erste Zeile jeder Gruppe
        }

        #endregion

        #region IZahlungsabgleichModul

        public override IEnumerable<IZahlungsabgleichKonto> GetZahlungsabgleichKonten()
        {
            var konten = new List<IZahlungsabgleichKonto>();
            if (Settings.Contact?.UPD == null)
            {
                return konten;
            }

            // Existing entities are looked up case-insensitively by account identification;
            // ToDictionary throws if two stored entities differ only in case.
            var accounts = AccountEntities.ToDictionary(x => x.KontoIdentifikation, StringComparer.OrdinalIgnoreCase);
            foreach (FinAcctInfo info in GetFinAcctInfos(Settings.Contact))
            {
                var account = accounts.GetValueOrDefaultNullSafe(info.AcctNo, null);
                if (account == null)
                {
                    // A bank account with no stored entity gets a visible new one, named after its
                    // account number.
                    account = new ZahlungsabgleichKontoEntity
                    {
                        ZahlungsabgleichModulId = InstanceId,
                        KontoIdentifikation = info.AcctNo,
                        IBAN = info.IBAN,
                        BIC = info.BIC,
                        Inhaber = info.AcctHolderName,
                        Name = info.AcctNo,
                        Beschreibung = info.AcctName,
                        Sichtbar = true
                    };
                    AccountEntities.Add(account);
                    // Adding the new entity to the lookup as well keeps it consistent with
                    // AccountEntities for later lookups in this loop.
                    accounts[account.KontoIdentifikation] = account;
                    // Dirty so that the new entity is persisted on the next save.
                    IsDirty = true;
                }
                konten.Add(new FinTsKonto(this, Settings, info, account));
            }

            return konten;
        }

        #endregion

        public override IZahlungsabgleichModul CreateNew()
        {
            // Returns a fresh module with an empty FinAdmin; it still needs Anlegen to get a
            // contact.
            return new FinTsModul();
        }

        public override bool Anlegen(IWin32Window parentForm)
        {
            var contact = _finAdmin?.NewContact(parentForm, true);
            // A null contact is treated as a cancelled creation, and the settings stay untouched.
            if (contact == null)
            {
                return false;
            }

            // Replaces the whole settings object, so previous fetch options and flags are reset to
            // those of the new contact. Cancelling the following edit dialog restores the previous
            // settings.
            var previousSettings = Settings;
            Settings = new FinTsAccountSettings(contact);
            if (!Bearbeiten(parentForm))
            {
                Settings = previousSettings;
                return false;
            }

            return true;
        }

        public override bool Bearbeiten(IWin32Window parentForm)
        {
            if (Settings.Contact == null)
            {
                return false;
            }

            var (finContactForm, settingsCtrl, securityCtrl, debugCtrl) = GetFinContactForm();
            using (finContactForm)
            {
                // Any result other than OK returns without copying the control values, though PIN
                // or sync actions already run from the form stay in effect.
                if (finContactForm.ShowDialog(Settings.Contact) != DialogResult.OK)
                {
                    return false;
                }

                if (Settings.Contact.IsSynchronised == false)
                {
                    // An unsynchronised contact is synced here, since IstKonfiguriert requires
                    // IsSynchronised.
                    _finAdmin.SyncContact(parentForm, Settings.Contact);
                }

                // Runs inside the using block so the controls are read before the form is
                // disposed.
                LoadDataFromFinTsAccountForm(parentForm, settingsCtrl, securityCtrl, debugCtrl);
            }

            return true;
        }

        /// <inheritdoc />
        public override void PostSave(int kZahlungsabgleichModul)
        {
            // Keys of zero or below are ignored.
            if (kZahlungsabgleichModul <= 0)
            {
                return;
            }

            // When the fetch method changed since load, SetImportSperre is called with null for
            // this module; the snapshot is then updated so later saves do not repeat the call.
            if (_initialFetchMethod != null && _initialFetchMethod != Settings.FetchMethod)
            {
                KontoRepository.Instance.SetImportSperre(kZahlungsabgleichModul, null);
                _initialFetchMethod = Settings.FetchMethod;
            }
        }
    }
}
