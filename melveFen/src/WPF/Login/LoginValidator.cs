using System;
using System.Collections.Generic;
using System.Diagnostics;
using melveFen.WPF.Login.Resources;
using prireTec;

namespace melveFen.WPF.Login
{
    /// <summary>
    /// Checks the inputs of a login and keeps the first error found in <see cref="Error"/>, which
    /// the view model shows.
    /// </summary>
    public class LoginValidator
    {
        /// <summary>Database of the profile's server that holds the client companies and users.</summary>
        public const string ProfilDatenbank = "eazybusiness";

        protected readonly ILoginViewModel ViewModel;

        public LoginValidator(ILoginViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public string Error { get; set; }

        public string ErrorHelpUrl { get; set; }

        /// <summary>
        /// Checks the start arguments of a parameterised login; without a rule of its own every
        /// list is accepted unless an error is already set.
        /// </summary>
        public virtual bool ValidateParameter(List<string> commandLineArguments)
        {
            return string.IsNullOrWhiteSpace(Error);
        }

        /// <summary>
        /// Connects to the profile's server and its profile database; sets <see cref="Error"/> when
        /// no profile is given or the server cannot be reached.
        /// </summary>
        public bool ValidateSqlConnectivity(RegistryProfilModel profil)
        {
            if (profil == null)
            {
                Error = LoginResources.Label_Error_SelectProfileMessage_ProfilWählenErstellen;
                return false;
            }

            try
            {
                DB.SetupConnection(profil.Server, ProfilDatenbank, profil.User, profil.Password);
                DB.TestConnection();
                return true;
            }
            catch (Exception ex)
            {
                Error = LoginResources.Label_Error_ValidateSqlConnectivity_KeineVerbindungZurDatenbank;
                Trace.WriteLine(Error + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks that profile, client company, user name and password are given; the first one
        /// missing sets <see cref="Error"/>.
        /// </summary>
        public bool ValidateInput()
        {
            if (ViewModel.CurrentSelectedProfile == null)
                Error = LoginResources.Label_Error_SelectProfileMessage_ProfilWählenErstellen;
            else if (ViewModel.CurrentSelectedMandant == null)
                Error = LoginResources.Label_Error_SelectMandantMessage_MandantWählen;
            else if (string.IsNullOrWhiteSpace(ViewModel.Benutzername))
                Error = LoginResources.Label_Error_UsernameMissingMessage_BenutzernameErforderlich;
            else if (string.IsNullOrWhiteSpace(ViewModel.Password))
                Error = LoginResources.Label_Error_PasswordMissingMessage_PasswortErforderlich;
            return string.IsNullOrWhiteSpace(Error);
        }
    }
}
