using System.Windows.Forms;
using lanvaFen.Registry;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The entry points the main program calls first, as the <c>Wawi</c> start calls them: CYLATRO_TestDLL starts the
    /// core, CYLATRO_Login logs in; a server that does not answer leaves the status at ERROR and no connection.
    /// </summary>
    [TestFixture]
    public class CQuadeDorTests
    {
        // A name of its own for each run: test runs side by side share the registry.
        private static readonly string Profil = "QuadeDor.Tests nicht erreichbar " + System.Guid.NewGuid().ToString("N");

        [Test]
        public void TestDLL_StartsTheCore_AndAnswersOk()
        {
            using (var mainWindow = new Form())
            {
                var result = new CQuadeDor().CYLATRO_TestDLL(out string sTest, mainWindow.Handle.ToInt32(), out string cVersion, 0);

                Assert.That(result, Is.EqualTo(1), sTest);
                Assert.That(sTest, Is.EqualTo("OK."));
            }
        }

        [Test]
        public void Login_ServerUnreachable_LeavesStatusError()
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
                var result = new CQuadeDor().CYLATRO_Login(Profil, "eazybusiness", "admin", "x", false, "127.0.0.1,1", "sa", "x",
                    out string status, out string connection, 0);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(status, Is.EqualTo("ERROR"));
                Assert.That(connection, Is.Empty);
            }
            finally
            {
                // The login opens and closes the profiles' key itself; under mono the key opened before no longer sees its subkeys.
                RegistryRepository.GetOrCreateRegistryKey(RegistryRepository.GetProfilePath).DeleteSubKeyTree(Profil, false);
            }
        }
    }
}
