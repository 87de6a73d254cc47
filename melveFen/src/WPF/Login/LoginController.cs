using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Classes.Startup;
using DBTool.Contracts;
using prireTec;
using talteNorWPF.MVVM.Dialog;

namespace melveFen.WPF.Login
{
    /// <summary>
    /// Runs the login of a program: with the login window, or with given values and no window.
    /// </summary>
    public abstract class LoginController
    {
        protected LoginController(LoginViewModelBase loginViewModel)
        {
            LoginViewModel = loginViewModel;
        }

        public LoginViewModelBase LoginViewModel { get; }

        /// <summary>Opens the login window.</summary>
        public DialogResult OpenLogin()
        {
            return OpenLogin(LoginViewModel);
        }

        /// <summary>
        /// Logs in with the given values; with <paramref name="showGui"/> the login window opens
        /// instead.
        /// </summary>
        public DialogResult OpenLogin(string dbProfil, string dbName, string wawiUsername, string wawiPassword,
            bool passwordEncrypted, bool showGui)
        {
            return showGui
                ? OpenLogin(LoginViewModel)
                : LoginWithoutGui(dbProfil, dbName, wawiUsername, wawiPassword, passwordEncrypted);
        }

        /// <summary>
        /// Opens the login window for the view model; the window closes when the view model asks
        /// to. Where no window can be shown, the login is cancelled and the reason is the view
        /// model's error.
        /// </summary>
        protected DialogResult OpenLogin(LoginViewModelBase loginViewModel)
        {
            var controller = new WpfHostController();
            EventHandler<CloseEventArgs> close = (sender, args) =>
                controller.CloseHosts(args.ProcessState == ProcessState.Ok ? DialogResult.OK : DialogResult.Cancel);
            loginViewModel.RequestClose += close;
            try
            {
                return LoginWithGui(controller);
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException))
            {
                // A reason found before (no database, unknown profile) stays in front.
                string error = loginViewModel.LoginValidator.Error;
                loginViewModel.LoginValidator.Error = (string.IsNullOrEmpty(error) ? "" : error + " ")
                    + "Das Anmeldefenster lässt sich nicht öffnen: " + ex.Message;
                return DialogResult.Cancel;
            }
            finally
            {
                loginViewModel.RequestClose -= close;
            }
        }

        protected abstract DialogResult LoginWithGui(WpfHostController controller);

        protected abstract DialogResult LoginWithoutGui(string dbProfil, string dbName, string wawiUsername,
            string wawiPassword, bool passwordEncrypted);

        /// <summary>
        /// The connection of the profile and client company logged into; empty before a login.
        /// </summary>
        public string GetConnectionVariablesFromLogin()
        {
            return LoginViewModel.LoginSuccessful ? DB.conString : string.Empty;
        }

        /// <summary>
        /// Starts the database tool for the selected profile; the login view reads the profiles
        /// again when it is shown next.
        /// </summary>
        protected void OpenDbTool(LoginView view)
        {
            StartDBTool.StartDbVerwaltung(StartFromEnum.LoginDialog, LoginViewModel.CurrentSelectedProfile?.Name);
        }

        /// <summary>
        /// Starts the database tool for the selected profile on a worker thread.
        /// </summary>
        protected Task OpenDbToolAsync(LoginView view)
        {
            return Task.Run(() => OpenDbTool(view));
        }
    }
}
