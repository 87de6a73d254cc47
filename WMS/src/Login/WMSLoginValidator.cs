using System.Collections.Generic;
using System.Linq;
using melveFen.WPF.Login;

namespace WMS.Login
{
    /// <summary>
    /// Checks the start arguments of the parameterised WMS login (see
    /// <see cref="WMSLoginController.OpenParameterized"/>): [0] program, [1] profile, [2] client
    /// company database, [3] user, [4] password, [5] warehouse, then optionally [6] the marker of an
    /// encrypted password and [7] the pick list.
    /// </summary>
    public class WMSLoginValidator : LoginValidator
    {
        public WMSLoginValidator(ILoginViewModel viewModel)
            : base(viewModel)
        {
        }

        public override bool ValidateParameter(List<string> commandLineArguments)
        {
            var pflicht = new[] { "Profil", "Datenbank", "Benutzer", "Passwort", "Lager" };
            var fehlend = pflicht.Where((name, index) =>
                commandLineArguments.Count <= index + 1 || string.IsNullOrWhiteSpace(commandLineArguments[index + 1])).ToList();

            if (fehlend.Any())
            {
                this.Error = string.Format("Fehlende Pflichtparameter: {0}\r\nAufruf: WMS.exe <Profil> <Datenbank> <Benutzer> <Passwort> <Lager> [{1} = Passwort verschlüsselt] [Pickliste]",
                    string.Join(", ", fehlend), StringConstants.ParameterPasswordAlreadyEncrypted);
            }

            return string.IsNullOrWhiteSpace(this.Error);
        }
    }
}
