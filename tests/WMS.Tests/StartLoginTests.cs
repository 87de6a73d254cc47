using System.Collections.Generic;
using System.Windows.Forms;
using NUnit.Framework;
using WMS.Login;

namespace WMS.Tests
{
    /// <summary>
    /// The login of the WMS start (MainWindow): start arguments that name no known profile do not
    /// log in; the login window is asked for instead.
    /// </summary>
    [TestFixture]
    public class StartLoginTests
    {
        [Test]
        public void OpenParameterized_UnknownProfile_FallsBackToTheLoginWindow()
        {
            var loginController = new WMSLoginController();

            var result = loginController.OpenParameterized(new List<string> { "WMS.exe", "KeinProfil", "eazybusiness", "admin", "geheim", "Lager 1" });

            Assert.That(result, Is.EqualTo(DialogResult.Cancel));
            Assert.That(loginController.LoginViewModel.ValidatedUser, Is.Null);
            StringAssert.Contains("Anmeldefenster", loginController.LoginViewModel.Error);
        }
    }
}
