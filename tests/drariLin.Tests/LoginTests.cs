/*
 * Checks the login validator that the tray program uses for its command-line arguments. A list
 * that lacks a required parameter fails, and its error names only the missing parameter. A
 * complete list whose profile, database and warehouse can't be found fails with one message for
 * each of them.
 */
using System.Collections.Generic;
using drariLin.Login;
using NUnit.Framework;

namespace drariLin.Tests
{
    /// <summary>
    /// The tray program's login from the command line (-p -d -b -pw -l), as Program.Main starts it.
    /// </summary>
    [TestFixture]
    public class LoginTests
    {
        [Test]
        public void CommandLineWithoutRequiredParametersNamesThemAndDoesNotLogIn()
        {
            // The framework's modules are started before the controller is built, the same way
            // Program.Main starts them.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var controller = new MdeLoginController();

            // Only -p and -b are given, so -d is the one required parameter missing here.
            bool valid = controller.LoginViewModel.LoginValidator.ValidateParameter(new List<string> { "-p=Testumgebung", "-b=admin" });

            Assert.IsFalse(valid);
            StringAssert.Contains("Fehlende Pflichtparameter:", controller.LoginViewModel.LoginValidator.Error);
            StringAssert.Contains("-datenbank=eazybusiness oder -d=eazybusiness", controller.LoginViewModel.LoginValidator.Error);
            // -b is present, so the user name must not show up among the missing parameters.
            StringAssert.DoesNotContain("-benutzername", controller.LoginViewModel.LoginValidator.Error);
        }

        [Test]
        public void CommandLineWithValuesNamesTheProfileDatabaseAndWarehouseItCouldNotFind()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var controller = new MdeLoginController();

            // Every parameter is present, so the check moves on to looking the values up.
            bool valid = controller.LoginViewModel.LoginValidator.ValidateParameter(
                new List<string> { "-p=KeinProfil", "-d=eazybusiness", "-b=admin", "-pw=geheim", "-l=Lager1" });

            Assert.IsFalse(valid);
            string error = controller.LoginViewModel.LoginValidator.Error;
            // All three lookups fail, and the error reports each of them, not just the first.
            StringAssert.Contains("Das Profil \"KeinProfil\" wurde nicht gefunden.", error);
            StringAssert.Contains("Die Datenbank \"eazybusiness\" wurde nicht gefunden.", error);
            StringAssert.Contains("Das Lager \"Lager1\" wurde nicht gefunden.", error);
        }
    }
}
