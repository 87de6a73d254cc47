using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using drariLin.Tests;
using NUnit.Framework;
using WMS.Core;
using WMS.Login;

namespace WMS.Tests
{
    /// <summary>
    /// The start of WMS.exe from the Wawi (036's ELNENIX hands it ten values): the user's stored
    /// password is checked on the database, then the licence, which the licence server's
    /// stand-in refuses.
    /// </summary>
    [TestFixture]
    public class WawiStartTests
    {
        private FakeConnection fake;

        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void Database()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            // As App.OnStartup: the core's modules hold the licence service.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            fake = new FakeConnection((sql, parameters) => sql.Contains("tBenutzer")
                ? FakeConnection.Row("kBenutzer", 4, "cLogin", "packer", "cPasswort", "HASH-4")
                : null);
            prireTec.DB.Verbindung = () => fake;
            prireTec.DB.kAngemeldeterBenutzer = 0;
        }

        [TearDown]
        public void Reset()
        {
            _stand.Zuruecksetzen();
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            GlobalWMS.Instance.AktivApplication = cyteVo.Applikation.WMS;
        }

        private static List<string> Argumente(string passwort)
        {
            // As ELNENIX writes them: application, server, database, login, password, kBenutzer,
            // the user's password, 1 (encrypted), kWarenlager, pick list.
            return new List<string> { "WMS.exe", "0", "127.0.0.1,1", "eazybusiness", "sa", "x", "4", passwort, "1", "2", "0" };
        }

        [Test]
        public void OpenFromWawi_WrongPassword_DoesNotLogIn()
        {
            var loginController = new WMSLoginController();

            var result = loginController.OpenFromWawi(Argumente("HASH-5"));

            Assert.That(result, Is.EqualTo(DialogResult.Cancel));
            Assert.That(prireTec.DB.kAngemeldeterBenutzer, Is.EqualTo(0));
            Assert.That(loginController.LoginViewModel.Error, Is.Not.Empty);
        }

        [Test]
        public void OpenFromWawi_KnownUser_StopsAtTheLicence()
        {
            var loginController = new WMSLoginController();

            var result = loginController.OpenFromWawi(Argumente("HASH-4"));

            Assert.That(result, Is.EqualTo(DialogResult.Cancel));
            Assert.That(prireTec.DB.kAngemeldeterBenutzer, Is.EqualTo(0));
            StringAssert.Contains("Keine gültige Lizenz", loginController.LoginViewModel.Error);
            Assert.That(fake.Sent("SELECT").Count, Is.GreaterThan(0));
        }
    }
}
