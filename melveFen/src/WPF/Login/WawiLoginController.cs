/*
 * Logs in through a shared view model, either in a borderless hosted WPF dialog or without a
 * window from a given profile, database and credentials. Both paths fill the view model and run
 * its login. On success they pass the validated user and client to the new core and then run the
 * start-up hooks. Success maps to OK, anything else to Cancel.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Startup;
using melveFen.WawiKern;
using prireTec.classes.solsaTec;

namespace melveFen.WPF.Login
{
    [Obsolete("Wird mit der CPP Wawi abgekündigt, bitte ILoginService verwenden")]
    public class WawiLoginController : LoginController
    {
        public WawiLoginController() : base(new WawiLoginViewModel())
        {
        }

        /// <summary>
        /// The user fills the view model through the dialog, and its LoginSuccessful flag decides
        /// the result.
        /// </summary>
        protected override DialogResult LoginWithGui(WpfHostController controller)
        {
            // The visibility handler captures this flag, so the database-tool check runs only on
            // the first showing. Later showings only refresh the profile list.
            var firstStartup = true;
            var loginView = new LoginView(LoginViewModel);
            LoginViewModel.UseSaveProfileAfterLogin = true;
            // Lets the view model request the database tool without holding a reference to the
            // view.
            LoginViewModel.RequestOpenDbTool += async (_, _) =>
            {
                await OpenDbToolAsync(loginView);
            };

            using var loginWindow = controller.CreateHostWpfControl(loginView, Resources.LoginResources.Window_Title,
                FormBorderStyle.None, false,
                true);
            loginView.IsVisibleChanged += (_, args) =>
            {
                if ((bool)args.NewValue)
                {
                    LoginViewModel.RefreshProfileList();
                    if (firstStartup)
                        StartDbToolIfNecessary();
                    firstStartup = false;
                }
            };
            // Blocks until the window closes. Everything after it reads the state the dialog left
            // in the view model.
            loginWindow.ShowDialog(CppConnector.Instance.MainWindow);
            if (LoginViewModel.LoginSuccessful)
            {
                var loginVisModel = LoginViewModel;
                InformNewCore(loginVisModel.ValidatedUser, loginVisModel.CurrentSelectedMandant);
                RunStartupHooks();
            }

            return LoginViewModel.LoginSuccessful ? DialogResult.OK : DialogResult.Cancel;
        }

        protected override DialogResult LoginWithoutGui(string dbProfil, string dbName,
            string wawiUsername, string wawiPassword, bool passwordEncrypted)
        {
            // Profile saving is turned off so that this login does not save a profile.
            LoginViewModel.UseEncryptedPassword = passwordEncrypted;
            LoginViewModel.UseSaveProfileAfterLogin = false;
            LoginViewModel.RefreshProfileList();
            // The profile name is matched ignoring case, so 'Standard' finds 'STANDARD'. An
            // unknown name leaves the selection null.
            LoginViewModel.CurrentSelectedProfile = LoginViewModel.ProfileList.FirstOrDefault(
                u => u.Name.Equals(dbProfil, StringComparison.OrdinalIgnoreCase));
            // TorsatornList is only read here, after CurrentSelectedProfile is set above; it may
            // be null, and then no client is chosen. A null dbName throws here.
            LoginViewModel.CurrentSelectedMandant = LoginViewModel.TorsatornList?.FirstOrDefault(u => u.cDB.ToLower() == dbName.ToLower());
            LoginViewModel.Benutzername = wawiUsername;
            LoginViewModel.Password = wawiPassword;
            // Success is read back from LoginSuccessful right after the command returns.
            LoginViewModel.LoginCommand.Execute(null);
            
            if (LoginViewModel.LoginSuccessful)
            {
                var loginVisModel = LoginViewModel;
                InformNewCore(loginVisModel.ValidatedUser, loginVisModel.CurrentSelectedMandant);
                RunStartupHooks();
            }

            return LoginViewModel.LoginSuccessful ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// The new core is told only when the connector is available and both a user and a client
        /// are known. Otherwise nothing is sent.
        /// </summary>
        private void InformNewCore(cylatroBenutzer validatedUser, cylatroMandant currentMandant)
        {
            if (WawiCoreConnector.IsAvailable)
            {
                var benutzerKey = validatedUser != null
                    ? new CYLATRO.Data.Contracts.Keys.BenutzerKey(validatedUser.kBenutzer)
                    : null;
                var mandantKey = currentMandant != null
                    ? new CYLATRO.Data.Contracts.Keys.MandantKey(currentMandant.kMandant)
                    : null;
                var machineName = Environment.MachineName;

                if (benutzerKey != null && mandantKey != null)
                {
                    WawiCoreConnector.NewUserLoggedIn(benutzerKey, mandantKey, machineName);
                }
            }
        }

        /// <summary>
        /// Runs the start-up hooks of the program for the user now logged in; those with worker go on after the login.
        /// </summary>
        private static void RunStartupHooks()
        {
            DiContainer.Instance.GetInstance<StartupHookRunner>().RunAtLogin();
        }

        /// <summary>
        /// Opens the database tool when there are no profiles at all, or when the only profile
        /// connects to SQL but no client list exists. For example, one reachable profile with a
        /// null TorsatornList opens it, while two profiles never do.
        /// </summary>
        private void StartDbToolIfNecessary()
        {
            if (!LoginViewModel.ProfileList.Any()
                || (LoginViewModel.ProfileList.Count == 1 && LoginViewModel.LoginValidator.ValidateSqlConnectivity(
                        LoginViewModel.ProfileList[0])
                    && LoginViewModel.TorsatornList == null))
                LoginViewModel.OpenDbToolCommand.Execute(null);
        }
    }
}
