/*
 * Implements an XS2A payment-matching module whose state is one Xs2aBankkontakt plus account
 * settings. Initialisieren restores both from a stored string. Anlegen and Bearbeiten show the
 * settings dialog, and Bearbeiten works on copies that are written back only when the user
 * confirms. Passwords are kept apart from the account: they are saved through
 * SaveableCredentialsExtensions and read back through the credential manager. GetKonten exposes
 * the single account as an Xs2aKonto.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.ViewModels;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Verschlüsselung;
using lanvaFen;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A
{
    /// <summary>
    /// A XS2A module. Contains all methods to interact with the user and the cylatroZahlungsabgleich.
    /// </summary>
    internal class Xs2aModul : ZahlungsabgleichmodulWithCredentials, IZahlungsabgleichZahlungseingangModul
    {
        private Xs2aBankkontakt _account;

        protected override string GetInstanceName()
        {
            // _account is null until Initialisieren or Anlegen sets it, which gives an empty name.
            return _account?.AccountIban ?? string.Empty;
        }

        protected override IZahlungsabgleichBankkontakt GetBankkontakt()
        {
            return _account;
        }

        protected override System.Collections.Generic.IList<IZahlungsabgleichKonto> GetKonten()
        {
            // Always exactly one account, built fresh on each call from the current account and
            // settings.
            return new IZahlungsabgleichKonto[]
            {
                new Xs2aKonto(this, _account, KontoEinstellungen)
            };
        }

        /// <inheritdoc />
        public override IList<IZahlungsabgleichCustomCommand> CustomCommands => null;

        public override string Lizenzzusatz
        {
            get
            {
                // _account must already be set here, as it is used without a null check.
                var zusatz = EnumHelper.GetEnumDisplayname(_account.AccountType);

                // Credit cards show the first six characters of the stored number, whose spaces
                // the view model has removed, and other types show the BIC. For example, card
                // "4111111111111111" gives "<type name> 411111". A null value falls back to the
                // undefined text.
                var cc = _account.AccountType == Xs2aKontotyp.Kreditkarte
                    ? _account.AccountCreditCardNumber?.Substring(0, 6) ??
                      ZahlungResources.Xs2aModul_Lizenzzusatz_undefined
                    : _account.AccountBic ?? ZahlungResources.Xs2aModul_Lizenzzusatz_undefined;

                return $"{zusatz} {cc}";
            }
        }

        /// <inheritdoc />
        public override IZahlungsabgleichModul CreateNew()
        {
            return new Xs2aModul();
        }

        /// <inheritdoc />
        public override bool Initialisieren(int internalId, string settings)
        {
            // InstanceId is set even when the parsing below fails.
            InstanceId = internalId;

            // A blank string returns false and leaves the account and settings as they were.
            if (string.IsNullOrWhiteSpace(settings))
                return false;

            // Create a new settings instance, so that we do not keep the old settings.
            KontoEinstellungen = new ZahlungsabgleichKontoEinstellungen();

            try
            {
                // The format is account JSON, then "~;~", then settings JSON. If the separator is
                // missing, parts[1] throws and the method returns false, by which time _account
                // has already been replaced.
                var parts = settings.Split(new[] {"~;~"}, StringSplitOptions.None);
                _account = JsonConvert.DeserializeObject<Xs2aBankkontakt>(parts[0]);
                KontoEinstellungen = JsonConvert.DeserializeObject<ZahlungsabgleichKontoEinstellungen>(parts[1]);
            }
            catch (System.Exception)
            {
                return false;
            }

            // The state was just loaded from storage, so it is not marked as changed.
            IsDirty = false;
            return true;
        }

        /// <inheritdoc />
        public override bool Anlegen(IWin32Window parentForm)
        {
            // New profiles start visible and do not fetch pending transactions.
            KontoEinstellungen = new ZahlungsabgleichKontoEinstellungen
            {
                Visible = true,
                VorgemerkteUmsatzeAbholen = false
            };

            var account = new Xs2aBankkontakt();
            var viewModel = new Xs2aViewModel(account, KontoEinstellungen);
            // The dialog edits the new account in place. On cancel that account is dropped and
            // _account stays unchanged.
            if (Xs2aEinstellungenController.Run(viewModel))
            {
                _account = account;
                // The password goes to the credential store, not into the account.
                SaveableCredentialsExtensions.SavePassword(this, viewModel.Password);
                return true;
            }

            return false;
        }

        /// <inheritdoc />
        public override bool Bearbeiten(IWin32Window parentForm)
        {
            if (_account == null)
                return false;

            // UpdateFromOther and a JSON round trip create copies, so a cancelled dialog leaves
            // _account and KontoEinstellungen untouched.
            var account = new Xs2aBankkontakt().UpdateFromOther(_account);
            var einstellungen = JsonConvert.DeserializeObject<ZahlungsabgleichKontoEinstellungen>(
                JsonConvert.SerializeObject(KontoEinstellungen));
            var viewModel = new Xs2aViewModel(account, einstellungen);

            string oldPassword = null;

            // A changed password that is held by the module takes priority over the stored one.
            if (PasswordChanged)
            {
                viewModel.Password = Password;
            }
            else if (InstanceId > 0)
            {
                // password is not changed, load it. Do not load it if it is a new profile.
                try
                {
                    // This is a silent lookup. Failures are only traced, so the dialog still
                    // opens, just without a password.
                    oldPassword = ZahlungsabgleichCredentialManager.Silent
                        .GetCredentials(new Xs2aKonto(this, _account, KontoEinstellungen),
                            new DummyLogger(),
                            new ZahlungsabgleichContext(true, parentForm))
                        ?.Passwort;
                    viewModel.Password = oldPassword;
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                }
            }

            // Allow editing.
            if (Xs2aEinstellungenController.Run(viewModel))
            {
                // A password is saved only if it differs from the loaded one. When PasswordChanged
                // was set, oldPassword stays null, so any non-null password is saved again.
                if (viewModel.Password != oldPassword)
                    SaveableCredentialsExtensions.SavePassword(this, viewModel.Password);

                // The edits are copied into the existing object rather than replacing it, so
                // _account keeps its identity.
                _account.UpdateFromOther(account);
                KontoEinstellungen = einstellungen;
                // Unlike Initialisieren, which clears the dirty flag, a confirmed edit sets it.
                IsDirty = true;
                return true;
            }

            return false;
        }
    }
}
