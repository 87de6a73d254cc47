using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using JetBrains.Annotations;
using melveFen.Classes.CppConnector;
using melveFen.WPF;
using melveFen.WPF.Login;
using prireTec.classes.solsaTec;
using cyteVo;
using lanvaFen;
using WMS.Controls;
using WMS.Core;

namespace WMS.Login
{
    /// <summary>
    /// Overrides method to add picktable functionality to the login process.
    /// </summary>
    [UsedImplicitly]
    public class WMSLoginController : LoginController
    {
        /// <summary>
        /// Login of the running application (GlobalWMS.AktivApplication).
        /// </summary>
        public WMSLoginController()
            : this(new WMSLoginViewModel(GlobalWMS.Instance.AktivApplication))
        {
        }

        public WMSLoginController(WMSLoginViewModel loginViewModel)
            : base(loginViewModel)
        {
        }

        /// <summary>
        /// The start from the Wawi (036's ELNENIX): WMS.exe gets ten values, &lt;InterneApplikation&gt;
        /// &lt;Server&gt; &lt;Datenbank&gt; &lt;DB-Benutzer&gt; &lt;DB-Passwort&gt; &lt;kBenutzer&gt; &lt;Passwort&gt;
        /// &lt;1: Passwort verschlüsselt&gt; &lt;kWarenlager&gt; &lt;Pickliste oder Retoure&gt;. It connects to the
        /// database, checks the user's password and the licence and starts the packing client
        /// (<see cref="Applikation.Eazy"/>) for the packing station or the returns with that
        /// pick list or return. OK when the user is logged in.
        /// </summary>
        public DialogResult OpenFromWawi(List<string> commandLineArguments)
        {
            int nApplikation, kBenutzer, kWarenlager, kKontext;
            if (commandLineArguments.Count != 11 || !int.TryParse(commandLineArguments[1], out nApplikation) ||
                !int.TryParse(commandLineArguments[6], out kBenutzer) || !int.TryParse(commandLineArguments[9], out kWarenlager) ||
                !int.TryParse(commandLineArguments[10], out kKontext))
            {
                LoginViewModel.LoginValidator.Error = "Aufruf: WMS.exe <Applikation> <Server> <Datenbank> <DB-Benutzer> <DB-Passwort> <kBenutzer> <Passwort> <1 = Passwort verschlüsselt> <kWarenlager> <Pickliste/Retoure>";
                return DialogResult.Cancel;
            }

            prireTec.DB.SetupConnection(commandLineArguments[2], commandLineArguments[3], commandLineArguments[4], commandLineArguments[5], 0);
            var benutzer = new cylatroBenutzer(kBenutzer);
            var passwort = commandLineArguments[8] == StringConstants.ParameterPasswordAlreadyEncrypted
                ? commandLineArguments[7]
                : lanvaFen.HashFactory.GetHash(commandLineArguments[7]);
            if (benutzer.kBenutzer != kBenutzer || kBenutzer <= 0 || benutzer.cPasswort != passwort)
            {
                LoginViewModel.LoginValidator.Error = melveFen.WPF.Login.Resources.LoginResources.Label_Error_ValidateUserCredentials_BenutzernameKennwortFalsch;
                return DialogResult.Cancel;
            }

            GlobalWMS.Instance.AktivApplication = Applikation.Eazy;
            if (!GlobalWMS.Instance.checkLicence(melveFen.Classes.License.Config.Applications.WMS))
            {
                LoginViewModel.LoginValidator.Error = string.Format("Keine gültige Lizenz für {0}.", melveFen.Classes.License.Config.Applications.WMS);
                return DialogResult.Cancel;
            }

            prireTec.DB.kAngemeldeterBenutzer = kBenutzer;
            GlobalWMS.Instance.StartAufrufApplikation = (GlobalWMS.InterneApplikation)nApplikation;
            GlobalWMS.Instance.setPicklistePacktisch(kKontext);
            LoginViewModel.CurrentSelectedWarenlager = new cylatroWarenlager(kWarenlager);
            return DialogResult.OK;
        }

        /// <summary>
        /// Checks if the given username and password match to the password of the wawi.
        /// Also the DB profil and mandant will be checked if they match to any existing one.
        /// Shows the login window if any parameter does not match or couldn't be set.
        /// </summary>
        /// <param name="commandLineArguments">Login windows is opened by cmd with parameters.
        /// Prameter: [0] program name
        ///     Parameter: [1]dsn
        ///     Parameter: [2]mandant
        ///     Parameter: [3]username
        ///     Parameter: [4]passwort
        ///     Parameter: [5]warenlager
        ///     Parameter: [6]passwort already encrypted
        ///     Parameter: [7]pickliste
        /// </param>
        /// <returns>Dialog result</returns>
        [UsedImplicitly]
        public virtual DialogResult OpenParameterized(List<string> commandLineArguments)
        {
            var mandant = string.Empty;
            var profil = string.Empty;
            var benutzerName = string.Empty;
            var passwort = string.Empty;

            var parameterValid = LoginViewModel.LoginValidator.ValidateParameter(commandLineArguments);

            if (parameterValid)
            {
                // Do not show 'save profil' checkbox
                LoginViewModel.UseSaveProfileAfterLogin = false;
                // The password counts as encrypted only when the seventh value equals the marker
                // constant; any other value, or fewer than seven arguments, treats it as plain
                // text.
                LoginViewModel.UseEncryptedPassword = (commandLineArguments.Count >= 7 &&
                                                       commandLineArguments[6] ==
                                                       StringConstants.ParameterPasswordAlreadyEncrypted);
                LoginViewModel.RefreshProfileList();

                // set profile and check it
                if (commandLineArguments.Count >= 2)
                {
                    profil = commandLineArguments[1];
                    // An unknown profile name leaves CurrentSelectedProfile null, and that null is
                    // still passed to the connectivity check.
                    LoginViewModel.CurrentSelectedProfile = LoginViewModel.ProfileList.FirstOrDefault(u =>
                        u.Name.Equals(profil, StringComparison.OrdinalIgnoreCase));
                    LoginViewModel.LoginValidator.ValidateSqlConnectivity(LoginViewModel.CurrentSelectedProfile);
                }

                // set mandant
                if (string.IsNullOrWhiteSpace(LoginViewModel.Error) && commandLineArguments.Count >= 3)
                {
                    mandant = commandLineArguments[2];
                    // Matching is on cDB, not on a display name, and ignores case; a missing list
                    // or no match leaves the mandant null.
                    LoginViewModel.CurrentSelectedMandant =
                        LoginViewModel.TorsatornList == null
                            ? null
                            : LoginViewModel.TorsatornList.FirstOrDefault(u =>
                                u.cDB.Equals(mandant, StringComparison.OrdinalIgnoreCase));
                }

                // set username
                if (string.IsNullOrWhiteSpace(LoginViewModel.Error) && commandLineArguments.Count >= 4)
                {
                    benutzerName = commandLineArguments[3];
                    LoginViewModel.Benutzername = benutzerName;
                }

                // save password
                if (string.IsNullOrWhiteSpace(LoginViewModel.Error) && commandLineArguments.Count >= 5)
                {
                    passwort = commandLineArguments[4];
                    LoginViewModel.Password = passwort;
                }

                // set warenlager
                if (string.IsNullOrWhiteSpace(LoginViewModel.Error) && commandLineArguments.Count >= 6)
                {
                    var wmsLager = commandLineArguments[5];

                    // With no warehouse list loaded the argument is skipped silently, so a
                    // previous selection is kept.
                    if (LoginViewModel.WarenlagerList != null)
                    {
                        //set the warenlager by its name from parameter
                        LoginViewModel.CurrentSelectedWarenlager =
                            LoginViewModel.WarenlagerList.FirstOrDefault(
                                lager => lager.cName.Equals(wmsLager, StringComparison.OrdinalIgnoreCase));
                    }
                }

                // The pick list is read only when exactly eight arguments are given; a non-numeric
                // value is ignored and the pick list is left unset without raising an error.
                if (string.IsNullOrWhiteSpace(LoginViewModel.Error) && commandLineArguments.Count == 8)
                {
                    int pickList;
                    if (int.TryParse(commandLineArguments[7], out pickList))
                    {
                        GlobalWMS.Instance.setPicklistePacktisch(pickList);
                    }
                }

                // check credential parameters
                if (LoginViewModel.LoginCommand.CanExecute(null))
                {
                    LoginViewModel.LoginCommand.Execute(null);
                }
            }

            if (!string.IsNullOrWhiteSpace(LoginViewModel.Error))
            {
                // If any parameter does not match, show normal login dialog
                LoginViewModel.UseEncryptedPassword = false;
                return OpenLogin(LoginViewModel);
            }

            // After the branch above, Error is always blank here, so this always yields OK;
            // failures never reach this line because they return through OpenLogin.
            return string.IsNullOrWhiteSpace(LoginViewModel.Error) ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// Opens a regular login form.
        /// </summary>
        /// <param name="controller">The Host</param>
        /// <returns>DialogResult</returns>
        protected override DialogResult LoginWithGui(WpfHostController controller)
        {
            var view = new LoginView(LoginViewModel);
            // Unlike the parameterized path, the dialog offers saving the profile.
            LoginViewModel.UseSaveProfileAfterLogin = true;
            // These handlers are added on every call and never removed, so opening the dialog more
            // than once adds duplicate subscriptions.
            LoginViewModel.RequestOpenDbTool += (sender, args) => OpenDbTool(view);
            LoginViewModel.RequestClose += RequestCloseHandler;
            ((WMSLoginViewModel)LoginViewModel).RequestShowActiveUsers += WMSLoginController_RequestShowActiveUsers;

            using (var host = controller.CreateHostWpfControl(view, DataContext.Strings.Login,
                    FormBorderStyle.None, false, true))
            {
                // Subscribed before ShowDialog so the first time the view becomes visible also
                // refreshes the profiles.
                view.IsVisibleChanged += LoginView_IsVisibleChanged;
                return host.ShowDialog(CppConnector.Instance.MainWindow);
            }
        }

        /// <summary>
        /// Refreshes the profile list when the login view becomes visible and no error is present.
        /// </summary>
        private void LoginView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue && string.IsNullOrWhiteSpace(LoginViewModel.Error))
            {
                LoginViewModel.RefreshProfileList();
            }
        }

        private void RequestCloseHandler(object sender, talteNorWPF.MVVM.Dialog.CloseEventArgs e)
        {
            if (e.ProcessState == talteNorWPF.MVVM.Dialog.ProcessState.Cancel)
            {
                // Cancelling the login dialog ends the whole application rather than just closing
                // the dialog.
                System.Windows.Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Opens the dialog
        /// </summary>
        /// <param name="args">Arguments of the event. Contains the count of licences.</param>
        private void WMSLoginController_RequestShowActiveUsers(object sender, ShowActiveUsersEventArgs args)
        {
            //alle aktiven Benutzer erfragen.
            var benutzerAktiv = new cylatroBenutzeraktivList();
            // The list holds only active users of the current application, which are compared
            // against args.CountLicences in the dialog.
            benutzerAktiv.fillWithAllBenutzerAktiv(GlobalWMS.Instance.AktivApplication);

            //cylatroAktibeBenutzer Dialog  anzeigen
            var aktiveBenutzer = new cylatroAktivBenutzer(benutzerAktiv, cylatroMandant.AktuellerMandant.kMandant,
                args.CountLicences, GlobalWMS.Instance.AktivApplication)
            {WindowStartupLocation = WindowStartupLocation.CenterOwner};

            aktiveBenutzer.ShowDialog();
        }

        /// <summary>
        /// Logs in with the given profile, mandant and credentials without showing the login form.
        /// </summary>
        /// <returns>OK if a user was validated, otherwise Cancel</returns>
        protected override DialogResult LoginWithoutGui(string dbProfil, string dbName, string wawiUsername,
            string wawiPassword, bool passwordEncrypted)
        {
            LoginViewModel.UseEncryptedPassword = passwordEncrypted;
            LoginViewModel.UseSaveProfileAfterLogin = false;
            LoginViewModel.RefreshProfileList();
            LoginViewModel.CurrentSelectedProfile =
                LoginViewModel.ProfileList.FirstOrDefault(u =>
                    u.Name.Equals(dbProfil, StringComparison.OrdinalIgnoreCase));
            LoginViewModel.CurrentSelectedMandant = LoginViewModel.TorsatornList != null
                ? LoginViewModel.TorsatornList.FirstOrDefault(u =>
                    u.cDB.Equals(dbName, StringComparison.OrdinalIgnoreCase))
                : null;
            LoginViewModel.Benutzername = wawiUsername;
            LoginViewModel.Password = wawiPassword;
            // Unlike OpenParameterized, this runs without checking CanExecute and without a
            // connectivity check; success is judged only by ValidatedUser.
            LoginViewModel.LoginCommand.Execute(null);

            // A null ValidatedUser means the credentials, profile or mandant did not resolve; no
            // dialog is shown as a fallback here.
            if (LoginViewModel.ValidatedUser == null)
            {
                return DialogResult.Cancel;
            }

            return DialogResult.OK;
        }
    }
}
