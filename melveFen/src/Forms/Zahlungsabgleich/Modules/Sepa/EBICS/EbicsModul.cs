/*
 * Connects the payment reconciliation to a bank over EBICS, both for incoming and outgoing
 * payments. Setup runs in two phases. Anlegen creates a contact through the wizard and stores it
 * in Settings. Bearbeiten later shows the contact form, synchronises bank keys if needed, fetches
 * the account list from the bank and copies the form values back into Settings.
 * GetZahlungsabgleichKonten turns the fetched accounts into one reconciliation account per IBAN,
 * reusing stored entities where possible. The fetch method read at deserialisation is compared in
 * PostSave, so that a changed fetch method clears the import lock.
 */
using System.Windows.Forms;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.FilePreview;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Extensions;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI;
using melveFen.Forms.Zahlungsabgleich.Verschlüsselung;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using Galvira.EBICS;
using Galvira.EBICS.Admin;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS
{
    internal sealed partial class EbicsModul : ZahlungsabgleichmodulBase<EbicsAccountSettings>,
        IZahlungsabgleichZahlungseingangModul,
        IZahlungsabgleichZahlungsausgangModul
    {
        /// <summary>
        /// Baseline fetch method, set only in DeserializeSettings and refreshed in PostSave; while
        /// it is null, PostSave never clears the import lock.
        /// </summary>
        private EbicsFetchMethod? _initialFetchMethod;

        public EbicsModul()
            : base(ZahlungsabgleichModulId.Ebics, "EBICS")
        {
        }

        #region Properties

        /// <summary>
        /// Configured only when a contact exists, its keys are synchronised and at least one
        /// account was fetched; the short-circuit order keeps IsSynchronised from being called on a
        /// null contact.
        /// </summary>
        public override bool IstKonfiguriert =>
            Settings.Contact != null
            && Settings.Contact.IsSynchronised()
            && Settings.Accounts != null
            && Settings.Accounts.Any();

        public override string Bezeichnung => Settings.Contact.ContactName;

        /// <summary>
        /// Builds text like "Anmeldename: U1, Konten: A, B" from the contact's user id and every
        /// stored account's IBAN joined with commas.
        /// </summary>
        public override string Beschreibung =>
            "Anmeldename: " + Settings.Contact.UserID + ", "
            + "Konten: " + string.Join(", ", Settings.Accounts.Select(accountInfo => accountInfo.IBAN));

        /// <summary>
        /// A new array is built on each access; the first entry opens the order-type dialog, the
        /// second exports the key file.
        /// </summary>
        public override IList<IZahlungsabgleichCustomCommand> CustomCommands => new IZahlungsabgleichCustomCommand[]
        {
            new DelegateCustomCommand("Eigenen EBICS-Befehl ausführen...", parentForm => EigenerEbicsBefehl(parentForm)),
            new DelegateCustomCommand("Schlüsseldatei exportieren...", ExportKeyFile),
        };

        #endregion

        #region Methoden

        protected override string GetInstanceName()
        {
            if (Settings.Contact != null)
            {
                // The instance name joins host id and contact guid with an underscore, so two
                // contacts on the same host still get distinct names.
                return $"{Settings.Contact.HostID}_{Settings.Contact.ContactGuid}";
            }

            // Without a contact there is nothing to identify the instance, so an empty name is
            // returned.
            return string.Empty;
        }

        #region Ebics

        /// <summary>
        /// Downloads one order of the given type through an interactive adapter and shows the
        /// response in a preview dialog, where it can also be saved; missing order parameters
        /// become default parameters.
        /// </summary>
        private void ShowCustomOrderResult(string ordertype,
            IWin32Window parentForm,
            string formTitle = "Ergebnis",
            EbicsStandardOrderParams orderParameter = null)
        {
            // Taken once before the download, so every part of the suggested file name comes from
            // the same moment.
            DateTime now = DateTime.Now;

            EbicsAdapter.EbicsResponse result;
            var collector = new EbicsAdapterFactory();

            // No credentials are passed here, unlike in Bearbeiten, where saved credentials may be
            // supplied.
            result = collector.GetDummyInteractive(Settings.Contact,
                parentForm,
                null,
                new List<string>()).DownloadOrder(ordertype, orderParameter ?? new EbicsStandardOrderParams());

            using var form = new FilePreviewForm
            {
                TextContent = result.Code + Environment.NewLine + Environment.NewLine + (result.IsBinary ? "Binärdaten - Vorschau nicht möglich" : result.Text),
                BinaryContent = result.Buffer,
                Text = formTitle,
                DefaultFileName = $"{now.Year:D4}-{now.Month:D2}-{now.Day:D2}_{now.Hour:D2}-{now.Minute:D2}-{now.Second:D2}_Ebics_order_{ordertype}"
            };
            form.StartPosition = FormStartPosition.CenterParent;

            form.ShowDialog(parentForm);
        }

        /// <summary>
        /// Asks for an order type and optional dates, then runs that order through
        /// ShowCustomOrderResult; a cancelled dialog or invalid input ends without any message.
        /// </summary>
        public void EigenerEbicsBefehl(IWin32Window parentForm)
        {
            string orderTyp = null;

            EbicsStandardOrderParams orderParams = null;

            using (var inputForm = new EbicsOrderTypeInputForm())
            {
                inputForm.StartPosition = FormStartPosition.CenterParent;
                // Only three-character order types pass: "ABC" is accepted, while "AB" or
                // whitespace returns silently.
                if (inputForm.ShowDialog(parentForm) != DialogResult.OK
                    || string.IsNullOrWhiteSpace(inputForm.OrderType)
                    || inputForm.OrderType.Length != 3)
                {
                    return;
                }

                orderTyp = inputForm.OrderType;
                // Both dates enabled gives a range, and only the from-date gives an open start. A
                // to-date without a from-date falls into the last branch, so it is ignored.
                if (inputForm.ToDateEnabled && inputForm.FromDateEnabled)
                {
                    orderParams = new EbicsStandardOrderParams(inputForm.FromDate, inputForm.ToDate);
                }
                else if (inputForm.FromDateEnabled)
                {
                    orderParams = new EbicsStandardOrderParams(inputForm.FromDate);
                }
                else
                {
                    orderParams = new EbicsStandardOrderParams();
                }
            }

            // Runs after the input form is disposed, which is why the order type and parameters
            // were copied into locals first.
            ShowCustomOrderResult(orderTyp, parentForm, $"EBICS Ergebnis ({orderTyp})", orderParams);
        }

        /// <summary>
        /// Writes the contact's keys to a file chosen by the user, protected by a password the user
        /// enters.
        /// </summary>
        public void ExportKeyFile(IWin32Window parentForm)
        {
            // Only keys held in the RAM medium are exported; for any other medium the command
            // returns without telling the user.
            if (Settings.Contact.SecurityMediumType != EbicsSecurityMediumType.RAM)
            {
                return; // Nicht exportierbar
            }

            using var dialog = new SaveFileDialog();
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            dialog.DefaultExt = "key";
            dialog.Filter = "Schlüsseldateien (*.key)|*.key|Alle Dateien (*.*)|*.*";
            dialog.FileName = "Ebics_key_file.key";
            dialog.OverwritePrompt = true;

            if (dialog.ShowDialog(parentForm) != DialogResult.OK)
            {
                return;
            }

            // Starts empty and is filled by EbicsPasswordForm through the ref parameter; a
            // cancelled password dialog ends the export before anything is written.
            string keyFilePassword = string.Empty;
            using (var logger = LoggerFactory.CreateForCredentialManagerGui())
            {
                var credentialManager = new ZahlungsabgleichCredentialManager(this, logger);
                if (!EbicsPasswordForm.Run(parentForm, credentialManager, ref keyFilePassword))
                {
                    return;
                }
            }

            // The entered password is passed in both password arguments; the returned error code
            // is shown to the user as its enum text, whether it reports success or failure.
            EbicsSecurityMediumErrorCode exportResult = Settings.Contact.ExportKeys(
                dialog.FileName,
                keyFilePassword,
                keyFilePassword,
                false);

            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(exportResult.ToString(), false);
        }
        #endregion

        #region Account Settings

        /// <summary>
        /// Builds the contact editing dialog for a single contact and adds three tabs: settings,
        /// security and problem analysis. The controls are returned with the form so Bearbeiten can
        /// read them after the dialog closes.
        /// </summary>
        private (EbicsContactForm contactForm, EbicsAccountSettingsControl settingsCtrl, EbicsAccountSecurityControl securityCtrl, EbicsAccountDebugControl debugCtrl)
            GetEbicsContactForm(EbicsContact contact)
        {
            var contactForm = new EbicsContactForm(new[] { contact })
            {
                Text = "EBICS Kontoanbindung bearbeiten"
            };

            var tabSettings = new TabPage
            {
                Text = "Einstellungen"
            };
            var settingsCtrl = new EbicsAccountSettingsControl
            {
                Dock = DockStyle.Fill,
                AutoSize = true
            };

            var tabSecurity = new TabPage
            {
                Text = "Sicherheit"
            };
            var securityCtrl = new EbicsAccountSecurityControl
            {
                Dock = DockStyle.Fill,
                AutoSize = true
            };

            var tabDebug = new TabPage
            {
                Text = "Problemanalyse"
            };
            var debugCtrl = new EbicsAccountDebugControl(this)
            {
                Dock = DockStyle.Fill,
                AutoSize = true
            };

            // The controls are filled and their events wired before they are placed on the tabs.
            SetupAccountForm(contactForm, settingsCtrl, securityCtrl, debugCtrl);

            tabSettings.Controls.Add(settingsCtrl);
            tabSecurity.Controls.Add(securityCtrl);
            tabDebug.Controls.Add(debugCtrl);

            // Requires the contact form to already contain a TabControl; First throws
            // InvalidOperationException if it has none.
            var tabControl = contactForm.Controls.OfType<TabControl>().First();

            tabControl.TabPages.Add(tabSettings);
            tabControl.TabPages.Add(tabSecurity);
            tabControl.TabPages.Add(tabDebug);

            return (contactForm, settingsCtrl, securityCtrl, debugCtrl);
        }

        private void SyncContact(IWin32Window parentForm)
        {
            // The cast needs a real Form; any other IWin32Window causes an InvalidCastException.
            EbicsAdmin.SyncBankKeys((Form)parentForm, Settings.Contact);
        }

        /// <summary>
        /// Copies the current settings and credentials into the tab controls and wires their
        /// buttons to PIN changes and resynchronisation. Each handler uses the contact form as its
        /// owner window.
        /// </summary>
        private void SetupAccountForm(Form form, EbicsAccountSettingsControl settingsCtrl, EbicsAccountSecurityControl securityCtrl, EbicsAccountDebugControl debugCtrl)
        {
            bool hasAccessToSecureVault = SecureVaultGrantAccessController.HasAccess();

            if (!hasAccessToSecureVault)
            {
                // Without secure vault access the whole security tab is disabled, and further down
                // the stored-credentials flag is reported as false.
                securityCtrl.Enabled = false;
            }

            // The option to keep the key file in the database is offered only when a key file
            // exists or the keys are already in RAM; it starts checked exactly in the RAM case.
            if (Settings.Contact.HasKeyFile() || Settings.Contact.SecurityMediumType == EbicsSecurityMediumType.RAM)
            {
                securityCtrl.KeyFileInDatabaseEnabled = true;
                securityCtrl.KeyFileInDatabase = Settings.Contact.SecurityMediumType == EbicsSecurityMediumType.RAM;
            }

            securityCtrl.SecureVaultAdminTextVisible = !hasAccessToSecureVault;
            securityCtrl.HasCredentials = hasAccessToSecureVault && Settings.Contact.HasCredentials();

            securityCtrl.Credentials = Credentials;
            // The save-credentials box starts checked whenever credentials are currently stored.
            securityCtrl.SaveCredentials = !string.IsNullOrEmpty(Credentials);

            settingsCtrl.Buchungsstatus = Settings.BookingStatus;
            settingsCtrl.UseBatchBookings = Settings.UseBatchBookings;
            settingsCtrl.FetchMethod = Settings.FetchMethod;

            securityCtrl.SecretName = "Schlüsseldatei-Passwort";

            securityCtrl.MediaPINEnabled = HasMediaPin();

            securityCtrl.ChangeOnlinePIN += (sender, args) => ChangeOnlinePin(form);
            securityCtrl.ChangeMediaPIN += (sender, args) => ChangeMediaPin(form);

            debugCtrl.UseDebug = Settings.UseDebug;

            debugCtrl.ReSync += (sender, args) => SyncContact(form);
        }

        /// <summary>
        /// Writes the form values back into Settings and the stored credentials. Bearbeiten calls
        /// it only after the bank accounts were fetched successfully.
        /// </summary>
        private void LoadDataFromAccountForm(IWin32Window parentForm,
            EbicsAccountSettingsControl settingsCtrl,
            EbicsAccountSecurityControl securityCtrl,
            EbicsAccountDebugControl debugCtrl)
        {
            if (securityCtrl.SaveCredentials)
            {
                Credentials = securityCtrl.Credentials;
            }
            else
            {
                // Unchecking save-credentials deletes the stored credentials rather than keeping
                // the old value.
                Credentials = null;
            }

            Settings.BookingStatus = settingsCtrl.Buchungsstatus;
            Settings.UseBatchBookings = settingsCtrl.UseBatchBookings;
            Settings.UseDebug = debugCtrl.UseDebug;
            Settings.FetchMethod = settingsCtrl.FetchMethod;

            if (securityCtrl.KeyFileInDatabaseEnabled)
            {
                // The key file is moved into the database only when the option is offered, checked
                // and the keys are not already in RAM; no branch handles unchecking the box.
                if (securityCtrl.KeyFileInDatabase && Settings.Contact.SecurityMediumType != EbicsSecurityMediumType.RAM)
                {
                    Settings.Contact.InternalizeKeyFile(parentForm);
                }
            }
        }

        /// <summary>
        /// DNG and Token media have a media PIN; None, RAM and E002RAM do not.
        /// </summary>
        private bool HasMediaPin()
        {
            switch (Settings.Contact.SecurityMediumType)
            {
                case EbicsSecurityMediumType.None:
                    return false;
                case EbicsSecurityMediumType.DNG:
                    return true;
                case EbicsSecurityMediumType.Token:
                    return true;
                case EbicsSecurityMediumType.RAM:
                    return false;
                case EbicsSecurityMediumType.E002RAM:
                    return false;
                default:
                    // Any other medium value throws, and the exception leaves SetupAccountForm
                    // while the edit dialog is being built.
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        protected override void DeserializeSettings(string settings)
        {
            // The base call fills Settings first, so the fetch method read next is the one that
            // was saved.
            base.DeserializeSettings(settings);
            _initialFetchMethod = Settings.FetchMethod;
        }

        /// <summary>
        /// Stellt sicher, dass jeder IBAN nur ein einziges Konto zugeordnet wird.
        /// </summary>
        private IEnumerable<EbicsAccountInfo> GetEbicsAccountInfos(EbicsAccountSettings settings)
        {
            // A missing settings object or account list yields an empty sequence rather than null.
            if (settings?.Accounts == null)
            {
                return Array.Empty<EbicsAccountInfo>();
            }

            // Example: an IBAN with a USD and an EUR account, where EUR is the default currency.
            // The EUR account gets sort key 1 and USD gets 2. OrderBy is stable and GroupBy keeps
            // first-seen order, so First picks the EUR account. The currency match ignores case,
            // but IBAN grouping uses the default, case-sensitive comparison.
            string standardWaehrung = cylatroWaehrung.getStdWaehrung().cEAMapping;

            // Feste Punktzahl pro Kontowährung.
            // * Gibt es für eine IBAN mehrere Konten, wird das Konto in der Standardwährung bevorzugt.
            // * Hat eine IBAN kein Konto in der Standardwährung, wird das erste Konto zurück gegeben.
            return settings.Accounts
                .OrderBy(x => string.Equals(x.Currency, standardWaehrung, StringComparison.OrdinalIgnoreCase) ? 1 : 2)
                .GroupBy(x => x.IBAN)
                .Select(g => g.First());
        }

        /// <summary>
        /// Liefert alle aktuell von der Bank abgerufenen Konten und verknüpft diese mit den in der Datenbank gespeicherten Konten.
        /// </summary>
        public override IEnumerable<IZahlungsabgleichKonto> GetZahlungsabgleichKonten()
        {
            var accounts = new List<IZahlungsabgleichKonto>();

            // Keyed by account identification, ignoring case; ToDictionary throws
            // ArgumentException if two stored entities share a key, including keys that differ
            // only in case.
            IDictionary<string, ZahlungsabgleichKontoEntity> accountEntityCache
                = AccountEntities.ToDictionary(x => x.KontoIdentifikation, StringComparer.OrdinalIgnoreCase);

            foreach (EbicsAccountInfo ebicsAccount in GetEbicsAccountInfos(Settings))
            {
                // Matching tries the IBAN first and falls back to the account number, so entities
                // stored under either identifier are reused.
                ZahlungsabgleichKontoEntity accountEntity
                    = accountEntityCache.GetValueOrDefaultNullSafe(ebicsAccount.IBAN);

                if (accountEntity == null)
                {
                    accountEntity = accountEntityCache.GetValueOrDefaultNullSafe(ebicsAccount.AcctNo);
                }

                if (accountEntity == null)
                {
                    // Unmatched bank accounts get a new visible entity that uses the IBAN as both
                    // identification and name, with an empty description.
                    accountEntity = new ZahlungsabgleichKontoEntity
                    {
                        ZahlungsabgleichModulId = InstanceId,
                        KontoIdentifikation = ebicsAccount.IBAN,
                        IBAN = ebicsAccount.IBAN,
                        BIC = ebicsAccount.BIC,
                        Inhaber = ebicsAccount.AccountHolder,
                        Name = ebicsAccount.IBAN,
                        Beschreibung = string.Empty,
                        Sichtbar = true,
                    };

                    AccountEntities.Add(accountEntity);
                    // Also added to the cache, so a later bank account with the same
                    // identification reuses this entity instead of creating a second one.
                    accountEntityCache[accountEntity.KontoIdentifikation] = accountEntity;
                }

                accounts.Add(new EbicsKonto(this, Settings, ebicsAccount, accountEntity));
            }

            return accounts;
        }

        /// <summary>
        /// Phase one of setup: the wizard creates a contact, the user is told to send the
        /// initialisation letter to the bank, and the module's settings are replaced with ones
        /// built from the new contact.
        /// </summary>
        public override bool Anlegen(IWin32Window parentForm)
        {
            var dummyFolder = new DummyEbicsContactFolder();
            // The wizard starts from an empty in-memory folder, so it sees no existing contacts.
            var wizard = new EbicsWizard(dummyFolder, dummyFolder.LoadAllContacts(), null);

            EbicsContact contact = wizard.NewContact(parentForm, null, "EBICS-Zugang einrichten");
            // A null contact means the wizard was cancelled; Settings stay unchanged.
            if (contact == null)
            {
                return false;
            }

            var messageWindow = DiContainer.Instance.GetInstance<IMessageWindowService>();
            messageWindow.ShowMessage(
                "Bitte übermitteln Sie Ihren Initialisierungsbrief (INI, HIA) unterschrieben an Ihre Bank.\r\n\r\n"
                + "Ein Bankmitarbeiter wird diesen manuell prüfen und Ihren Ebics-Teilnehmer freischalten. Die Dauer bis zur Freischaltung hängt von Ihrer Bank ab. Erkundigen Sie sich hierzu bitte bei Ihrer Bank.\r\n\r\n"
                + "Sobald die Freischaltung erfolgt ist, wählen Sie bitte erneut diesen Ebics-Zahlungsanbieter in CYLATRO-Wawi aus und klicken Sie auf \"Bearbeiten\", um Phase 2 der Ebics-Einrichtung durchzuführen.\r\n\r\n"
                + "Danach ist Ihr Ebics-Zugang vollständig eingerichtet und bereit zur Nutzung in CYLATRO-Wawi.",
                "Phase 1 der Ebics-Einrichtung in CYLATRO-Wawi ist abgeschlossen.");

            Settings = new EbicsAccountSettings(contact);
            // Marks the module as changed so the new contact is saved.
            IsDirty = true;

            return true;
        }

        /// <summary>
        /// Phase two and later edits: after the dialog is confirmed, the contact is synchronised if
        /// needed, the account list is fetched from the bank, and only then are the form values
        /// applied.
        /// </summary>
        public override bool Bearbeiten(IWin32Window parentForm)
        {
            var (contactForm, settingsCtrl, securityCtrl, debugCtrl) = GetEbicsContactForm(Settings.Contact);
            // A deconstructed tuple element cannot be declared in a using statement directly, so
            // this alias makes sure the dialog is disposed when the method returns.
            using var ownedContactForm = contactForm;

            if (contactForm.ShowSettings(parentForm, Settings.Contact) != DialogResult.OK)
            {
                // Es wurde keine Änderung an den Stammdaten vorgenommen.
                return false;
            }

            // If synchronisation fails, the error is shown and false is returned before any
            // account fetch, and the form values are not applied.
            if (!Settings.Contact.IsSynchronised())
            {
                try
                {
                    SyncContact(parentForm);
                }
                catch (Exception e)
                {
                    var messageWindow = DiContainer.Instance.GetInstance<IMessageWindowService>();
                    messageWindow.ShowError(e, "Fehler",
                        $"Fehler bei der Synchronisation mit der Bank:\r\n\r\n{e.Message}");

                    return false;
                }
            }

            try
            {
                // Credentials are passed to the adapter only when saving is checked and the text
                // is not blank; blank or unchecked both give null.
                var (overrideCredentials, credentials) = securityCtrl.SaveCredentials switch
                {
                    true when string.IsNullOrWhiteSpace(securityCtrl.Credentials) => (false, (string?)null),
                    true => (true, securityCtrl.Credentials),
                    _ => (false, (string?)null)
                };

                var collector = new EbicsAdapterFactory();
                EbicsAdapter adapter = collector.GetDummyInteractive(Settings.Contact,
                    parentForm,
                    credentials,
                    new List<string>());

                var accountInfos = adapter.GetAccountInfos();

                // The fetched list fully replaces the stored accounts; if the fetch throws, the
                // old list stays and the form values are discarded.
                Settings.Accounts = accountInfos.ToArray();
            }
            catch (Exception e)
            {
                var messageWindow = DiContainer.Instance.GetInstance<IMessageWindowService>();
                messageWindow.ShowError(e, "Fehler",
                    $"Fehler beim Abrufen der Account-Informationen von der Bank:\r\n\r\n{e.Message}");

                return false;
            }

            LoadDataFromAccountForm(parentForm, settingsCtrl, securityCtrl, debugCtrl);

            return true;
        }

        public override IZahlungsabgleichModul CreateNew()
        {
            return new EbicsModul();
        }

        /// <summary>
        /// After saving, clears the import lock of the saved module when its fetch method differs
        /// from the one loaded at deserialisation.
        /// </summary>
        public override void PostSave(int kZahlungsabgleichModul)
        {
            // A non-positive key means no saved module row, so there is nothing to unlock.
            if (kZahlungsabgleichModul <= 0)
            {
                return;
            }

            if (_initialFetchMethod != null && _initialFetchMethod.Value != Settings.FetchMethod)
            {
                // Die Sperre aufheben, wenn die Import-Methode geändert wurde.
                KontoRepository.Instance.SetImportSperre(kZahlungsabgleichModul, null);
                // Moves the baseline forward so a second save without a new change does not clear
                // the lock again.
                _initialFetchMethod = Settings.FetchMethod;
            }
        }

        #region Hilfsklassen

        /// <summary>
        /// Credential data that always reports Valid with empty id and password.
        /// </summary>
        private class DummyCredentialData : ICredentialData
        {
            public CredentialStatus Status { get; set; } = CredentialStatus.Valid;
            public string Id => string.Empty;
            public string Passwort => string.Empty;
        }

        /// <summary>
        /// Contact folder that keeps contacts only in a list in memory; Update does nothing and
        /// nothing is persisted, so contacts survive only in the module's settings.
        /// </summary>
        private class DummyEbicsContactFolder : IEbicsContactFolder
        {
            private readonly IList<EbicsContact> _contacts = new List<EbicsContact>();

            public void Add(EbicsContact aContact)
            {
                _contacts.Add(aContact);
            }

            public void Update(EbicsContact aContact)
            {
            }

            public void Remove(EbicsContact aContact)
            {
                _contacts.Remove(aContact);
            }

            public EbicsContact[] LoadAllContacts()
            {
                return _contacts.ToArray();
            }
        }

        #endregion Hilfsklassen

        #endregion
    }
}
