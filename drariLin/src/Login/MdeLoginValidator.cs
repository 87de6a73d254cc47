/*
 * Turns "-key=value" command-line arguments into a login by filling the shared login view model.
 * It checks the mandatory profile, database, user, password and warehouse, and applies the
 * optional encryption, autostart and port settings. Each mandatory value has a long and a short
 * key. A missing mandatory key stops the later mandatory values from being applied, while a value
 * that is not found is only recorded. Messages are collected in three groups and combined into
 * Error with a help link. The result is true only when Error is blank.
 */
namespace drariLin.Login
{
    using melveFen.WPF.Login;
    using prireTec.classes.solsaTec;
    using mellaRel.WebLinks;
    using lanvaFen.Registry;
    using System.Collections.Generic;
    using System.Linq;
    using WMS.Login;

    /// <summary>
    /// The mde login validator.
    /// </summary>
    public class MdeLoginValidator : WMSLoginValidator
    {
        /// <summary>
        /// Gets or sets the _login view model.
        /// </summary>
        private ILoginViewModel _loginViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="MdeLoginValidator"/> class.
        ///  Initializes a new instance of the <see cref="MdeLoginValidator"/> class.
        /// </summary>
        /// <param name="viewModel">
        /// The view model.
        /// </param>
        public MdeLoginValidator(ILoginViewModel viewModel)
            : base(viewModel)
        {
            // The same view model is kept here because every parameter found is written directly
            // onto it.
            this._loginViewModel = viewModel;
        }

        /// <summary>
        /// The validate parameter.
        /// </summary>
        /// <param name="commandLineArguments">
        /// The command line arguments.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public override bool ValidateParameter(List<string> commandLineArguments)
        {
            // The three groups hold missing mandatory parameters, values that were not found, and
            // hints for optional parameters left out. The hints appear only when there is an
            // error.
            var errors = new List<string>();
            var optional = new List<string>();
            var errorString = new List<string>();
            /*
             * -verschluesselt (verschlüsselt, optional)
             * -p (Profil, Pflicht)
             * -d (Datenbank, Pflicht)
             * -b (Benutzer, Pflicht)
             * -pw (Passwort, Pflicht)
             * -l (Lager, Pflicht)
             * -autostart (Autostart, Optional)
             */

            var parameters = new Dictionary<string, string>();

            // Parameter in Key/Value-Pairs aufteilen
            foreach (var parameter in commandLineArguments)
            {
                // An argument is split at its first '=' only, so the value may contain '='. One
                // without '=' or that does not start with '-' is ignored.
                var keyValuePair = parameter.Split(new[] { '=' }, 2);

                if (keyValuePair.Length == 2 && parameter.StartsWith("-"))
                {
                    // Keys are lowercased, so "-P=Standard" matches "-p"; values keep their case.
                    var key = keyValuePair[0].ToLower();
                    var value = keyValuePair[1];

                    // The first occurrence of a key wins. Example: "-b=admin" followed by
                    // "-b=other" keeps admin.
                    if (!parameters.ContainsKey(key))
                    {
                        parameters.Add(key, value);
                    }
                }
            }

            // Test ob Passwort verschlüsselt ist
            if (parameters.ContainsKey("-verschluesselt"))
            {
                var val = parameters["-verschluesselt"];
                // Only the exact value "1" enables the encrypted password; any other value, such
                // as "true", disables it.
                this._loginViewModel.UseEncryptedPassword = val.Equals("1");
            }
            else
            {
                optional.Add(string.Format("-verschluesselt=1"));
            }

            // Parameter Profil überprüfen
            this._loginViewModel.UseSaveProfileAfterLogin = false;
            // The profile list is reloaded before matching, so the name is compared against the
            // current profiles.
            this._loginViewModel.RefreshProfileList();
            // Only a missing mandatory key sets this flag. A value that is not found leaves it
            // false, so later parameters are still applied.
            var hasErrors = false;
            if (!parameters.ContainsKey("-profil") && !parameters.ContainsKey("-p"))
            {
                errors.Add(string.Format("-profil=Standard oder -p=Standard"));
                hasErrors = true;
            }
            else
            {
                // When both the long and the short key are given, the long one is used.
                var profil = parameters.ContainsKey("-profil") ? parameters["-profil"] : parameters["-p"];
                if (this._loginViewModel.ProfileList.Any(u => u.Name.Equals(profil, System.StringComparison.OrdinalIgnoreCase)))
                {
                    // Matching ignores case, and the first matching profile is selected.
                    this._loginViewModel.CurrentSelectedProfile = this._loginViewModel.ProfileList.FirstOrDefault(u => u.Name.Equals(profil, System.StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    // An unknown profile is reported as invalid input without blocking the later
                    // checks.
                    errorString.Add(string.Format("Das Profil \"{0}\" wurde nicht gefunden.", profil));
                }
            }

            // Parameter Datenbank überprüfen
            if (!parameters.ContainsKey("-datenbank") && !parameters.ContainsKey("-d"))
            {
                errors.Add(string.Format("-datenbank=eazybusiness oder -d=eazybusiness"));
                hasErrors = true;
            }
            else if (!hasErrors)
            {
                // Reached only while no earlier mandatory key was missing, because the database is
                // chosen from the list loaded for the selected profile.
                var mandant = parameters.ContainsKey("-datenbank") ? parameters["-datenbank"] : parameters["-d"];
                if (this._loginViewModel.TorsatornList != null && this._loginViewModel.TorsatornList.Any(u => u.cDB.Equals(mandant, System.StringComparison.OrdinalIgnoreCase)))
                {
                    // TorsatornList stays null while no profile could be connected, as the warehouse
                    // list below may; then the database counts as not found.
                    this._loginViewModel.CurrentSelectedMandant = this._loginViewModel.TorsatornList?.FirstOrDefault(u => u.cDB.Equals(mandant, System.StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    errorString.Add(string.Format("Die Datenbank \"{0}\" wurde nicht gefunden.", mandant));
                }
            }

            // Parameter Benutzer überprüfen
            if (!parameters.ContainsKey("-benutzername") && !parameters.ContainsKey("-b"))
            {
                errors.Add(string.Format("-benutzername=admin oder -b=admin"));
                hasErrors = true;
            }
            else if (!hasErrors)
            {
                var benutzername = parameters.ContainsKey("-benutzername") ? parameters["-benutzername"] : parameters["-b"];
                // User name and password are stored exactly as given; this method does not check
                // them.
                this._loginViewModel.Benutzername = benutzername;
            }

            // Parameter Passwort überprüfen
            if (!parameters.ContainsKey("-passwort") && !parameters.ContainsKey("-pw"))
            {
                errors.Add(string.Format("-passwort=pass oder -pw=pass"));
                hasErrors = true;
            }
            else if (!hasErrors)
            {
                var passwort = parameters.ContainsKey("-passwort") ? parameters["-passwort"] : parameters["-pw"];
                this._loginViewModel.Password = passwort;
            }

            // Parameter Lager überprüfen
            if (!parameters.ContainsKey("-lager") && !parameters.ContainsKey("-l"))
            {
                errors.Add(string.Format("\"-lager=WMS Lager\" oder \"-l=WMS Lager\""));
                hasErrors = true;
            }
            else if (!hasErrors)
            {
                var wmsLager = parameters.ContainsKey("-lager") ? parameters["-lager"] : parameters["-l"];
                // A warehouse list that is null counts as the warehouse not being found.
                if (this._loginViewModel.WarenlagerList != null && this._loginViewModel.WarenlagerList.Any(lager => lager.cName.Equals(wmsLager, System.StringComparison.OrdinalIgnoreCase)))
                {
                    this._loginViewModel.CurrentSelectedWarenlager = this._loginViewModel.WarenlagerList?.FirstOrDefault(lager => lager.cName.Equals(wmsLager, System.StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    errorString.Add(string.Format("Das Lager \"{0}\" wurde nicht gefunden.", wmsLager));
                }
            }

            // Parameter Autostart überprüfen
            if (parameters.ContainsKey("-autostart"))
            {
                // Autostart and port are applied even when errors were found. This requires the
                // view model to be an MdeLoginViewModel, or the cast throws.
                var val = parameters["-autostart"];
                ((MdeLoginViewModel)this._loginViewModel).CurrentSelectedRegistryWarenlager.AutoStart = val.Equals("1");
            }
            else
            {
                optional.Add(string.Format("-autostart=1"));
            }

            // Parameter Server Port überprüfen
            if (parameters.ContainsKey("-port"))
            {
                var val = parameters["-port"];
                ((MdeLoginViewModel)this._loginViewModel).CurrentSelectedRegistryWarenlager.ServerPort = val;
            }
            else
            {
                optional.Add(string.Format("-port=8080"));
            }

            // Fehlermeldung zusammenstellen
            if (errors.Any() || errorString.Any())
            {
                // A heading is inserted only into groups that have entries.
                if (errors.Any())
                {
                    errors.Insert(0, "Fehlende Pflichtparameter:");
                }

                if (errorString.Any())
                {
                    errorString.Insert(0, "Fehlerhafte Eingaben:");
                }

                if (optional.Any())
                {
                    optional.Insert(0, "Weitere optionale Parameter:");
                }

                // The three groups are joined by line breaks, so a group with no entries leaves an
                // empty line in the message.
                this.Error = $@"{string.Join("\r\n", errors)}
{string.Join("\r\n", errorString)}
{string.Join("\r\n", optional)}

Nähere Informationen zum parameterisierten CYLATRO-WMS-Mobile-WebServer Aufruf finden Sie im folgenden Link.";
                this.ErrorHelpUrl = WmsWeblinks.MdeParameterEinrichten;
            }

            // Returns true only when Error is blank. A message is composed above only when a
            // mandatory key is missing or a value was not found.
            return string.IsNullOrWhiteSpace(this.Error);
        }
    }
}
