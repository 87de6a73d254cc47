using System.Windows.Forms;
using lanvaFen.Registry;
using melveFen.WPF.Login;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The login of the desktop program as CYLATRO_Login runs it without its window: a profile whose server does
    /// not answer logs nobody in and says that the database cannot be reached.
    /// </summary>
    [TestFixture]
    public class WawiLoginControllerTests
    {
        // A name of its own for each run: test runs side by side share the registry.
        private static readonly string Profil = "melveFen.Tests nicht erreichbar " + System.Guid.NewGuid().ToString("N");

        [Test]
        public void OpenLogin_ServerUnreachable_CancelsWithTheConnectionError()
        {
            var profile = RegistryRepository.GetOrCreateRegistryKey(RegistryRepository.GetProfilePath);
            using (var profil = profile.CreateSubKey(Profil))
            {
                RegistryRepository.SetString(profil, "Server", "127.0.0.1,1", false);
                RegistryRepository.SetString(profil, "Benutzer", "sa", false);
                RegistryRepository.SetString(profil, "Passwort", "x", true);
            }
            try
            {
                var controller = new WawiLoginController();

                var result = controller.OpenLogin(Profil, "eazybusiness", "admin", "x", false, false);

                Assert.That(result, Is.EqualTo(DialogResult.Cancel));
                Assert.That(controller.GetConnectionVariablesFromLogin(), Is.Empty);
                StringAssert.Contains("Keine Verbindung zur Datenbank", controller.LoginViewModel.Error);
            }
            finally
            {
                RegistryRepository.GetOrCreateRegistryKey(RegistryRepository.GetProfilePath).DeleteSubKeyTree(Profil, false);
            }
        }
    }
}
