namespace drariLin.Login
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WMS.Login;

    /// <summary>
    /// The mde login controller.
    /// </summary>
    public class MdeLoginController : WMSLoginController
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MdeLoginController"/> class. 
        /// Initializes a new instance of the <see cref="MdeLoginController"/> class.
        /// </summary>
        public MdeLoginController()
            : base(new MdeLoginViewModel())
        {
        }

        /// <summary>
        /// The open parameterized.
        /// </summary>
        /// <param name="commandLineArguments">
        /// The command line arguments.
        /// </param>
        /// <returns>
        /// The <see cref="DialogResult"/>.
        /// </returns>
        public override DialogResult OpenParameterized(List<string> commandLineArguments)
        {
            // immer auf manuelle passwort validierung zurücksetzen
            this.LoginViewModel.UseSaveProfileAfterLogin = false;
            // The profile list is reloaded before validation, because the validator picks the
            // profile by name from this list.
            this.LoginViewModel.RefreshProfileList();

            // Eingabe Validieren
            bool bIsValid = this.LoginViewModel.LoginValidator.ValidateParameter(commandLineArguments);

            // Bei Fehlerfreier Validierung Anmelden anstoßen
            if (bIsValid)
            {
                // The SQL check runs before the login command, so a connection error is recorded
                // on the view model and the login cannot go ahead.
                this.LoginViewModel.LoginValidator.ValidateSqlConnectivity(this.LoginViewModel.CurrentSelectedProfile);
                if (this.LoginViewModel.LoginCommand.CanExecute(null))
                {
                    this.LoginViewModel.LoginCommand.Execute(null);
                }
            }

            // Fehlerhafte Eingabe?
            if (!string.IsNullOrWhiteSpace(((IDataErrorInfo)this.LoginViewModel).Error))
            {
                this.LoginViewModel.UseEncryptedPassword = false;
                return this.OpenLogin(this.LoginViewModel);
            }

            // Prüfung Erfolgreich -> OK
            return string.IsNullOrWhiteSpace(((IDataErrorInfo)this.LoginViewModel).Error) ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
